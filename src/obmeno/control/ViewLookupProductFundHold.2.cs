/*
 * A UIView that also implements IViewLookupProduct, laid out as an exchange combo box and a
 * product-group tree inside a split container. The tree can hold ExchangeTreeNode items, which
 * carry product group, type, sub-type and contract month next to the displayed text. Callers open
 * the lookup through the showLookup overloads, passing either a fund house code and client account
 * or a default exchange. They get back a DataRow, or an IList from the multi-select variant. Both
 * focus-key overrides answer true for any key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.ui.control;
using lib.util;
using lib.client;
using lib.crypto;
using lib.common;

using obmeno.control;
using obmeno.common;
using obmeno.common.client;

namespace obmeno.control
{
    public class ViewLookupProductFundHold : UIView, IViewLookupProduct
    {
        private System.ComponentModel.IContainer components = null;
        private UIWinCombo txtExchange;
        private UITreeView treeProductGroup;
        private UISplitContainer splitContainer1;

        /// <summary>
        /// Per-instance flag that starts false, the default for a bool field, until some method
        /// sets it.
        /// </summary>
        private bool isAllProductGroupShown;
        /// <summary>
        /// Starts null, the default for a string field, until assigned.
        /// </summary>
        private string firstGroupName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposal passes straight to the base view.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewLookupProductFundHold()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void showAllProducts(bool a_show)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void showAllProductGroup(bool a_show)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewLookupProduct_Load(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setTxtExchangeLookupKey(string lookupKey)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setProductLookupKey(string lookupKey)
        {
        }

        /// <summary>
        /// Nested TreeNode subclass that keeps four product classification strings as public fields
        /// beside TreeNode.Text. Any handler that receives the node can read them directly, without
        /// a separate lookup.
        /// </summary>
        public class ExchangeTreeNode : TreeNode
        {
            public string product_group;
            public string product_type;
            public string product_sub_type;
            public string contract_month;

            /// <summary>
            /// Takes the four classification values followed by the node text. Because the fields
            /// are public, they can still be changed after construction.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ExchangeTreeNode(string a_product_grp, string a_product_type, string a_product_sub_type, string a_month, string a_text)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void viewLookupGrid_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// Returns null for any type and sub-type pair, so a caller that uses the result as node
        /// text must allow for a null label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getProductTypeTreeNodeText(string a_product_type, string a_product_sub_type)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void refreshExchangeTree(string a_exchange)
        {
        }

        /// <summary>
        /// Returns true whatever keyData holds, so every key, including letters and Enter, answers
        /// yes to the forward-focus check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool isFocusNextKey(System.Windows.Forms.Keys keyData)
        {
            return true;
        }

        /// <summary>
        /// Also returns true unconditionally. With both overrides true, one key satisfies both the
        /// forward and backward checks, so the order in which a caller tests them decides the
        /// direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool isFocusPreviousKey(System.Windows.Forms.Keys keyData)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtExchange_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setFundHouse(string a_fund_house_code)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setExchange(string a_exchange)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void treeProductGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Account-scoped overload keyed by fund house code and client account. It returns null, so
        /// callers must treat null as no product chosen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataRow showLookup(IWin32Window a_control, string a_fund_house_code, string a_client_acc_id)
        {
            return null;
        }

        /// <summary>
        /// Exchange-scoped overload with the same DataRow result. It also returns null, so the same
        /// null handling applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataRow showLookup(IWin32Window a_control, string a_default_exchange)
        {
            return null;
        }

        /// <summary>
        /// Multi-select variant that returns an IList instead of a single DataRow. It returns null
        /// here as well, so a caller iterating the result needs a null check first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Collections.IList showLookupMultiSelect(IWin32Window a_control, string a_default_exchange)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewLookupProduct_FormKeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
