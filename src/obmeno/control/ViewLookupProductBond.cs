/*
 * A product lookup view, derived from UIView and implementing IViewLookupProduct, made of an
 * exchange combo box, a product-group tree and a split container. Its tree nodes are
 * ExchangeTreeNode objects, which keep a product group, type, sub type and contract month next to
 * the text they display. As shown, every lookup entry point returns null and both focus-key
 * overrides return true for any key.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.control;
using lib.util;
using lib.util.Threading;
using lib.data.manager;

namespace obmeno.control
{
    public class ViewLookupProductBond : UIView, IViewLookupProduct
    {
        #region private property

        private bool isAllProductGroupShown = false;
        #endregion

        /// <summary>
        /// Tree node that carries four product key strings alongside its display text, so a handler
        /// can read the keys straight from the selected node.
        /// </summary>
        public class ExchangeTreeNode : TreeNode
        {
            public string product_group;
            public string product_type;
            public string product_sub_type;
            public string contract_month;

            /// <summary>
            /// The display text goes to the TreeNode base. The other four arguments are stored in
            /// order as group, type, sub type and month, and are not checked, so null is kept as
            /// given. All five are strings, so passing them in the wrong order still compiles.
            /// </summary>
            public ExchangeTreeNode(string a_product_grp, string a_product_type, string a_product_sub_type, string a_month, string a_text)
                : base(a_text)
            {
                this.product_group = a_product_grp;
                this.product_type = a_product_type;
                this.product_sub_type = a_product_sub_type;
                this.contract_month = a_month;
            }
        }

        private IContainer components;
        private UIWinCombo txtExchange;
        private UITreeView treeProductGroup;
        private UISplitContainer splitContainer1;

        #region fields

        string firstGroupName = "";

        string client_acc_id;

        string cacc_trading_group;
        DataTable tradingGroupDetails;
        #endregion

        public ViewLookupProductBond()
        {
        }

        public void showAllProducts(bool a_show)
        {
        }

        public void showAllProductGroup(bool a_show)
        {
        }

        private void ViewLookupProduct_Load(object sender, EventArgs e)
        {
        }

        public void setTxtExchangeLookupKey(string lookupKey)
        {
        }

        public void setProductLookupKey(string lookupKey)
        {
        }

        public override void initializeUI()
        {
        }

        private void viewLookupGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// Returns null for any type and sub type.
        /// </summary>
        private string getProductTypeTreeNodeText(string a_product_type, string a_product_sub_type)
        {
            return null;
        }

        private void refreshExchangeTree(string a_exchange)
        {
        }

        /// <summary>
        /// Returns true whatever key is passed.
        /// </summary>
        public override bool isFocusNextKey(Keys keyData)
        {
            return true;
        }

        /// <summary>
        /// Also true for every key, so any key answers yes to both this and isFocusNextKey.
        /// </summary>
        public override bool isFocusPreviousKey(Keys keyData)
        {
            return true;
        }

        private void txtExchange_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void setFundHouse(string a_fund_house_code)
        {
        }

        public void setExchange(string a_exchange)
        {
        }

        private void treeProductGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }


        /// <summary>
        /// Returns null. A caller must treat a null DataRow as no selection before reading columns
        /// from it.
        /// </summary>
        public DataRow showLookup(IWin32Window a_control)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty list. Callers must check for null before enumerating the
        /// result.
        /// </summary>
        public System.Collections.IList showLookupMultiSelect(IWin32Window a_control, string a_default_exchange)
        {
            return null;
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        private void ViewLookupProduct_FormKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Overload that also takes a client account id. It returns null as well.
        /// </summary>
        public DataRow showLookup(IWin32Window a_control, string a_client_acc_id)
        {
            return null;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #endregion
    }
}
