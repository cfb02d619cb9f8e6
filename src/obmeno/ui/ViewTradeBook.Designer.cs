using System;
using System.Data;
using lib.streaming;

namespace obmeno.ui
{
    public partial class ViewTradeBook : lib.ui.form.UIFunctionFormView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void init()
        {
        }

        public override void initializeUI()
        {
        }

        

        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion

        private void handleDisconnected(BroadcastReceiverEventArgs e)
        {
        }

        private void viewTrade_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private void viewTrade_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private void viewTrade_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
        }

        virtual protected void refreshBook()
        {
        }
        
        virtual protected bool isJournalOrder(DataRow a_row)
        {
            return true;
        }

        public override void setMiscSettings(string a_setting)
        {
            debugOut("Set bookname", a_setting);
        }

        public override string getMiscSettings()
        {
            debugOut("Get bookname");
            return null;
        }

        private void taskReconnect_ActionPerformed(object sender, EventArgs e)
        {
        }
    }
}
