using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using lib.client;
using lib.common;
using lib.ui.events;
using lib.ui.component;
using lib.component;
using lib.auth;
using mts.server;

namespace obmeno.ui.veltevel.pns
{
    public partial class ViewPNSOrderEnquiry : UIFunctionFormView
    {
        /// <summary>
        /// Builds the designer controls for the enquiry form.
        /// </summary>
        public ViewPNSOrderEnquiry()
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
        /// Runs the order search when the user presses Find.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
        }
    }
}
