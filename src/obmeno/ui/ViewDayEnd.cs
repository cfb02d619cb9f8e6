/*
 * A day-end panel that cancels orders through the server trading engine for the chosen exchange,
 * cutoff date-time and checkbox setting, and that asks the server price feed service to save its
 * data. Each action first asks for Yes/No confirmation and shows a completion message only after
 * the server call returns. The cancel button and the hidden task action both run one shared cancel
 * method.
 */
namespace obmeno.ui
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using lib.ui.control;
	using lib.ui.form;
	using lib.util;
	using lib.info;
	using lib.service;
	 using obmeno.order;
	 using obmeno.pricefeed;
	using obmeno.info;
	public class ViewDayEnd : lib.ui.form.UIFunctionFormView
	{
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.form.UITaskAction taskCancel;
		private lib.ui.control.UICombo txtExchange;
		private lib.ui.control.UIDateTimePicker dtCancelBefore;
		private lib.ui.control.UIButton btnCancel;
		private lib.ui.control.UIButton btnSavePrice;
		private lib.ui.control.UICheckBox cbCancelPEX;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewDayEnd()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Replaces the designer's fixed date with the server's current time, so the cutoff
			// starts at the server clock rather than the client's.
			dtCancelBefore.Value = ClientLib.getServerSysDateTime ();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose call, not from
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.txtExchange = new lib.ui.control.UICombo();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.dtCancelBefore = new lib.ui.control.UIDateTimePicker();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.taskCancel = new lib.ui.form.UITaskAction(this.components);
			this.btnCancel = new lib.ui.control.UIButton();
			this.btnSavePrice = new lib.ui.control.UIButton();
			this.cbCancelPEX = new lib.ui.control.UICheckBox();
			this.SuspendLayout();
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.taskCancel});
			// 
			// txtExchange
			// 
			this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
				"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.txtExchange.Location = new System.Drawing.Point(76, 8);
			this.txtExchange.lookupKey = "EXCHANGE";
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.setFirstRowDefault = true;
			this.txtExchange.Size = new System.Drawing.Size(96, 22);
			this.txtExchange.TabIndex = 1;
			this.txtExchange.ValueMember = "";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(68, 23);
			this.uiLabel1.TabIndex = 2;
			this.uiLabel1.Text = "=Exchange";
			// 
			// dtCancelBefore
			// 
			this.dtCancelBefore.BindableValue = new System.DateTime(2003, 6, 15, 0, 0, 0, 0);
			this.dtCancelBefore.DateFormat = Janus.Windows.CalendarCombo.DateFormat.DateTime;
			// 
			// dtCancelBefore.DropDownCalendar
			// 
			this.dtCancelBefore.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.dtCancelBefore.DropDownCalendar.TabIndex = 0;
			this.dtCancelBefore.Location = new System.Drawing.Point(308, 8);
			this.dtCancelBefore.Name = "dtCancelBefore";
			this.dtCancelBefore.Size = new System.Drawing.Size(200, 22);
			this.dtCancelBefore.TabIndex = 3;
			this.dtCancelBefore.Value = new System.DateTime(2003, 6, 15, 0, 0, 0, 0);
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(172, 8);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(132, 23);
			this.uiLabel2.TabIndex = 4;
			this.uiLabel2.Text = "=ViewDayEnd.CancelOrderBefore";
			// 
			// taskCancel
			// 
			this.taskCancel.imageName = "cancel.ico";
			this.taskCancel.toolTipText = "=Btn.CancelOrder";
			this.taskCancel.visible = false;
			this.taskCancel.ActionPerformed += new System.EventHandler(this.taskCancel_ActionPerformed);
			// 
			// btnCancel
			// 
			this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
			this.btnCancel.Location = new System.Drawing.Point(512, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(108, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "=Btn.CancelOrder";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSavePrice
			// 
			this.btnSavePrice.imageSize = new System.Drawing.Size(24, 24);
			this.btnSavePrice.Location = new System.Drawing.Point(4, 36);
			this.btnSavePrice.Name = "btnSavePrice";
			this.btnSavePrice.Size = new System.Drawing.Size(168, 23);
			this.btnSavePrice.TabIndex = 6;
			this.btnSavePrice.Text = "=Btn.SavePrice";
			this.btnSavePrice.Click += new System.EventHandler(this.btnSavePrice_Click);
			// 
			// cbCancelPEX
			// 
			this.cbCancelPEX.dataType = lib.info.DataType.MAPPING;
			this.cbCancelPEX.Location = new System.Drawing.Point(308, 32);
			this.cbCancelPEX.Name = "cbCancelPEX";
			this.cbCancelPEX.Size = new System.Drawing.Size(312, 24);
			this.cbCancelPEX.TabIndex = 7;
			this.cbCancelPEX.Text = "=ViewDayEnd.CancelPEX";
			// 
			// ViewDayEnd
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cbCancelPEX,
																		  this.btnSavePrice,
																		  this.btnCancel,
																		  this.dtCancelBefore,
																		  this.uiLabel1,
																		  this.txtExchange,
																		  this.uiLabel2});
			this.Name = "ViewDayEnd";
			this.Size = new System.Drawing.Size(628, 68);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This task action is hidden, but it still runs the same cancel path as the button.
		/// </summary>
		private void taskCancel_ActionPerformed(object sender, System.EventArgs e)
		{
			dayEndCancelOrder ();
		}

		private void btnSavePrice_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = ClientLib.showConfirm (this, ClientInfo.msg ("Msg.AskContinue"), MessageBoxButtons.YesNo);
			if (dr == DialogResult.Yes)
			{
				IPriceFeedService priceFeed = 
					(IPriceFeedService) ObjectRepository.getServerService (MTSServiceNames.PriceFeed);
				
				// If this call throws, the completion message below is never shown.
				priceFeed.savePriceFeedData ();

				ClientLib.showMessage (this, ClientInfo.msg ("Msg.Completed"));
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			dayEndCancelOrder ();
		}

		private void dayEndCancelOrder ()
		{
			DialogResult dr = ClientLib.showConfirm (this, ClientInfo.msg ("Msg.AskContinue"), MessageBoxButtons.YesNo);
			if (dr == DialogResult.Yes)
			{
				ITradingEngine tradingEngine = 
					(ITradingEngine) ObjectRepository.getServerService (MTSServiceNames.TradingEngine);
				
				// Passes the combo's selected value as text, the picker's date-time and the
				// checkbox state, in that order.
				tradingEngine.dayEndCancelOrders (txtExchange.Value.ToString (), dtCancelBefore.Value, cbCancelPEX.Checked);

				ClientLib.showMessage (this, ClientInfo.msg ("Msg.Completed"));
			}
		}

	}
}
