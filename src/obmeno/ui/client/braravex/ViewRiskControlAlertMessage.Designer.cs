using Janus.Windows.GridEX;

using lib.message;
using lib.ui;
using lib.ui.control;
using lib.data;
using lib.util;
using obmeno.ui;
using obmeno.order;
using mts.product;

namespace obmeno.ui.client.braravex
{
	partial class ViewRiskControlAlertMessage
	{		
		private System.ComponentModel.IContainer components;
		private lib.ui.Translator translator = lib.ui.Translator.getInstance();
		private Janus.Windows.GridEX.GridEXColumn columnAlertMessage;
		private lib.ui.control.UICombo comboAlertType;
		private lib.ui.control.UIGrid gridAlert;
		private lib.streaming.BroadcastReceiver broadcastReceiver;

		/// <summary>The function code the screen is opened under.</summary>
		public string FunctionCode
		{
			get { return functionId; }
			set { functionId = value; }
		}

		public bool MethodChkTime { get; set; }

		public bool ExceptionNotifyPass { get; set; }

		#region Component Designer generated code /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gridAlert = new lib.ui.control.UIGrid();
            this.comboAlertType = new lib.ui.control.UICombo();
            this.broadcastReceiver = new lib.streaming.BroadcastReceiver(this.components);
            this.SuspendLayout();

            //
            //columnAlertMessage
            //
            this.columnAlertMessage = new Janus.Windows.GridEX.GridEXColumn();
            this.columnAlertMessage.Key = translator.getTranslated("alert_message");
            this.columnAlertMessage.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.columnAlertMessage.Caption = translator.getTranslated("alert_message");
            this.columnAlertMessage.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.columnAlertMessage.CellStyle.FormatString = lib.util.value.DecimalValue.NORMAL_4DP;

            //
            // gridAlert
            //
            this.gridAlert.Name = "gridAlert";
            this.gridAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAlert.RootTable.Columns.Add(this.columnAlertMessage);


            //
            // comboAlertType
            // 
            Janus.Windows.GridEX.GridEXValueListItem c_item;
            
            this.comboAlertType.Name = "comboAlertType";
            comboAlertType.ValueMember = dk.ALERT_TYPE;
		    comboAlertType.DisplayMember = dk.DESC;
            comboAlertType.ColumnWidth[1] = 80;

            c_item = new Janus.Windows.GridEX.GridEXValueListItem();
            c_item.Text = (translator.getTranslated(ex.ALERT_TYPE_RISK_EVENT + dk.CODE));
            c_item.Value = ex.ALERT_TYPE_RISK_EVENT;
            this.comboAlertType.Items.Add(c_item);

            c_item = new Janus.Windows.GridEX.GridEXValueListItem();
            c_item.Text = (translator.getTranslated(ex.ALERT_TYPE_SOD + dk.CODE));
            c_item.Value = ex.ALERT_TYPE_SOD;
            this.comboAlertType.Items.Add(c_item);

            c_item = new Janus.Windows.GridEX.GridEXValueListItem();
            c_item.Text = (translator.getTranslated(ex.ALERT_TYPE_EOD + dk.CODE));
            c_item.Value = ex.ALERT_TYPE_EOD;
            this.comboAlertType.Items.Add(c_item);
            this.comboAlertType.Dock = System.Windows.Forms.DockStyle.Top;

			//
			// ViewRiskControlAlertMessage
			//
			this.Controls.Add(this.gridAlert);
			this.Controls.Add(this.comboAlertType);
			this.ExceptionNotifyPass = false;
			this.FunctionCode = "V2510";
			this.MethodChkTime = true;
			this.Name = "ViewRiskControlAlertMessage";
			this.Text = "Risk Control Alert Message";
			this.ResumeLayout(false);
		}
		#endregion
    }
}
