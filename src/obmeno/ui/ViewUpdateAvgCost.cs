/*
 * Average cost update view whose constructor builds the layout and registers a handwriting binding
 * on txtInput. initializeUI applies form authorization by Name, adds the account id field to the
 * query and selects the first tab. It then adds position, cash detail and statement views on the
 * fly, wires grid-tab and lookup setup, and subscribes to the pre-set dataset event before loading
 * the container. Copy-new runs the base handler, then sets portfolio grouping to Y and the P&L and
 * FX position flags from system parameters.
 */
using System;
using System.Windows.Forms;

using com;

using lib.util;
using lib.common;
using lib.ui.appform;
using lib.ui.conf;
using lib.ui.core;
using lib.client;

namespace obmeno.ui
{
    public partial class ViewUpdateAvgCost : UIControlFormView
    {
        public ViewUpdateAvgCost() : base()
        {
            InitializeComponent();
            
            ///--- enabel hand writing for this form
            hwBindingSource.Add(new HandwritingBinding(txtInput));
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            Console.WriteLine(a_msg, a_param);
        }

        /// <summary>
        /// Authorization is looked up by Name, which InitializeComponent sets to prepareForm, so
        /// prepareForm is the key used here.
        /// </summary>
        override public void initializeUI()
        {
            ///--- init form auth
            setClientFormAuth(MTSClient.getClientFormAuth(this.Name));
            
            ///--- allow to search by "Client Name" from LOV
            this.serializeNameQry.Add(txtClientAccId.convertFrom(this));

            this.rootTabPage.SelectedIndex = 0;

            this.viewMainContainer.onFlyViewAdd(tabPagePosition, "mts.ui", "ViewClientPosition");
            this.viewMainContainer.onFlyViewAdd(tabPageCashDetails, "mts.ui", "ViewCliAccSummaryDetailGrid");
            // The cash details and statement tabs each receive a ViewCliAccSummaryDetailGrid view.
            this.viewMainContainer.onFlyViewAdd(tabPageStatement, "mts.ui", "ViewCliAccSummaryDetailGrid");

            bindGridTabEvent();

            initQueryLovByInstIntlId();

            // The pre-set handler is attached before viewMainContainer.load() is called.
            this.viewMainContainer.onPreSetDataSetPropOnFlyControl += this.control_preSetDataSetProp;
            this.viewMainContainer.load();
        }

        override public void tbCopyNew_ActionPerformed(object sender, EventArgs e)
        {
            // The base copy-new runs first, and the three values below are set after it.
            base.tbCopyNew_ActionPerformed(sender, e);
            txtGrPortfolioByAveCost.Text = "Y";
            
            txtRealUnreal.Text = sysparamList.getParamTypeFlagVal(SysParamConstant.GF_PARAM_TYPE_CLIENT_POSITION_RPT, SysParamConstant.GF_PARAM_CODE_REAL_UNREAL_PL);
            txtDisplayFxPosition.Text = sysparamList.getParamTypeFlagVal(SysParamConstant.GF_PARAM_TYPE_CLIENT_POSITION_RPT, SysParamConstant.GF_PARAM_CODE_SHOW_HIDE_FXPOSITION);
        }

        override public void tbSave_ActionPerformed(object sender, EventArgs e)
        {
            base.tbSave_ActionPerformed(sender, e);
        }

        #region ------------ special client control ----------------

        private void TriggerPortfolioQuery()
        {

        }

        private void tb_client_acc_id_Enter(object sender, EventArgs e)
        {

        }

        private void tb_client_acc_id_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void tb_client_acc_id_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void tb_client_acc_id_Leave(object sender, EventArgs e)
        {

        }

        private void label1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Console.WriteLine(txtClientAccId.Text);

        }

        private void tb_client_acc_id_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ------------ event -------------------
        #region ------------ moving from ViewNewClient.cs --------------------

        #region initializeComponent;

        /// <summary>
        /// Runs base.initializeUI during construction, before layout is suspended, and sets Name to
        /// prepareForm while serializeName is preparedForm.
        /// </summary>
        private void InitializeComponent()
        {

            base.serializeName = "preparedForm";

            base.initializeUI();
            this.SuspendLayout();
            // 
            // ViewClientAvgCost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "prepareForm";
            this.ResumeLayout();
        }
        #endregion // initializeComponent;

        #endregion // moving from ViewNewClient.cs
        #endregion
    }
} // namespace mts.ui
