using System;
using System.Windows.Forms;
using Dware;
using AxSTOCKCHARTXLib;

using lib.component;
using lib.auth;
using lib.client;
using lib.common;
using obmeno.pricefeed;
using obmeno.common;

namespace obmeno.ui.veltevel.bss
{
    public class ViewPriceQuoteSZA : obmeno.ui.ViewPriceQuote
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ViewPriceQuoteSZA()
        {
            InitializeComponent();
            // The log text names ViewPriceQuoteHK even though this is the SZA view, so searching
            // the log for SZA will not find it.
            debugOut("Create ViewPriceQuoteHK");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base view must always be disposed, even when there are no components.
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

        /// <summary>
        /// Thin wrapper so debug output goes through the shared application log with format
        /// arguments.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            base.debugOut(a_msg, a_param);
        }

        /// <summary>
        /// Handles incoming price quote messages from the feed receiver.
        /// </summary>
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
  
        }

        private void display()
        {
         

        }

        /// <summary>
        /// Override of the base price quote view's UI setup hook.
        /// </summary>
        public override void initializeUI()
        {
          
        }

        private void ViewPriceQuoteSZA_Resize(object sender, EventArgs e)
        {
        }

        private void ViewPriceQuoteSZA_Load(object sender, EventArgs e)
        {
         
        }
    }
}
