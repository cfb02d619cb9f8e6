/*
 * Reuses the special-order input screen with its inherited controls laid out again, and changes
 * what it saves only by stamping the order info as an executed order in the pre-save hook.
 */
#region NameSpaces
using System.Drawing;

using lib.data;
using lib.info;
using lib.util;
using obmeno.info;
using obmeno.order;
#endregion

namespace obmeno.ui
{
	public class ViewExecutedOrderInput : ViewSpecialOrderInput
    {
        #region Designer
		private System.ComponentModel.Container components = null;

        public ViewExecutedOrderInput()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
            base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout txtBS_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.SuspendLayout();
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtBS_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
                "e /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
                "ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
                "GridEXLayoutData>";
            this.txtBS.DesignTimeLayout = txtBS_DesignTimeLayout;
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
                "e /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
                "ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
                "GridEXLayoutData>";
            this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
            // 
            // lblProduct
            // 
            this.lblProduct.Size = new System.Drawing.Size(80, 23);
            // 
            // lblClient
            // 
            this.lblClient.Size = new System.Drawing.Size(80, 23);
            // 
            // ViewExecutedOrderInput
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtExchange,
            this.lblBS,
            this.lblProductName,
            this.lblClientName,
            this.txtQty,
            this.txtPrice,
            this.txtProduct,
            this.lblProduct,
            this.lblClient,
            this.txtCacc,
            this.btnSave,
            this.lblQty,
            this.lblPrice,
            this.txtBS});
            this.Name = "ViewExecutedOrderInput";
            this.ResumeLayout(false);

        }

		#endregion

        /// <summary>
        /// Override of the base view's saveBefore hook; the info object passed in is changed in
        /// place, nothing is returned.
        /// </summary>
        protected override void saveBefore(OrderInputInfo a_info)
        {
            a_info.order_class = OrderClass.ExecutedOrder;
        }
	}
}
