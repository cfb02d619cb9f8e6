/*
 * A lookup panel that pairs a fund-house combo (txtExchange) with a product tree
 * (treeProductGroup) and is shown modally through ViewLookupShell. The showLookup overloads
 * disable both controls, preset the combo through setFundHouse when a code is given, and show the
 * shell. They then map the shell's DialogResult to a DataRow or null. The three-argument overload
 * also reads the account's trading group into cacc_trading_group and refreshes the tree before the
 * shell opens. The tree is enabled only while the combo holds non-blank text, and Escape cancels
 * the hosting form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using lib.data;
using lib.util;
using lib.common;
using lib.ui;
using lib.ui.control;
using obmeno.common;

namespace obmeno.control
{
    public class ViewLookupProductFund : UIView, IViewLookupProduct
	{
		#region Constructor
		public ViewLookupProductFund()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		#endregion
    private bool isAllProductGroupShown = false;
    private string firstGroupName;
    private string client_acc_id;
    /// <summary>
    /// Trading group read for the client account by the three-argument showLookup; it stays in this
    /// field after that call returns.
    /// </summary>
    private string cacc_trading_group;
    private DataTable tradingGroupDetails;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Fund-house combo; its non-blank text is what enables treeProductGroup in
    /// txtExchange_SelectedValueChanged.
    /// </summary>
    private UIWinCombo txtExchange;
    private UITreeView treeProductGroup;
    private UISplitContainer splitContainer1;
	
		#region Override UI Methods
    #region public method	
    public void showAllProducts(bool a_show)
    {
    }

    public void showAllProductGroup(bool a_show)
    {
    }

    /// <summary>
    /// Passes the key straight to the fund-house combo, which InitializeComponent creates in the
    /// constructor.
    /// </summary>
    public void setTxtExchangeLookupKey(string lookupKey)
    { txtExchange.LookupKey = lookupKey; }

    public void setProductLookupKey(string lookupKey)
    {
    }

    #endregion

    #region Event handler
    private void ViewLookupProduct_Load(object sender, System.EventArgs e)
    {
    }
		#endregion
		public override void initializeUI()
		{
		}
    #endregion


    #region xxxBalanceColumn
    private void viewLookupGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      // Rows with no bound DataRow are skipped. Otherwise the EXCHANGE cell shows the bound value
      // upper-cased, e.g. a stored "abc" is displayed as "ABC".
      if (null != e.Row.DataRow)
      {
        e.Row.Cells["EXCHANGE"].Text = ((System.Data.DataRowView)e.Row.DataRow)["EXCHANGE"].ToString().ToUpper();
      }
    }
#endregion

    #region private method
    string getProductTypeTreeNodeText(string a_product_type,string a_product_sub_type)
    {
      // Both codes go through ProductType.description and are joined as "main (sub)", e.g.
      // descriptions "A" and "B" give "A (B)".
      return ProductType.description(a_product_type) +
                " (" + ProductType.description(a_product_sub_type) + ")";
    }
    
    private void refreshExchangeTree(string a_exchange)
    {
    }

    #region xxxTextBoxPacket
    /// <summary>
    /// Every key counts as a focus-next key here, and as a focus-previous key in the override
    /// below, whatever keyData holds.
    /// </summary>
    public override bool isFocusNextKey(Keys keyData)
    {
      return true;
    }
    public override bool isFocusPreviousKey(Keys keyData)
    {
      return true;
    }
    #region event dispatchers

    private void txtExchange_SelectedValueChanged(object sender, System.EventArgs e)
    {
      // Whitespace-only text counts as empty, so the tree is enabled only when the trimmed combo
      // text has at least one character.
      if (txtExchange != null && txtExchange.Text.Trim().Length > 0)
      {
        treeProductGroup.Enabled = true;

      }
      else
      { treeProductGroup.Enabled = false; }
    }
    #endregion
    #endregion
    #region xxxComboProductGroup
    #region event dispatchers
    /// <summary>
    /// setData runs before Text is assigned, so the combo already holds the code's data when its
    /// text changes.
    /// </summary>
    private void setFundHouse(string a_fund_house_code)
    {
      txtExchange.setData(a_fund_house_code);
      txtExchange.Text = a_fund_house_code;
    }

    /// <summary>
    /// Public entry that presets the combo the same way showLookup does.
    /// </summary>
    public void setExchange(string a_exchange)
    {
      setFundHouse(a_exchange);
    }

    /// <summary>
    /// Tree node carrying the product group, type, sub type and contract month behind its display
    /// text; treeProductGroup_AfterSelect casts every selected node to this type.
    /// </summary>
    public class ExchangeTreeNode : System.Windows.Forms.TreeNode
    {
      public string product_group;
      public string product_type;
      public string product_sub_type;
      public string contract_month;

      public ExchangeTreeNode(string a_product_grp,string a_product_type, string a_product_sub_type, string a_month,
        string a_text)
        : base(a_text)
      {
        this.product_group = a_product_grp;
        this.product_type = a_product_type;
        this.product_sub_type = a_product_sub_type;
        this.contract_month = a_month;
      }

    }

    private void treeProductGroup_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      // The cast assumes every node in treeProductGroup is an ExchangeTreeNode; a plain TreeNode
      // makes it throw InvalidCastException.
      ExchangeTreeNode m_treeNode = ((ExchangeTreeNode)e.Node);
      // Nodes without a font of their own are ignored.
      if (m_treeNode.NodeFont == null)
      { return; }
      // Selecting a bold node resets the top-level nodes and the selected node to the regular
      // style, which clears the bold marker. Child nodes other than the selected one keep their
      // fonts.
      if (m_treeNode.NodeFont.Bold)
      {
        for (int i = 0; i < treeProductGroup.Nodes.Count; i++)
        {
          treeProductGroup.Nodes[i].NodeFont = new Font(treeProductGroup.Font, FontStyle.Regular);
        }

        m_treeNode.NodeFont = new Font(treeProductGroup.Font, FontStyle.Regular);
        debugOut("Select " + m_treeNode.ToString());
      }
      else
      {
        debugOut("Row Select " + m_treeNode.ToString());
      }
    }
    #endregion
    #endregion
    #endregion
    #region public method
    /// <summary>
    /// Modal single-row lookup. Both controls start disabled, and the combo is preset only for a
    /// non-null, non-empty code. The shell's DialogResult is read after showView returns: OK yields
    /// the first entry of m_selectedRows cast to DataRow, or null if the list has none, and any
    /// other result yields null.
    /// </summary>
    public DataRow showLookup(IWin32Window a_control, string a_fund_house_code)
    {
      ArrayList m_selectedRows = new ArrayList();

      txtExchange.Enabled = false;
      treeProductGroup.Enabled = false;

      if (a_fund_house_code != null && a_fund_house_code.Length > 0)
      {
        setFundHouse(a_fund_house_code);
      }

      ViewLookupShell m_shell_form = new ViewLookupShell();
      m_shell_form.showView(a_control, this);

      if (DialogResult.OK == m_shell_form.DialogResult)
      {
        this.debugOut("OK");
        return m_selectedRows.Count > 0 ? (DataRow)m_selectedRows[0] : null;
      }
      else
      {
        this.debugOut("CANCEL");
        return null;
      }
    }

    public IList showLookupMultiSelect(IWin32Window a_control, string a_default_exchange)
    {
      #region initial
      txtExchange.Enabled = false;
      treeProductGroup.Enabled = false;

      if (a_default_exchange != null && a_default_exchange.Length > 0)
      {
        setFundHouse(a_default_exchange);
      }
      #endregion

        return null;
    }

    #endregion
    /// <summary>
    /// Sends messages to lib.util.Library.debugOut with this view as the source and a fixed tag in
    /// front.
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param)
    {
      lib.util.Library.debugOut(this, "[ViewLookupProduct] " + a_msg, a_param);
    }

    private void ViewLookupProduct_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Escape sets the hosting form's DialogResult to Cancel, which showLookup then maps to a
      // null result.
      if (e.KeyCode == Keys.Escape)
      {
        this.FindForm().DialogResult = DialogResult.Cancel;
      }
    }

    /// <summary>
    /// Before the dialog is shown the combo is set to the fund house, and the account's trading group
    /// is read from it before the tree is refreshed.
    /// </summary>
    public DataRow showLookup(IWin32Window a_control, string a_fund_house_code, string a_client_acc_id)
    {
      ArrayList m_selectedRows = new ArrayList();
      txtExchange.Enabled = false;
      treeProductGroup.Enabled = false;

      if (a_fund_house_code != null && a_fund_house_code.Length > 0)
      {
        setFundHouse(a_fund_house_code);

      }
      // hardcoding for exchange dependent on account
      txtExchange.setData(a_fund_house_code);
      // Unlike the guarded setFundHouse call above, these two lines run even when
      // a_fund_house_code is null or empty.
      txtExchange.Text = a_fund_house_code;
      cacc_trading_group = txtExchange.getData(a_client_acc_id, "TRADING_GROUP");
      // The tree is refreshed only after cacc_trading_group is set, and before the shell is shown.
      refreshExchangeTree(a_fund_house_code);
      
      ViewLookupShell m_shell_form = new ViewLookupShell();
      m_shell_form.showView(a_control, this);

      // Result mapping is the same as in the two-argument showLookup.
      if (DialogResult.OK == m_shell_form.DialogResult)
      {
        this.debugOut("OK");
        return m_selectedRows.Count > 0 ? (DataRow)m_selectedRows[0] : null;
      }
      else
      {
        this.debugOut("CANCEL");
        return null;
      }
    }

    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on an explicit Dispose; the base class is disposed
      // on both paths.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.splitContainer1 = new lib.ui.control.UISplitContainer();
      this.txtExchange = new lib.ui.control.UIWinCombo();
      this.treeProductGroup = new lib.ui.control.UITreeView();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.txtExchange);
      this.splitContainer1.Panel2.Controls.Add(this.treeProductGroup);
      this.splitContainer1.Size = new System.Drawing.Size(400, 320);
      this.splitContainer1.SplitterDistance = 30;
      this.splitContainer1.TabIndex = 0;
      // 
      // txtExchange
      // 
      this.txtExchange.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtExchange.Location = new System.Drawing.Point(0, 0);
      this.txtExchange.Name = "txtExchange";
      this.txtExchange.TabIndex = 0;
      this.txtExchange.SelectedValueChanged += new System.EventHandler(this.txtExchange_SelectedValueChanged);
      // 
      // treeProductGroup
      // 
      this.treeProductGroup.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeProductGroup.Location = new System.Drawing.Point(0, 0);
      this.treeProductGroup.Name = "treeProductGroup";
      this.treeProductGroup.TabIndex = 1;
      this.treeProductGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProductGroup_AfterSelect);
      // 
      // ViewLookupProductFund
      // 
      this.Controls.Add(this.splitContainer1);
      this.Name = "ViewLookupProductFund";
      this.Size = new System.Drawing.Size(400, 320);
      this.Load += new System.EventHandler(this.ViewLookupProduct_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewLookupProduct_FormKeyDown);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
	}
}
