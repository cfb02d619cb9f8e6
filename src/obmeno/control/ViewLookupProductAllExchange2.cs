/*
 * A WinForms lookup view that lets the user pick an exchange in a combo box and browse that
 * exchange's products as a tree, with a grid docked beneath the tree. On Load, initializeUI fills
 * the combo from the "EXCHANGE" dialog table and builds the tree for its selection; later
 * selection changes, from the user or from setExchange, rebuild it. Each "EXCHANGE_PRODUCT" row
 * for the exchange is placed as up to three levels: product group, product type with subtype, and
 * contract month. Enter closes with OK only when the grid has selected rows; Escape closes with
 * Cancel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using System.Windows.Forms;
using System.Collections.Generic;

using lib.ui.control;
using lib.common.util;

namespace obmeno.control
{
	public partial class ViewLookupProductAllExchange2 : UIView, IViewLookupProduct
	{	private System.ComponentModel.IContainer components;
		/// <summary>
		/// Disposes the component container only when disposing is true, before the base class
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{	if(disposing)
			{	if(components != null)
				{	components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private UIWinCombo txtExchange;
		private UITreeView treeProductGroup;
		private UISplitContainer splitContainer1;
		/// <summary>
		/// Places the combo in the top panel of a horizontally split container, and the tree with
		/// the grid docked below it in the bottom panel. It also wires the selection, tree and Load
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{	this.components = new System.ComponentModel.Container();
			this.txtExchange = new UIWinCombo();
			this.treeProductGroup = new UITreeView();
			this.lookupGrid = new UIGrid();
			this.splitContainer1 = new UISplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.txtExchange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtExchange
			// 
			this.txtExchange.DisplayMember = "CODE";
			this.txtExchange.Dock = DockStyle.Fill;
			this.txtExchange.Location = new System.Drawing.Point(0, 0);
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.ShowAutoComplete = true;
			this.txtExchange.SourceDataString = new string[] {
        "DATAMEMBER=CODE",
        "VALUEMEMBER=CODE",
        "DISPLAYMEMBER=CODE,PRODUCT_GRP,PRODUCT_TYPE,PRODUCT_SUB",
        "ORDERMEMBER=CODE"};
			this.txtExchange.ValueMember = "CODE";
			this.txtExchange.SelectedValueChanged += new System.EventHandler(this.txtExchange_SelectedValueChanged);
			// 
			// treeProductGroup
			// 
			this.treeProductGroup.Dock = DockStyle.Fill;
			this.treeProductGroup.Location = new System.Drawing.Point(0, 0);
			this.treeProductGroup.Name = "treeProductGroup";
			this.treeProductGroup.ShowTreeContextMenuStrip = false;
			this.treeProductGroup.criteriaMember = null;
			this.treeProductGroup.productTypeMember = "PRODUCT_TYPE";
			this.treeProductGroup.locationMember = null;
			this.treeProductGroup.contractMonthMember = null;
			this.treeProductGroup.productGroupMember = "PROD_GRP_ID";
			this.treeProductGroup.productSubTypeMember = "PR_SUB_TYP";
			this.treeProductGroup.productNameMember = "PR_DES";
			this.treeProductGroup.productCodeMember = "PR_ID";
			this.treeProductGroup.indentityMember = null;
			this.treeProductGroup.countMember = null;
			this.treeProductGroup.int1Member = null;
			this.treeProductGroup.int2Member = null;
			this.treeProductGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProductGroup_AfterSelect);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.txtExchange);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.treeProductGroup);
			this.lookupGrid.Dock = DockStyle.Bottom;
			this.lookupGrid.Name = "lookupGrid";
			this.splitContainer1.Panel2.Controls.Add(this.lookupGrid);
			this.splitContainer1.TabIndex = 9;
			// 
			// ViewLookupProductAllExchange2
			// 
			this.Controls.Add(this.splitContainer1);
			this.IsFocusNextKeyOverridable = true;
			this.IsFocusPreviousKeyOverridable = true;
			this.Name = "ViewLookupProductAllExchange2";
			this.Size = new System.Drawing.Size(221, 515);
			this.Load += new System.EventHandler(this.ViewLookupProduct_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtExchange)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		/// <summary>
		/// Read only by refreshExchangeTree, so it must be set before the tree is built, or before
		/// the next exchange change, to take effect.
		/// </summary>
		bool isAllProductGroupShown = false; //default

		#region Constructors
		public ViewLookupProductAllExchange2()
		{
			InitializeComponent();	// Required for Windows Form Designer support
			
			// Escape and Enter are handled here to close the view with a dialog result.
			this.KeyDown +=new KeyEventHandler(ViewLookupProduct_FormKeyDown);
		}
		#endregion


		/// <summary>
		/// Only hides the combo; the tree is still built from the combo's selected value.
		/// </summary>
		public void showAllProducts(bool a_show)
		{
			// hide certain fields
			this.txtExchange.Visible = a_show;
		}

		public void showAllProductGroup(bool a_show)
		{
			isAllProductGroupShown = a_show;
		}

		private void ViewLookupProduct_Load(object sender, EventArgs e)
		{
			// Filling happens on Load rather than in the constructor, so the dialog tables are
			// read when the view is shown.
			this.initializeUI();
		}

		#region UIView methods
		//! retrieve server for list of exchanges
		public override void initializeUI()
		{
			this.txtExchange.setDataSource(Global.mainForm.getDataPresenter().getDialogTable("EXCHANGE"));
			// The tree is built for whichever exchange the combo selects once its data source is
			// set.
			refreshExchangeTree(this.txtExchange.SelectedValue.ToString());
		}
		///////////////////////////////////////////////////////////////////////////
		private void viewLookupGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if(e.Row.Cells["IS_SPREAD"].Value.ToString().Equals("Y"))
			{
			}
		}
		#endregion
		///////////////////////////////////////////////////////////////////////////
		public class ExchangeTreeNode : TreeNode
		{
			/// <summary>
			/// Each node carries the keys of the row it came from, so the rest of the code can tell
			/// what a node stands for without parsing its text.
			/// </summary>
			public string product_group;
			public string product_type;
			public string product_sub_type;
			public string contract_month;

			public ExchangeTreeNode(string a_product_grp, string a_product_type, string a_product_sub_type, string a_month, string a_text)
			{	this.Text = a_text;
				product_type = a_product_type;
				product_group = a_product_grp;
				product_sub_type = a_product_sub_type;
				contract_month = a_month;
			}
		}
		///////////////////////////////////////////////////////////////////////////
		string getProductTypeTreeNodeText(string a_product_type, string a_product_sub_type)
		{	DataTable t_priceModelTypes = Global.mainForm.getDataPresenter().getDialogTable("PRICE_MODEL_TYPE");
			// Matches one price model type by code. For type "FUT" and subtype "A" the text is
			// "FUT A", and with an empty subtype it is "FUT". With zero or several matches the
			// node text is null.
			DataRow[] t_rows = t_priceModelTypes.Select("CODE = '" + a_product_type + "'");

			if(t_rows != null && t_rows.Length == 1)
			{	return t_rows[0]["CODE"].ToString() + (!String.IsNullOrEmpty(a_product_sub_type) ? " " + a_product_sub_type : "");
			}

			return null;
		}
		///////////////////////////////////////////////////////////////////////////
		void refreshExchangeTree(string a_exchange)
		{	DataTable t_productGroups = Global.mainForm.getDataPresenter().getDialogTable("EXCHANGE_PRODUCT");
			// CurrentRows leaves out deleted rows, and the empty sort string keeps the table's row
			// order.
			DataRow[] t_rows = t_productGroups.Select("EXCHANGE = '" + this.txtExchange.SelectedValue.ToString() + "'"
												, ""
												, DataViewRowState.CurrentRows
												);

			// Clearing first keeps repeated refreshes from stacking duplicate nodes.
			treeProductGroup.Nodes.Clear();

			// display special choice if caller wants (should be first selection)
			if(isAllProductGroupShown)
			{	treeProductGroup.Nodes.Add(new TreeNode("ALL"));
			}

			if(t_rows != null && t_rows.Length > 0)
			{	TreeNode t_parentNode;
				ExchangeTreeNode t_exchangeNode;
				// When a lookup for an existing node returns null, a new node is created at that
				// level; otherwise the row is merged under the node found.
				foreach(DataRow t_row in t_rows)
				{	t_parentNode = getNodeProductGroupParent(t_row["PROD_GRP_ID"].ToString());

					// add group node
					if(t_parentNode == null)
					{	t_parentNode = new TreeNode(t_row["PROD_GRP_ID"].ToString());
						treeProductGroup.Nodes.Add(t_parentNode);
					}

					// A row without a product type adds at most its group node.
					if(!(t_row["PRODUCT_TYPE"] is System.DBNull))
					{	// node for product type
						// Type nodes are matched on both type and subtype, so one type with two
						// subtypes gives two sibling nodes.
						t_exchangeNode = getNodeProductType(t_parentNode, t_row["PRODUCT_TYPE"].ToString(), t_row["PR_SUB_TYP"].ToString());
						if(t_exchangeNode == null)
						{	t_exchangeNode = new ExchangeTreeNode(
												t_row["PROD_GRP_ID"].ToString(),
												t_row["PRODUCT_TYPE"].ToString(),
												t_row["PR_SUB_TYP"].ToString(),
												t_row["CONTRACT_MONTH"].ToString(),
												getProductTypeTreeNodeText(t_row["PRODUCT_TYPE"].ToString(),t_row["PR_SUB_TYP"].ToString())
												);

							t_parentNode.Nodes.Add(t_exchangeNode);
						}

						// node for product type - contract month
						t_parentNode = t_exchangeNode;
						// By this point the type node has become the parent, so month nodes are
						// looked up and added beneath it. A null month leaves the row at the type
						// level.
						if(t_row["CONTRACT_MONTH"] != DBNull.Value)
						{	t_exchangeNode = getNodeProductTypeContractMonth(t_parentNode, t_row["CONTRACT_MONTH"].ToString());
							if(t_exchangeNode == null)
							{	t_exchangeNode = new ExchangeTreeNode(
													t_row["PROD_GRP_ID"].ToString(),
													t_row["PRODUCT_TYPE"].ToString(),
													t_row["PR_SUB_TYP"].ToString(),
													t_row["CONTRACT_MONTH"].ToString(),
													t_row["CONTRACT_MONTH"].ToString()
													);

								t_parentNode.Nodes.Add(t_exchangeNode);
							}
						}
					}
				}
			}
		}
		///////////////////////////////////////////////////////////////////////////
		public override bool isFocusNextKey(
			Keys keyData)
		{	Control t_ctrl = Global.findFocusedControlInContainer(this);

			// Both branches return true, so focus-next keys are treated as overridable whichever
			// control has focus.
			if(t_ctrl != null && t_ctrl == this.txtExchange)
			{	return true;
			}

			return true;
		}
		///////////////////////////////////////////////////////////////////////////
		public override bool isFocusPreviousKey(
			Keys keyData)
		{	Control t_ctrl = Global.findFocusedControlInContainer(this);

			if(t_ctrl != null && t_ctrl == this.txtExchange)
			{	return true;
			}

			return true;
		}
		///////////////////////////////////////////////////////////////////////////
		private void txtExchange_SelectedValueChanged(
			object sender,
			EventArgs e)
		{	if(this.txtExchange.SelectedValue != null)
			{	refreshExchangeTree(this.txtExchange.SelectedValue.ToString());
			}
		}
		// set the selected exchange
		///////////////////////////////////////////////////////////////////////////
		public void setExchange(
			string a_exchange)
		{	this.txtExchange.SelectedValue = a_exchange;
			// The tree is rebuilt from SelectedValue after assignment; an exchange code not in
			// the list leaves the combo with no selection and the tree is not rebuilt.
			if(this.txtExchange.SelectedValue != null)
			{	refreshExchangeTree(this.txtExchange.SelectedValue.ToString());
			}
		}
		///////////////////////////////////////////////////////////////////////////
		private void treeProductGroup_AfterSelect(
			object sender,
			TreeViewEventArgs e)
		{
		}
		///////////////////////////////////////////////////////////////////////////
		public DataRow showLookup(
			IWin32Window a_control,
			string a_default_exchange)
		{	if(ShowDialog(a_control) == DialogResult.OK)			{	return null;			}			return null;		}
		///////////////////////////////////////////////////////////////////////////
		public IList showLookupMultiSelect(
			IWin32Window a_control,
			string a_default_exchange)
		{	if(ShowDialog(a_control) == DialogResult.OK)			{				return null;
			}
			return null;
		}
		//! @param a_param is not being used
		///////////////////////////////////////////////////////////////////////////
		private void debugOut(
			object a_msg,
			params object[] a_param)
		{	Console.WriteLine(a_msg);
		}

		/// <summary>
		/// DialogResult is set before Close so that a caller of ShowDialog sees it.
		/// </summary>
		private void ViewLookupProduct_FormKeyDown(object sender, KeyEventArgs e)
		{	switch(e.KeyData)
			{	case Keys.Escape:
				{	this.DialogResult = DialogResult.Cancel;
					this.Close();
				} break;
				case Keys.Enter:
				{	this.DialogResult = this.lookupGrid.rowSelectedCount() > 0 ? DialogResult.OK : DialogResult.Cancel;
					this.Close();
				} break;
			}
		}
	}
}
