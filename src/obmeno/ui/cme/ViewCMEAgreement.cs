using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using lib.client;
using lib.common;
using mts.server;

namespace obmeno.ui.cme
{
    public partial class ViewCMEAgreement4A : UIFunctionFormView
    {
        /// <summary>
        /// Builds the controls only; unlike ViewCMEAgreement7, it does not call init from the
        /// constructor.
        /// </summary>
        public ViewCMEAgreement4A()
        {
            InitializeComponent();
        }

        private void init()
        {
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

        private void btnAgree_Click(object sender, EventArgs e)
        {
         
        }

        private void btnDisagree_Click(object sender, EventArgs e)
        {
            
        }
    }
}

namespace obmeno.ui.cme
{
    public partial class ViewCMEAgreement7: UIFunctionFormView
    {
        /// <summary>
        /// Controls must exist before init runs, so InitializeComponent has to come first.
        /// </summary>
        public ViewCMEAgreement7()
        {
            InitializeComponent();
            init();
          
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

        private void init()
        {
            
        }

        /// <summary>
        /// Override of the base view's UI setup hook, separate from the private init called at
        /// construction.
        /// </summary>
        public override void initializeUI()
        {
         
        }

        /// <summary>
        /// Records the client's acceptance of the agreement.
        /// </summary>
        private void btnAgree_Click(object sender, EventArgs e)
        {
         
           
        }

        /// <summary>
        /// Records the client's refusal of the agreement.
        /// </summary>
        private void btnDisagree_Click(object sender, EventArgs e)
        {
            
        }
    }
}
