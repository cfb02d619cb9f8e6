using System;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;

using lib.auth;
using lib.component;
using lib.client;
using lib.pricefeed;

using obmeno.common;
using obmeno.pricefeed;


namespace obmeno.ui.veltevel.bss
{
    public partial class ViewPriceQuoteSHA : obmeno.ui.ViewPriceQuote
    {
        public ViewPriceQuoteSHA()
        {
            InitializeComponent();
            // The log text names ViewPriceQuoteHK although this is the SHA view, so log searches
            // by SHA will miss it.
            debugOut("Create ViewPriceQuoteHK");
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
        /// Routes debug output to the shared application log, passing the format arguments through
        /// unchanged.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            base.debugOut(a_msg, a_param);
        }

        /// <summary>
        /// Handles incoming price quote messages for Shanghai listed shares.
        /// </summary>
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
   
        }

        private void display()
        {
        }

        public override void initializeUI()
        {
        }

        /// <summary>
        /// Runs when the view is resized, so that its layout can follow the new size.
        /// </summary>
        private void ViewPriceQuoteSHA_Resize(object sender, EventArgs e)
        {
        }

        private void ViewPriceQuoteSHA_Load(object sender, EventArgs e)
        {
        }
    }
}

namespace obmeno.ui.veltevel.bss
{
    partial class ViewPriceQuoteSHA
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, skipping them on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always dispose the base price quote view, whether or not components exist.
            base.Dispose(disposing);
        }
    }
}
