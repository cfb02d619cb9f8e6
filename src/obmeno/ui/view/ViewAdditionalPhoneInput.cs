/*
 * Input panel for an additional phone number, with a fixed 352 by 100 client area and the matching
 * title; its UI setup attaches a handler to the base class's BeforeOK event.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using Dapfor.Net.Ui;
using lib.core;
using System.Drawing;
using Dapfor.Net.Editors;
using lib.ui;

namespace obmeno.ui.view
{
    public class ViewAdditionalPhoneInput : UIDetailDataRowInputView
    {
    
        public ViewAdditionalPhoneInput()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
       
    	private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewAdditionalPhoneInput
            // 
            this.ClientSize = new System.Drawing.Size(352, 100);
            this.Name = "ViewIPOAllocateseSummaryInput";
            this.Text = "Additional Phone Number";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override void initializeUI()
        {
            // Calling initializeUI more than once attaches the handler again each time, because +=
            // keeps earlier subscriptions.
            this.BeforeOK += ViewAdditionalPhoneInput_BeforeOK;
        }

        private void ViewAdditionalPhoneInput_BeforeOK(object sender, EventArgs e)
        {
        }
    }
}
