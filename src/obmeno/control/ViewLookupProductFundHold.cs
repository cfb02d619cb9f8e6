/*
 * Implements a product lookup form for fund holdings with a product-group tree and a lookup grid.
 * The constructor wires the find field, the F6 and Escape shortcuts, a form key handler, a
 * row-loading handler and a Load handler. Load binds the grid to txtProductLookup, attaches its
 * text, key and message handlers, and sorts by PRODUCT_CODE ascending, so that column must exist
 * after initializeGrid. While rows load, product codes are indented by their row indent level. All
 * three showLookup overloads return null without showing the form, and setFundHouse is not called
 * from any of them.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using lib.ui.control;
using lib.util;
using Janus.Windows.GridEX;

namespace obmeno.control
{
    public partial class ViewLookupProductFundHold : UIView, IViewLookupProduct
    {
        /// <summary>
        /// The constructor reads none of its arguments, so a node built this way has no text.
        /// </summary>
        public class ExchangeTreeNode : TreeNode
        {
            public ExchangeTreeNode(string a_product_grp, string a_product_type, string a_product_sub_type, string a_month, string a_text)
            {

            }
        }

        private lib.ui.control.UIGroupBox group;
        private System.Windows.Forms.TreeView treeProductGroup;
        private lib.ui.control.UILookupView viewLookupGrid;

        public ViewLookupProductFundHold()
        {
            InitializeComponent();

            // Changes in the find field and the F6 shortcut both call find_FindClicked; Escape
            // resets the form.
            this.viewLookupGrid.txtFindField.ValueChanged += new EventHandler(this.find_FindClicked);
            this.viewLookupGrid.grid1.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.viewLookupGrid_LoadingRow);
            this.ShortcutKeyManager.AddFormShortcutKey(Keys.F6, this.find_FindClicked);
            this.ShortcutKeyManager.AddFormShortcutKey(Keys.Escape, this.ResetForm);

            this.KeyDown += new KeyEventHandler(this.ViewLookupProduct_FormKeyDown);
            // Grid initialization is deferred until the form loads.
            this.Load += new EventHandler(this.ViewLookupProduct_Load);

        }
        public void showAllProducts(bool a_show)
        {

        }
        public void showAllProductGroup(bool a_show)
        {
        }

        private void ViewLookupProduct_Load(object sender, EventArgs e)
        {
            viewLookupGrid.initializeGrid(this.txtProductLookup);
            viewLookupGrid.grid1.TextChanged +=
                new System.EventHandler(this.viewLookupGrid_TextChanged);
            viewLookupGrid.grid1.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.viewLookupGrid_KeyDown);

            viewLookupGrid.msg +=
                new PopupMessageEventHandler(this.viewLookupGrid_msg);
            // The sort looks up the "PRODUCT_CODE" column by name; a grid layout without it fails
            // here during Load.
            viewLookupGrid.SortRow(this.viewLookupGrid.grid1.RootTable.Columns["PRODUCT_CODE"], Janus.Windows.GridEX.SortOrder.Ascending);
        }

        public void setTxtExchangeLookupKey(string lookupKey)
        {
        }

        public void setProductLookupKey(string lookupKey)
        {

        }

        public override void initializeUI()
        {
            // Captions come from CaptionMGR by key, and setFormLanguage then applies language
            // settings to the form.
            this.viewLookupGrid.Text = this.CaptionMGR.GetLabelText("LOOKUP_GRID");
            this.group.Text = this.CaptionMGR.GetLabelText("PRODUCT_GROUP");

            this.setFormLanguage(this);
        }


        private void viewLookupGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only record rows are changed; other row types keep their text.
            if (e.Row != null && e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                Janus.Windows.GridEX.GridEXRow rr = e.Row as Janus.Windows.GridEX.GridEXRow;

                string symbol = ((DataRow)rr.DataRow)["PRODUCT_CODE"].ToString();
                // Rows with an empty product code keep their cell text.
                if (symbol.Length == 0) return;

                // Each indent level prepends three spaces, so RowIndent 1 turns "XYZ" into three
                // spaces followed by "XYZ".
                for (int i = 0; i < rr.RowIndent; ++i)
                {
                    rr.Cells["PRODUCT_CODE"].Text = "   " + rr.Cells["PRODUCT_CODE"].Text;
                }
            }
        }

        /// <summary>
        /// ("FUND", "") gives "FUND" and ("FUND", "EQ") gives "FUND (EQ)"; a null sub type throws
        /// on Length.
        /// </summary>
        private string getProductTypeTreeNodeText(string a_product_type, string a_product_sub_type)
        {
            if (a_product_sub_type.Length == 0)
                return a_product_type;

            return a_product_type + " (" + a_product_sub_type + ")";
        }

        private void refreshExchangeTree(string a_exchange)
        {

        }

        /// <summary>
        /// Returns true for every key, and the override below does the same.
        /// </summary>
        public override bool isFocusNextKey(Keys keyData)
        {
            return true;
        }

        public override bool isFocusPreviousKey(Keys keyData)
        {
            return true;
        }

        private void txtExchange_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The code is not read. The tree is cleared and left with one node captioned by the "ALL"
        /// label, and BeginUpdate/EndUpdate suppress repainting in between.
        /// </summary>
        private void setFundHouse(string a_fund_house_code)
        {
            this.treeProductGroup.BeginUpdate();
            this.treeProductGroup.Nodes.Clear();

            TreeNode all = new TreeNode(this.CaptionMGR.GetLabelText("ALL"));
            this.treeProductGroup.Nodes.Add(all);

            this.treeProductGroup.EndUpdate();
        }

        /// <summary>
        /// Delegates to refreshExchangeTree.
        /// </summary>
        public void setExchange(string a_exchange)
        {
            refreshExchangeTree(a_exchange);
        }

        private void treeProductGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Returns null; neither argument is read and the form is not shown.
        /// </summary>
        public DataRow showLookup(IWin32Window a_control, string a_fund_house_code, string a_client_acc_id)
        {
            DataRow res = null;

            return res;
        }

        public DataRow showLookup(IWin32Window a_control, string a_default_exchange)
        {
            DataRow res = null;

            return res;
        }

        public IList showLookupMultiSelect(IWin32Window a_control, string a_default_exchange)
        {
            IList res = null;

            return res;
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        /// <summary>
        /// Passes form key presses to the base view handler.
        /// </summary>
        private void ViewLookupProduct_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.ViewForm_FormKeyDown(sender, e);
        }

        /// <summary>
        /// Passes straight to the base Dispose, with no binding cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewLookupProductFundHold));
            this.group = new lib.ui.control.UIGroupBox();
            this.treeProductGroup = new System.Windows.Forms.TreeView();
            this.viewLookupGrid = new lib.ui.control.UILookupView();
            this.group.SuspendLayout();
            this.SuspendLayout();
            // 
            // group
            // 
            this.group.CheckBoxList = null;
            this.group.Controls.Add(this.treeProductGroup);
            this.group.Dock = System.Windows.Forms.DockStyle.Left;
            this.group.Location = new System.Drawing.Point(0, 0);
            this.group.Name = "group";
            this.group.ParentFieldName = null;
            this.group.ParentGroup = null;
            this.group.ParentGroupField = null;
            this.group.ParentKeyField = null;
            this.group.ParentPath = null;
            this.group.Size = new System.Drawing.Size(25, 421);
            this.group.SpName = null;
            this.group.TabIndex = 0;
            this.group.TabStop = false;
            this.group.Text = "Product";
            this.group.VisibleGroup = false;
            // 
            // treeProductGroup
            // 
            this.treeProductGroup.Location = new System.Drawing.Point(54, 301);
            this.treeProductGroup.Name = "treeProductGroup";
            this.treeProductGroup.Size = new System.Drawing.Size(200, 112);
            this.treeProductGroup.TabIndex = 0;
            this.treeProductGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProductGroup_AfterSelect);
            // 
            // viewLookupGrid
            // 
            this.viewLookupGrid.ApplyDefaultState = false;
            this.viewLookupGrid.AutoGenerateColumns = false;
            this.viewLookupGrid.AutoRetrieve = false;
            this.viewLookupGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(237)))), ((int)(((byte)(200)))));
            this.viewLookupGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.viewLookupGrid.BiMaxRows = 1000;
            this.viewLookupGrid.BiMinRows = 100;
            this.viewLookupGrid.CaptionMGR = null;
            this.viewLookupGrid.ClassName = null;
            this.viewLookupGrid.ControlChangeDetection = true;
            this.viewLookupGrid.CustomToolbar = null;
            this.viewLookupGrid.DataMember = null;
            this.viewLookupGrid.DataSource = null;
            this.viewLookupGrid.DefaultWhereClause = null;
            this.viewLookupGrid.DevControlName = null;
            this.viewLookupGrid.DividManager = null;
            this.viewLookupGrid.DSDataMember = null;
            this.viewLookupGrid.DSDataSource = null;
            this.viewLookupGrid.EnableGridCaller = false;
            this.viewLookupGrid.EnableGridEdit = false;
            this.viewLookupGrid.EnableGridNavigator = false;
            this.viewLookupGrid.EnableLookupNavigator = true;
            this.viewLookupGrid.EnableLookupSelector = false;
            this.viewLookupGrid.EnableLookupVisitor = true;
            this.viewLookupGrid.FieldMappings = null;
            this.viewLookupGrid.FindFields = null;
            this.viewLookupGrid.FormState = 2;
            this.viewLookupGrid.Location = new System.Drawing.Point(156, 74);
            this.viewLookupGrid.LookupMethod = null;
            this.viewLookupGrid.LookupValue = null;
            this.viewLookupGrid.Name = "viewLookupGrid";
            this.viewLookupGrid.OperationFlags = 0;
            this.viewLookupGrid.OrderClause = null;
            this.viewLookupGrid.ReadOnly = true;
            this.viewLookupGrid.RecordStatus = 0;
            this.viewLookupGrid.SearchFields = null;
            this.viewLookupGrid.SecurityMGR = null;
            this.viewLookupGrid.SelectMethod = null;
            this.viewLookupGrid.SelectSPName = null;
            this.viewLookupGrid.Size = new System.Drawing.Size(800, 347);
            this.viewLookupGrid.SossView = false;
            this.viewLookupGrid.TabIndex = 4;
            this.viewLookupGrid.ValueMember = null;
            this.viewLookupGrid.ViewConfigKey = null;
            this.viewLookupGrid.ViewState = ((System.Collections.Hashtable)(resources.GetObject("viewLookupGrid.ViewState")));
            // 
            // ViewLookupProduct
            // 
            this.ClientSize = new System.Drawing.Size(859, 421);
            this.CloseTrigger = System.Windows.Forms.Keys.F5;
            this.Controls.Add(this.group);
            this.Controls.Add(this.viewLookupGrid);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormOnTop = false;
            this.Fullscreen = false;
            this.FunctionCode = "util.viewLookupProduct";
            this.Name = "ViewLookupProduct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ViewLookupProduct";
            this.group.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
