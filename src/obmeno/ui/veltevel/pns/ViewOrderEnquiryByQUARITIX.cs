using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.client;
using lib.common;
using mts.server;

namespace obmeno.ui.veltevel.pns
{
    public partial class ViewOrderEnquiryByQUARITIX : UIView
    {
        public ViewOrderEnquiryByQUARITIX()
        {
            InitializeComponent();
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
        /// Looks up a single order by its identifier and shows it in this view.
        /// </summary>
        public void enquiryOrder(string a_order_id)
        {
        }

        /// <summary>
        /// Closes the hosting form rather than only this control, because the view lives inside a
        /// parent form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // ParentForm is null if the control is not hosted on a form, so this call would throw
            // in that case.
            this.ParentForm.Close();
        }

        private void btnUpdateStatus_Click(object sender, EventArgs e)
        {
        }

        private void ViewOrderEnquiryByQUARITIX_Load(object sender, EventArgs e)
        {
        }
    }
}
