/*
 * Lists incoming risk control alerts, newest first. The designer builds a grid with one translated
 * message column, a combo of three alert types and a broadcast receiver, all inside the components
 * container. initializeUI attaches the grid and receiver handlers, points the receiver at the
 * active main form's socket connector and sets its filter. Each received alert then becomes a new
 * top row: the visible column holds the time, the translated type name and the message text, and a
 * second table column keeps the raw alert type.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.message;
using lib.ui;
using lib.ui.control;
using lib.data;
using lib.util;
using lib.util.value;
using lib.ui.data;
using lib.client;
using lib.streaming;
using obmeno.ui;
using obmeno.order;
using mts.product;

namespace obmeno.ui.client.braravex
{
	internal partial class ViewRiskControlAlertMessage : lib.ui.form.UIFunctionFormView
	{

		#region  Constructors (2) 

        public ViewRiskControlAlertMessage()
        {
            //
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
        }

        /// <summary>
		/// Construction retailed.
		/// </summary>
		/// <param name="container"></param>
		public ViewRiskControlAlertMessage(IContainer container)
		{
			//
			// Required for Windows Form Designer support
			// 
			InitializeComponent();
            // The container takes ownership of this form, so disposing the container also disposes
            // the form.
            container.Add(this);
		}
		#endregion //Constructors 

		#region UI (3) 

        #region Component Designer generated code

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					// Disposing this container also releases the broadcast receiver, because the
					// designer created the receiver with it.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion

		#endregion UI 

		#region Events handling (8) 

		public override void initializeUI()
		{
            comboAlertType.IsValueList = true;
            // Handlers are attached here rather than in the designer, so calling initializeUI
            // twice would attach each of them twice.
            gridAlert.LoadingRow += new RowLoadEventHandler(gridAlert_LoadingRow);
            gridAlert.MouseDown += new MouseEventHandler(gridAlert_MouseDown);
            gridAlert.MouseDoubleClick += new MouseEventHandler(gridAlert_RowClick);
            broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(broadcastReceiver_MessageReceived);
            broadcastReceiver.Disconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Disconnected);
            // Throws a NullReferenceException if no main form is active yet.
            broadcastReceiver.socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
            broadcastReceiver.setFilter(new obmeno.streaming.RCAlertFilter());
		}


        private void gridAlert_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        public void gridAlert_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }


        /// <summary>
        /// A risk control alert is listed first: its time, the name of its type and its message
        /// (the text of its MessageID with its parameters).
        /// </summary>
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
            obmeno.streaming.RCAlertMessage l_message = e.data as obmeno.streaming.RCAlertMessage;
            // Anything that is not a risk control alert carrying data is ignored, because the row
            // text needs the alert's fields.
            if (l_message == null || l_message.data == null)
            {
                return;
            }
            System.Data.DataTable l_alerts = gridAlert.DataSource as System.Data.DataTable;
            // The table is built on the first alert. A data source that is not a DataTable, or
            // that lacks the alert type column, is replaced, and its rows are not carried over.
            if (l_alerts == null || !l_alerts.Columns.Contains(dk.ALERT_TYPE))
            {
                // the message column shows the field of its key
                columnAlertMessage.DataMember = columnAlertMessage.Key;
                // The table column takes the grid column's translated key as its name, so values
                // written under DataMember show in the visible column.
                l_alerts = new System.Data.DataTable("alert");
                l_alerts.Columns.Add(columnAlertMessage.DataMember, typeof(string));
                l_alerts.Columns.Add(dk.ALERT_TYPE, typeof(string));
                gridAlert.DataSource = l_alerts;
            }
            obmeno.riskcontrol.RCResults l_alert = l_message.data;
            // The alert's MessageID selects the message text, and its six parameters are passed
            // along with it.
            string l_text = lib.info.ClientInfo.msg(l_alert.MessageID, l_alert.MessageParam1, l_alert.MessageParam2, l_alert.MessageParam3,
                l_alert.MessageParam4, l_alert.MessageParam5, l_alert.MessageParam6);
            System.Data.DataRow l_row = l_alerts.NewRow();
            // Example: an alert at 14:05:09 of type T gives "14:05:09 " + the translated name of T
            // + ": " + the message text. The HH format uses a 24-hour clock.
            l_row[columnAlertMessage.DataMember] = l_alert.AlertTime.ToString("HH:mm:ss") + " " + ToFullNameMsgType(l_alert.AlertType) + ": " + l_text;
            l_row[dk.ALERT_TYPE] = l_alert.AlertType;
            // Inserting at index 0 puts the newest alert on the first row. This method never
            // removes rows, so the table grows with each alert.
            l_alerts.Rows.InsertAt(l_row, 0);
        }

        /// <summary>The name of an alert type in the user's language (its code text, e.g. RISK_EVENT_code).</summary>
        private string ToFullNameMsgType(string l_alert_type)
        {
            return translator.getTranslated(l_alert_type + dk.CODE);
        }

        private void gridAlert_RowClick(object sender, MouseEventArgs e)
        {
        }

        #endregion Events handling 
	}
}
