/*
 * Input panel for one IPO loan-threshold row, which ViewProductIPOLoanThresholdsDetail creates; it
 * builds no controls in code and only releases its component container on dispose.
 */
using System;
using System.ComponentModel;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using lib.util;

namespace obmeno.ui.view
{
    public partial class ViewProductIPOLoanThresholdsDetailInput : UIDetailDataRowInputView
    {
        public ViewProductIPOLoanThresholdsDetailInput()
        {
            InitializeComponent();
        }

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
        /// The container stays null here, and Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// The handler body is empty, so text changes in this box trigger no recalculation.
        /// </summary>
        private void uiNumericTextBox1_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
