/*
 * Client position view variant whose tab setup places ViewClientPCDetailBsmart on the account
 * detail tab, without calling the base tab setup. initializeUI applies form authorization looked
 * up by Name, which InitializeComponent sets to ViewClientPositionBranchUseProductTypeMargin, and
 * then runs the base initialization.
 */
using System.ComponentModel;
using System.Windows.Forms;

using lib.client;
using lib.common;
using lib.ui.core;
using lib.util;
using lib.ui;


namespace obmeno.ui.client
{
    public partial class ViewClientPositionBranchUseBSMART : ViewClientPosition
    {

        public ViewClientPositionBranchUseBSMART()
            : base()
        {
            InitializeComponent();
        }

        override public void initializeUI()
        {
            ///--- init form auth
            setClientFormAuth(MTSClient.getClientFormAuth(this.Name));
 

            base.initializeUI();
        }

        protected override void initTabPage()
        {
            // This is the only view added here; other tabs get no on-fly view from this override.
            this.viewMainContainer.onFlyViewAdd(this.tabPageAcDetail, "mts.ui.client", "ViewClientPCDetailBsmart");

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ViewClientPositionBranchUseProductTypeMargin
            // 
            this.Name = "ViewClientPositionBranchUseProductTypeMargin";
            this.Controls.SetChildIndex(this.uitabControl1, 0);
        }

        #endregion
    }
}
