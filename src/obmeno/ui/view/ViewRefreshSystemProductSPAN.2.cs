/*
 * Function form with two buttons that each refresh data after an OK/Cancel prompt. One refreshes
 * SPAN, and the other refreshes products and then exchange rates. A success message appears only
 * when the InstallationUtil calls return true. A false result shows nothing, and exceptions are
 * only written to the trace.
 */
using System;
using System.Windows.Forms;
using lib.ui.form;
using lib.info;
using lib.ui;
using lib.events;
using lib.command;
using lib.util;
using mts.service.util;
using mts.util;
using lib.util.constant;

namespace obmeno.ui.view
{
    public partial class ViewRefreshSystemProductSPAN : UIFunctionFormView
    {
        public ViewRefreshSystemProductSPAN()
        {
            InitializeComponent();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = MessageBox.Show("Are you sure to Refresh SPAN?",
                    "Refresh SPAN",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dr == DialogResult.Cancel)
                {
                    // Cancel enables btnRefresh again and returns without refreshing.
                    btnRefresh.Enabled = true;
                    return;
                }

                if (InstallationUtil.refreshSystemProductSPAN())
                {
                    MessageBox.Show("Refresh SPAN Success.",
                    "Refresh SPAN",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ViewInstallation.RefreshSPAN(e)[Exception:" + ex.Message + "]");
                Trace.WriteLine("ViewInstallation.RefreshSPAN(e)[StackTrace:" + ex.StackTrace + "]");
            }
        }

        private void btnRefreshExchangeProduct_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = MessageBox.Show("Are you sure to Refresh Product & Exchange Rate?",
                    "Refresh Product & Exchange Rate",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dr == DialogResult.Cancel)
                {
                    // This handler's Cancel also enables btnRefresh, the SPAN button, not
                    // btnRefreshExchangeProduct.
                    btnRefresh.Enabled = true;
                    return;
                }

                // && short-circuits, so a false product refresh skips the exchange-rate refresh
                // and shows no message.
                if (InstallationUtil.refreshSystemProduct() && InstallationUtil.refreshExchangeRate())
                {
                    MessageBox.Show("Refresh Product & Exchange Rate Success.",
                    "Refresh Product & Exchange Rate",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }

            }
            catch (Exception ex)
            {
                // The trace text is the same as in the SPAN handler, so failures from the two
                // buttons read alike in the trace.
                Trace.WriteLine("ViewInstallation.RefreshSPAN(e)[Exception:" + ex.Message + "]");
                Trace.WriteLine("ViewInstallation.RefreshSPAN(e)[StackTrace:" + ex.StackTrace + "]");
            }
        }

        #region Overriden Method
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            // 
            // ViewInstallation
            //
            this.Content = null;
            this.CtrlQueryCriteria = null;
            this.Name = "ViewInstallation";
        }

        #endregion
    }
}
