using Dapfor.Net;
namespace obmeno.ui
{
	using System.ComponentModel;
	using System.Windows.Forms;

	partial class ViewPriceQuoteListMon
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteListMon));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.contextMenuFunction = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuAddProduct = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRemoveProduct = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResetSummaryView = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowDetail = new System.Windows.Forms.ToolStripMenuItem();
			this.menu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowTrade = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowChart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowPriceDepth = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHideHeader = new System.Windows.Forms.ToolStripMenuItem();
			this.menuQuoteRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuBuy = new Dapfor.Net.Ui.ContextMenu();
			this.contextMenuBatchBuy = new Dapfor.Net.Ui.ContextMenu();
			this.contextMenuSell = new Dapfor.Net.Ui.ContextMenu();
			this.contextMenuBatchSell = new Dapfor.Net.Ui.ContextMenu();
			this.linkBtnReset = new System.Windows.Forms.LinkLabel();
			this.panelGridArea = new System.Windows.Forms.Panel();
			this.labelQuoteFetchSecond = new System.Windows.Forms.Label();
			this.txtExchange = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.uiTextBoxEmail = new lib.ui.UITextBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.Button_Add_Product = new System.Windows.Forms.ToolStripButton();
			this.Button_Remove_Product = new System.Windows.Forms.ToolStripButton();
			this.UIButton_Reset_Row = new System.Windows.Forms.ToolStripButton();
			this.btnDown = new System.Windows.Forms.ToolStripButton();
			this.btnUp = new System.Windows.Forms.ToolStripButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.grid = new Janus.Windows.GridEX.GridEX();
			this.txtStock = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.edtShowDepth = new System.Windows.Forms.NumericUpDown();
			this.contextMenuFunction.SuspendLayout();
			this.panelGridArea.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtShowDepth)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += this.timer1_Tick;
			// 
			// contextMenuFunction
			// 
			this.contextMenuFunction.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				this.menuAddProduct,
				this.menuRemoveProduct,
				this.menuResetSummaryView,
				this.menuShowDetail,
				this.menu,
				this.menuShowTrade,
				this.menuShowChart,
				this.menuShowPriceDepth,
				this.menuHideHeader,
				this.menuQuoteRequest
			});
			this.contextMenuFunction.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuFunction, "contextMenuFunction");
			// 
			// menuAddProduct
			// 
			this.menuAddProduct.Image = global::obmeno.ui.Properties.Resources.Add;
			this.menuAddProduct.Name = "menuAddProduct";
			resources.ApplyResources(this.menuAddProduct, "menuAddProduct");
			this.menuAddProduct.Click += this.menuAddProduct_Click;
			// 
			// menuRemoveProduct
			// 
			this.menuRemoveProduct.Image = global::obmeno.ui.Properties.Resources.Delete;
			this.menuRemoveProduct.Name = "menuRemoveProduct";
			resources.ApplyResources(this.menuRemoveProduct, "menuRemoveProduct");
			this.menuRemoveProduct.Click += this.menuRemoveProduct_Click;
			// 
			// menuResetSummaryView
			// 
			this.menuResetSummaryView.Image = global::obmeno.ui.Properties.Resources.Rfresh;
			this.menuResetSummaryView.Name = "menuResetSummaryView";
			resources.ApplyResources(this.menuResetSummaryView, "menuResetSummaryView");
			this.menuResetSummaryView.Click += this.menuResetSummaryView_Click;
			// 
			// menuShowDetail
			// 
			this.menuShowDetail.CheckOnClick = true;
			this.menuShowDetail.Image = global::obmeno.ui.Properties.Resources.Expand_Right_Red;
			this.menuShowDetail.Name = "menuShowDetail";
			resources.ApplyResources(this.menuShowDetail, "menuShowDetail");
			this.menuShowDetail.Click += this.menuShowDetail_Click;
			// 
			// menu
			// 
			this.menu.Name = "menu";
			resources.ApplyResources(this.menu, "menu");
			// 
			// menuShowTrade
			// 
			this.menuShowTrade.Name = "menuShowTrade";
			resources.ApplyResources(this.menuShowTrade, "menuShowTrade");
			this.menuShowTrade.Click += this.menuShowTrade_Click;
			// 
			// menuShowChart
			// 
			this.menuShowChart.Name = "menuShowChart";
			resources.ApplyResources(this.menuShowChart, "menuShowChart");
			this.menuShowChart.Click += this.menuShowChart_Click;
			// 
			// menuShowPriceDepth
			// 
			this.menuShowPriceDepth.Name = "menuShowPriceDepth";
			resources.ApplyResources(this.menuShowPriceDepth, "menuShowPriceDepth");
			this.menuShowPriceDepth.Click += this.menuShowPriceDepth_Click;
			// 
			// menuHideHeader
			// 
			this.menuHideHeader.Image = global::obmeno.ui.Properties.Resources.Hide;
			this.menuHideHeader.Name = "menuHideHeader";
			resources.ApplyResources(this.menuHideHeader, "menuHideHeader");
			this.menuHideHeader.Click += this.menuHideHeader_Click;
			// 
			// menuQuoteRequest
			// 
			this.menuQuoteRequest.Image = global::obmeno.ui.Properties.Resources.email;
			this.menuQuoteRequest.Name = "menuQuoteRequest";
			resources.ApplyResources(this.menuQuoteRequest, "menuQuoteRequest");
			this.menuQuoteRequest.Click += this.menuQuoteRequest_Click;
			// 
			// contextMenuBuy
			// 
			this.contextMenuBuy.Name = "contextMenuBuy";
			resources.ApplyResources(this.contextMenuBuy, "contextMenuBuy");
			this.contextMenuBuy.ActionPerformed += this.contextMenuBuy_ActionPerformed;
			// 
			// contextMenuBatchBuy
			// 
			this.contextMenuBatchBuy.Name = "contextMenuBatchBuy";
			resources.ApplyResources(this.contextMenuBatchBuy, "contextMenuBatchBuy");
			// 
			// contextMenuSell
			// 
			this.contextMenuSell.Name = "contextMenuSell";
			resources.ApplyResources(this.contextMenuSell, "contextMenuSell");
			this.contextMenuSell.ActionPerformed += this.contextMenuSell_ActionPerformed;
			// 
			// contextMenuBatchSell
			// 
			this.contextMenuBatchSell.Name = "contextMenuBatchSell";
			resources.ApplyResources(this.contextMenuBatchSell, "contextMenuBatchSell");
			// 
			// linkBtnReset
			// 
			resources.ApplyResources(this.linkBtnReset, "linkBtnReset");
			this.linkBtnReset.Name = "linkBtnReset";
			this.linkBtnReset.TabStop = true;
			// 
			// panelGridArea
			// 
			this.panelGridArea.Controls.Add(this.labelQuoteFetchSecond);
			this.panelGridArea.Controls.Add(this.txtExchange);
			this.panelGridArea.Controls.Add(this.uiTextBoxEmail);
			this.panelGridArea.Controls.Add(this.toolStrip1);
			resources.ApplyResources(this.panelGridArea, "panelGridArea");
			this.panelGridArea.Name = "panelGridArea";
			// 
			// labelQuoteFetchSecond
			// 
			resources.ApplyResources(this.labelQuoteFetchSecond, "labelQuoteFetchSecond");
			this.labelQuoteFetchSecond.Name = "labelQuoteFetchSecond";
			// 
			// txtExchange
			// 
			this.txtExchange.ControlType = Janus.Windows.GridEX.EditControls.ControlType.ComboBox;
			this.txtExchange.DropDownList.AllowAddNew = false;
			this.txtExchange.DropDownList.AllowDelete = false;
			this.txtExchange.DropDownList.AllowEdit = false;
			this.txtExchange.DropDownList.AlternatingColors = false;
			this.txtExchange.DropDownList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
			resources.ApplyResources(this.txtExchange, "txtExchange");
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.ValueChanged += this.txtExchange_ValueChanged;
			// 
			// uiTextBoxEmail
			// 
			resources.ApplyResources(this.uiTextBoxEmail, "uiTextBoxEmail");
			this.uiTextBoxEmail.Name = "uiTextBoxEmail";
			this.uiTextBoxEmail.ReadOnly = true;
			this.uiTextBoxEmail.TextChanged += this.uiTextBoxEmail_TextChanged;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				this.btnSearch,
				this.Button_Add_Product,
				this.Button_Remove_Product,
				this.UIButton_Reset_Row,
				this.btnDown,
				this.btnUp
			});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// btnSearch
			// 
			this.btnSearch.Image = global::obmeno.ui.Properties.Resources.search;
			resources.ApplyResources(this.btnSearch, "btnSearch");
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Click += this.btnSearch_Click;
			// 
			// Button_Add_Product
			// 
			this.Button_Add_Product.Image = global::obmeno.ui.Properties.Resources.Add;
			resources.ApplyResources(this.Button_Add_Product, "Button_Add_Product");
			this.Button_Add_Product.Name = "Button_Add_Product";
			this.Button_Add_Product.Click += this.menuAddProduct_Click;
			// 
			// Button_Remove_Product
			// 
			this.Button_Remove_Product.Image = global::obmeno.ui.Properties.Resources.Delete;
			resources.ApplyResources(this.Button_Remove_Product, "Button_Remove_Product");
			this.Button_Remove_Product.Name = "Button_Remove_Product";
			this.Button_Remove_Product.Click += this.menuRemoveProduct_Click;
			// 
			// UIButton_Reset_Row
			// 
			this.UIButton_Reset_Row.Image = global::obmeno.ui.Properties.Resources.Rfresh;
			resources.ApplyResources(this.UIButton_Reset_Row, "UIButton_Reset_Row");
			this.UIButton_Reset_Row.Name = "UIButton_Reset_Row";
			this.UIButton_Reset_Row.Click += this.menuResetSummaryView_Click;
			// 
			// btnDown
			// 
			this.btnDown.Image = global::obmeno.ui.Properties.Resources.Down;
			resources.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.Name = "btnDown";
			this.btnDown.Click += this.btnDown_Click;
			// 
			// btnUp
			// 
			this.btnUp.Image = global::obmeno.ui.Properties.Resources.Up;
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Name = "btnUp";
			this.btnUp.Click += this.btnUp_Click;
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panelGridArea);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.grid);
			this.splitContainer1.Panel2.Controls.Add(this.txtStock);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			this.splitContainer1.Panel2.Controls.Add(this.edtShowDepth);
			this.splitContainer1.TabStop = false;
			// 
			// grid
			// 
			this.grid.AllowDrop = true;
			this.grid.AutomaticSort = false;
			this.grid.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.grid.ColumnHeaderHeight = 22;
			this.grid.ColumnRowAutoSize = true;
			resources.ApplyResources(this.grid, "grid");
			this.grid.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
			this.grid.GroupByBoxVisible = false;
			this.grid.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseControlStyle;
			this.grid.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
			this.grid.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.grid.HeaderFormatStyle.VisualStyle = Janus.Windows.GridEX.HeaderVisualStyle.Office2007;
			this.grid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.grid.HorizontalScrollStep = 10;
			this.grid.Indent = 10;
			this.grid.IntegralHeight = true;
			this.grid.Name = "grid";
			this.grid.RecordNavigator = true;
			this.grid.RowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.grid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.grid.RowHeaderWidth = 65;
			this.grid.ScrollStep = 1;
			this.grid.Send2BackWhenDataChange = true;
			this.grid.TopRowTracking = true;
			this.grid.UpdateMode = Janus.Windows.GridEX.UpdateMode.Buffered;
			this.grid.VerticalScrollbarVisibility = Janus.Windows.GridEX.ScrollbarVisibility.Visible;
			this.grid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// txtStock
			// 
			resources.ApplyResources(this.txtStock, "txtStock");
			this.txtStock.ControlType = Janus.Windows.GridEX.EditControls.ControlType.ButtonCombo;
			this.txtStock.DropDownList.AllowColumnReorder = true;
			this.txtStock.DropDownList.AllowEdit = false;
			this.txtStock.DropDownList.AlternatingColors = false;
			this.txtStock.DropDownList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
			this.txtStock.DropDownList.ExpandableGroups = false;
			this.txtStock.DropDownList.GroupByBoxVisible = false;
			this.txtStock.DropDownList.IntegralHeight = true;
			this.txtStock.DropDownList.InvalidValueBehavior = Janus.Windows.GridEX.InvalidValueBehavior.DropValue;
			this.txtStock.DropDownList.MultipleSelection = true;
			this.txtStock.Name = "txtStock";
			this.txtStock.LookupValueChanging += this.txtStock_LookupValueChanging;
			this.txtStock.KeyDown += this.txtStock_KeyDown;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// edtShowDepth
			// 
			this.edtShowDepth.DecimalPlaces = 1;
			resources.ApplyResources(this.edtShowDepth, "edtShowDepth");
			this.edtShowDepth.Maximum = new decimal(new int[]{
				1,
				0,
				0,
				0
			});
			this.edtShowDepth.Minimum = new decimal(new int[]{
				1,
				0,
				0,
				65536
			});
			this.edtShowDepth.Name = "edtShowDepth";
			this.edtShowDepth.Value = new decimal(new int[]{
				1,
				0,
				0,
				0
			});
			// 
			// ViewPriceQuoteListMon
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ContextMenuStrip = this.contextMenuFunction;
			this.Controls.Add(this.splitContainer1);
			this.Name = "ViewPriceQuoteListMon";
			this.Load += this.ViewPriceQuoteList_Load;
			this.contextMenuFunction.ResumeLayout(false);
			this.panelGridArea.ResumeLayout(false);
			this.panelGridArea.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtShowDepth)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private ToolStripMenuItem menuShowTrade;
		private ToolStripMenuItem menuShowChart;
		private ToolStripMenuItem menuShowPriceDepth;
		private LinkLabel linkBtnReset;
		private System.Windows.Forms.ToolStripMenuItem menuAddProduct;
		private ToolStripMenuItem menuHideHeader;
		private ToolStripMenuItem menuQuoteRequest;
		private System.Windows.Forms.ToolStripMenuItem menuResetSummaryView;
		private System.Windows.Forms.ToolStripMenuItem menuRemoveProduct;
		private System.Windows.Forms.ToolStripMenuItem menu;
		private System.Windows.Forms.ContextMenuStrip contextMenuFunction;
		private Panel panelGridArea;
	}
}
