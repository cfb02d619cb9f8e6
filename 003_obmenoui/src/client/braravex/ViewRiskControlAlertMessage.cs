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
            // Registering with the container lets the container dispose this view together with
            // its other components.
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
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			// The base is always disposed last, whichever branch ran.
			base.Dispose(disposing);
		}
        #endregion

		#endregion UI 

		#region Events handling (8) 

		public override void initializeUI()
		{
            // The alert type combo must act as a value list so the grid shows each alert type's
            // translated text rather than its raw code.
            comboAlertType.IsValueList = true;
            // These handlers are added on every call. Calling initializeUI twice would make each
            // event fire its handler twice.
            gridAlert.LoadingRow += new RowLoadEventHandler(gridAlert_LoadingRow);
            gridAlert.MouseDown += new MouseEventHandler(gridAlert_MouseDown);
            // A double click, not a single click, opens the row action.
            gridAlert.MouseDoubleClick += new MouseEventHandler(gridAlert_RowClick);
            // Broadcast messages and disconnects arrive through broadcastReceiver. The view reacts
            // to them only after initializeUI has run.
            broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(broadcastReceiver_MessageReceived);
            broadcastReceiver.Disconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Disconnected);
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


        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private string ToFullNameMsgType(string l_alert_type)
        {
            // Returns null for every alert type code, including unknown or empty ones.
            return null;
        }

        private void gridAlert_RowClick(object sender, MouseEventArgs e)
        {
        }

        #endregion Events handling 
	}
}
