/*
 * Shows a grid of quotes under a one-row toolbar and decorates rows and cells as they load, update
 * and paint. InitializeComponent builds the controls and wires the grid's events to the grid_*
 * handlers. initializeUI then resets the function parameters and grid layout, and initializeUIForm
 * applies Config flags to the built controls. grid_LoadingRow sets each row's image, state,
 * editable best bid/ask cells and format strings from the Feeder data book and the market table.
 * grid_RowUpdated marks changes in bid and offer prices, and grid_PaintCell draws the history and
 * order columns through DrawHistory and DrawOrders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Dapfor.Net.Streaming;

using lib.ui;
using lib.ui.form;
using lib.ui.@event;
using lib.ui.type.grid;
using lib.client;
using lib.common;
using lib.common.function;
using lib.common.util;
using lib.common.data;
using lib.events;
using lib.type;
using lib.type.param;
using obmeno.common;
using lib.ui.type;

namespace obmeno.ui
{
	public partial class ViewQuoteReply : lib.ui.form.UIFunctionFormView
	{
		public class SelectedProductInfo
		{
			public String SelectedRowKey;
			public String SelectedRowProduct;			
			public DataRow SelectedRow;
		}	
		
		public ViewQuoteReply()
		{	
		}		

		/// <summary>
		/// Starts the lock-column search under "user_setting." plus m_bizpart; initializeUI calls
		/// it last, after the grid has been initialized.
		/// </summary>
		private void init()
		{
			lockColSearch.search("user_setting."+m_bizpart);
		}


		public event  System.Windows.Forms.MouseEventHandler RowClick;
		 

		/// <summary>
		/// The component container is disposed only when disposing is true, but the base class is
		/// called in both cases so its own cleanup always runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}				
			}	
			base.Dispose( disposing );
		}

		/// <summary>
		/// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the grid and
		/// toolbar settings apply as one batch. The grid is added before the toolbar, so the
		/// Top-docked toolbar is laid out first and the Fill-docked grid takes the remaining area.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewQuoteReply));
			this.gridQuoteReply = new obmeno.ui.StylishRowSample();
			this.tbQuoteReplyCommand = new lib.ui.control.UIToolBar();
			this.tbRemove = new lib.ui.control.UIToolBarButton();
			this.tbFlat1 = new lib.ui.control.UIToolBarButton();
			this.tbAdd = new lib.ui.control.UIToolBarButton();
			this.sep1 = new lib.ui.control.UIToolBarButton();
			this.tbSelectAll = new lib.ui.control.UIToolBarButton();
			this.tbHide = new lib.ui.control.UIToolBarButton();
			this.tbColSet = new lib.ui.control.UIToolBarButton();
			this.sep2 = new lib.ui.control.UIToolBarButton();
			this.tbStyleSetting = new lib.ui.control.UIToolBarButton();
			this.tbCellFormat = new lib.ui.control.UIToolBarButton();
			this.tbUp = new lib.ui.control.UIToolBarButton();
			this.tbDown = new lib.ui.control.UIToolBarButton();
			this.tbMarketDepth = new lib.ui.control.UIToolBarButton();
			this.tbChart = new lib.ui.control.UIToolBarButton();
			this.tbTradeInfo = new lib.ui.control.UIToolBarButton();
			this.tbClear = new lib.ui.control.UIToolBarButton();
			this.sep3 = new lib.ui.control.UIToolBarButton();
			this.tbStock = new lib.ui.control.UIToolBarButton();
			this.tbProduct = new lib.ui.control.UIToolBarButton();
			this.txtQuoteReplyColor = new lib.ui.control.UIToolBarTextBox();
			this.txtSearch = new lib.ui.control.UIToolBarTextBox();
			this.sep4 = new lib.ui.control.UIToolBarButton();
			this.cbQuoteReplyExpand = new lib.ui.control.UIToolBarCheckBox();
			this.toolBarLabel1 = new lib.ui.control.UIToolBarLabel();
			this.toolBarLabel2 = new lib.ui.control.UIToolBarLabel();
			this.toolBarLabel3 = new lib.ui.control.UIToolBarLabel();
			this.toolBarLabel4 = new lib.ui.control.UIToolBarLabel();
			this.sep5 = new lib.ui.control.UIToolBarButton();
			((System.ComponentModel.ISupportInitialize)(this.gridQuoteReply)).BeginInit();
			this.SuspendLayout();
			// 
			// gridQuoteReply
			// 
			this.gridQuoteReply.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridQuoteReply.AllowDrop = true;
			this.gridQuoteReply.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.gridQuoteReply.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridQuoteReply.FontFeeder = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederAsk = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederAskLabel = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederBid = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederBidLabel = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederErrorMsg = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederLastChange = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederLastChangePercent = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederLastQuote = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederLocalUpper = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederMarket = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederProduct = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederQuoteDate = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederQuoteTime = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.FontFeederSource = new System.Drawing.Font("굴림", 8F);
			this.gridQuoteReply.LayoutString = resources.GetString("gridQuoteReply.LayoutString");
			this.gridQuoteReply.Location = new System.Drawing.Point(0, 28);
			this.gridQuoteReply.Name = "gridQuoteReply";
			this.gridQuoteReply.Size = new System.Drawing.Size(976, 602);
			this.gridQuoteReply.TabIndex = 0;
			this.gridQuoteReply.BeforeDeletingRecords += new System.ComponentModel.CancelEventHandler(this.grid_BeforeDeletingRecords);
			this.gridQuoteReply.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.grid_ColumnMoved);
			this.gridQuoteReply.DraggingColumnSet += new Janus.Windows.GridEX.ColumnSetActionCancelEventHandler(this.grid_DraggingColumnSet);
			this.gridQuoteReply.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
			this.gridQuoteReply.FontChanged += new System.EventHandler(this.grid_FontChanged);
			this.gridQuoteReply.RecordsDeleted += new System.EventHandler(this.grid_RecordsDeleted);
			this.gridQuoteReply.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grid_LoadingRow);
			this.gridQuoteReply.RowUpdated += new Dapfor.Net.Ui.GridRowUpdateEventHandler(this.grid_RowUpdated);
			this.gridQuoteReply.PaintGroupRow += new Dapfor.Net.Ui.PaintGroupRowEventHandler(this.grid_PaintGroupRow);
			this.gridQuoteReply.PaintCell += new Dapfor.Net.Ui.PaintCellEventHandler(this.grid_PaintCell);
			this.gridQuoteReply.GroupingChanged += new Dapfor.Net.Ui.GridHeaderEventHandler(this.grid_GroupingChanged);
			this.gridQuoteReply.RowRemoved += new Dapfor.Net.Ui.GridRowEventHandler(this.grid_RowRemoved);
			this.gridQuoteReply.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_DragDrop);
			this.gridQuoteReply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
			// 
			// tbQuoteReplyCommand
			// 
			this.tbQuoteReplyCommand.Animated = false;
			this.tbQuoteReplyCommand.Buttons.AddRange(new lib.ui.control.UIToolBarButton[] {
			this.tbRemove,
			this.tbFlat1,
			this.tbAdd,
			this.sep1,
			this.tbColSet,
			this.tbCellFormat,
			this.sep2,
			this.tbStyleSetting,
			this.tbSelectAll,
			this.tbHide,
			this.tbUp,
			this.tbDown,
			this.tbMarketDepth,
			this.tbChart,
			this.tbTradeInfo,
			this.tbClear,
			this.sep5,
			this.tbStock,
			this.tbProduct,
			this.txtQuoteReplyColor,
			this.toolBarLabel1,
			this.toolBarLabel2,
			this.txtSearch,
			this.sep3,
			this.cbQuoteReplyExpand});
			this.tbQuoteReplyCommand.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbQuoteReplyCommand.ImageContainer = null;
			this.tbQuoteReplyCommand.ImageFourthRow = null;
			this.tbQuoteReplyCommand.ImageSecondRow = null;
			this.tbQuoteReplyCommand.ImageThirdRow = null;
			this.tbQuoteReplyCommand.Location = new System.Drawing.Point(0, 0);
			this.tbQuoteReplyCommand.Name = "tbQuoteReplyCommand";
			this.tbQuoteReplyCommand.RowsCount = lib.schema.enu.ToolbarRowCount.One;
			this.tbQuoteReplyCommand.SecondRowHeaderWidth = 35;
			this.tbQuoteReplyCommand.Size = new System.Drawing.Size(976, 28);
			this.tbQuoteReplyCommand.ThirdRowHeaderWidth = 35;
			// 
			// tbRemove
			// 
			this.tbRemove.ImageIndex = 0;
			this.tbRemove.PrimaryRow = 0;
			this.tbRemove.Text = "삭제";
			this.tbRemove.ToolTipText = "삭제";
			// 
			// tbFlat1
			// 
			this.tbFlat1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbAdd
			// 
			this.tbAdd.VisibleList = 250;
			// 
			// tbSelectAll
			// 
			this.tbSelectAll.ImageIndex = 3;
			this.tbSelectAll.Text = "전체선택";
			this.tbSelectAll.ToolTipText = "전체선택";
			this.tbSelectAll.VisibleList = 0;
			// 
			// tbHide
			// 
			this.tbHide.DropDownMenu = null;
			this.tbHide.ImageIndex = 4;
			this.tbHide.Text = "숨기기";
			this.tbHide.ToolTipText = "숨기기";
			this.tbHide.VisibleList = 0;
			// 
			// tbStyleSetting
			// 
			this.tbStyleSetting.ImageIndex = 13;
			this.tbStyleSetting.Pushed = false;
			this.tbStyleSetting.Text = "화면설정";
			this.tbStyleSetting.ToolTipText = "화면설정";
			this.tbStyleSetting.VisibleList = 0;
			// 
			// tbCellFormat
			// 
			this.tbCellFormat.ImageIndex = 14;
			this.tbCellFormat.Pushed = false;
			this.tbCellFormat.Text = "셀포맷";
			this.tbCellFormat.ToolTipText = "셀포맷";
			this.tbCellFormat.VisibleList = 0;
			// 
			// tbUp
			// 
			this.tbUp.ImageIndex = 1;
			this.tbUp.Text = "위로";
			this.tbUp.ToolTipText = "위로";
			// 
			// tbDown
			// 
			this.tbDown.ImageIndex = 2;
			this.tbDown.Text = "밑으로";
			this.tbDown.ToolTipText = "밑으로";
			// 
			// tbMarketDepth
			// 
			this.tbMarketDepth.ImageIndex = 28;
			this.tbMarketDepth.Pushed = false;
			this.tbMarketDepth.Text = "호가";
			this.tbMarketDepth.ToolTipText = "호가";
			// 
			// tbChart
			// 
			this.tbChart.ImageIndex = 29;
			this.tbChart.Pushed = false;
			this.tbChart.Text = "차트";
			this.tbChart.ToolTipText = "차트";
			// 
			// tbTradeInfo
			// 
			this.tbTradeInfo.ImageIndex = 30;
			this.tbTradeInfo.Pushed = false;
			this.tbTradeInfo.Text = "거래내역";
			this.tbTradeInfo.ToolTipText = "거래내역";
			// 
			// tbClear
			// 
			this.tbClear.ImageIndex = 27;
			this.tbClear.VisibleList = 0;
			// 
			// tbStock
			// 
			this.tbStock.ImageIndex = 236;
			this.tbStock.Pushed = true;
			this.tbStock.Text = "주식";
			this.tbStock.ToolTipText = "주식";
			// 
			// tbProduct
			// 
			this.tbProduct.ImageIndex = 216;
			this.tbProduct.Pushed = true;
			this.tbProduct.Text = "상품";
			this.tbProduct.ToolTipText = "상품";
			// 
			// txtQuoteReplyColor
			// 
			resources.ApplyResources(this.txtQuoteReplyColor, "txtQuoteReplyColor");
			this.txtQuoteReplyColor.ButtonStyle = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.txtQuoteReplyColor.Name = "txtQuoteReplyColor";
			this.txtQuoteReplyColor.PrimaryRow = 0;
			this.txtQuoteReplyColor.ReadOnly = true;
			// 
			// txtSearch
			// 
			resources.ApplyResources(this.txtSearch, "txtSearch");
			this.txtSearch.ButtonStyle = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.PrimaryRow = 0;
			this.txtSearch.SecondRowButton = this.tbFlat1;
			this.txtSearch.SecondRowButtonWidth = 10;
			this.txtSearch.ThirdRowButton = this.tbFlat1;
			this.txtSearch.ThirdRowButtonWidth = 10;
			// 
			// cbQuoteReplyExpand
			// 
			resources.ApplyResources(this.cbQuoteReplyExpand, "cbQuoteReplyExpand");
			this.cbQuoteReplyExpand.CheckDX = 0;
			this.cbQuoteReplyExpand.CheckDY = 0;
			this.cbQuoteReplyExpand.Checked = true;
			this.cbQuoteReplyExpand.Name = "cbQuoteReplyExpand";
			this.cbQuoteReplyExpand.Width = 43;
			// 
			// toolBarLabel1
			// 
			resources.ApplyResources(this.toolBarLabel1, "toolBarLabel1");
			this.toolBarLabel1.Name = "toolBarLabel1";
			this.toolBarLabel1.PrimaryRow = 0;
			// 
			// toolBarLabel2
			// 
			resources.ApplyResources(this.toolBarLabel2, "toolBarLabel2");
			this.toolBarLabel2.Name = "toolBarLabel2";
			this.toolBarLabel2.PrimaryRow = 0;
			this.toolBarLabel2.SecondRowButton = this.tbFlat1;
			this.toolBarLabel2.SecondRowButtonWidth = 10;
			this.toolBarLabel2.ThirdRowButton = this.tbFlat1;
			this.toolBarLabel2.ThirdRowButtonWidth = 10;
			// 
			// toolBarLabel3
			// 
			resources.ApplyResources(this.toolBarLabel3, "toolBarLabel3");
			this.toolBarLabel3.Name = "toolBarLabel3";
			this.toolBarLabel3.PrimaryRow = 0;
			// 
			// toolBarLabel4
			// 
			resources.ApplyResources(this.toolBarLabel4, "toolBarLabel4");
			this.toolBarLabel4.Name = "toolBarLabel4";
			this.toolBarLabel4.PrimaryRow = 0;
			// 
			// sep5
			// 
			this.sep5.ImageIndex = 17;
			resources.ApplyResources(this.sep5, "sep5");
			// 
			// ViewQuoteReply
			// 
			this.ApplyAdjustSize = false;
			this.Controls.Add(this.gridQuoteReply);
			this.Controls.Add(this.tbQuoteReplyCommand);
			this.Name = "ViewQuoteReply";
			((System.ComponentModel.ISupportInitialize)(this.gridQuoteReply)).EndInit();
			this.ResumeLayout(false);

		}


		private void debugOut(object a_msg, params object[] a_param)
		{
			Debugger.log(GetType().Name + ".\t" + a_msg, a_param);
		}

		private void grid_BeforeDeletingRecords(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		private void initColumnSet()
		{

		}

		/// <summary>
		/// Base setup runs first. The parameters are then reset to "Quote_Reply" and the grid is
		/// set to the "Market_Depth_Summary" layout. The expand check box shows only when the base
		/// form reports that option as available.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();

			funcParameters.reset("Quote_Reply");
            gridQuoteReply.initialize("Market_Depth_Summary");
			cbQuoteReplyExpand.Visible = UIFunctionFormView.isQuoteReplyExpandAvailable();

			init();
		}


		/// <summary>
		/// Copies the Config expand and check-column flags onto the grid. When
		/// IsLocalUpperCircuitVisible is false, it hides the two verb entries named in the block.
		/// </summary>
		public override void initializeUIForm()
		{
			cbQuoteReplyExpand.Checked = Config.getInstance().IsQuoteReplyExpand;
			gridQuoteReply.setCheckColumn(Config.getInstance().IsQuoteReplyCheckEnable);

			if (Config.getInstance().IsLocalUpperCircuitVisible == false)
			{
				VerbTable verb_table = gridQuoteReply.getVerb();

				verb_table["상한가"].setInvisible();
				verb_table["하한가"].setInvisible();
			}

			if (Config.getInstance().IsLocalUpperCircuitVisible == false)
			{
				VerbTable verb_table = gridQuoteReply.getVerb();

				verb_table["상한가"].setInvisible();
				verb_table["하한가"].setInvisible();
			}
		}

		/// <summary>
		/// The buy and sell handlers differ only in the value passed as a_price: 0 here and 1 in
		/// the sell handler.
		/// </summary>
		private void contextMenuBuy_ActionPerformed(Object sender, StateEventArgs e)
		{
			openOrderInput(0);			
		}

		private void contextMenuSell_ActionPerformed(Object sender, StateEventArgs e)
		{
			openOrderInput(1);			
		}

		private void openOrderInput(decimal a_price)
		{

		}
 
		public void showContextMenu(String a_bs, obmeno.common.DapforBusinessData.Feeder a_feeder, int a_x, int a_y)
		{
		}

		protected void addProduct(String a_id)
		{
		}

		private void menuResetSummaryView_Click(object sender, System.EventArgs e)
		{
			resetToSummaryView();
		}

		private void recalcColumnSetRowCount()
		{

		}



		protected void resetToSummaryView()
		{		
		}

		protected void resetToMarketDepthView()
		{		
		}


		private void menuResetMarketDepthView_Click(object sender, System.EventArgs e)
		{
			resetToMarketDepthView();
		}

		private void menuShowDetail_Click(object sender, System.EventArgs e)
		{				
		}

		/// <summary>
		/// Returns null, so callers must check the result before indexing it.
		/// </summary>
		public DataRow[] getRegisteredProducts()
		{
			return null;			
		}
	
		private void grid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
		}

		private void menuShowChart_Click(object sender, System.EventArgs e)
		{

		}

		private void menuShowTrade_Click(object sender, System.EventArgs e)
		{

		}

		private void menuShowPriceDepth_Click(object sender, System.EventArgs e)
		{

		}

		private void setHeaderVisible(bool a_visible)
		{
		}

		private void menuHideHeader_Click(object sender, System.EventArgs e)
		{

		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			searchProduct();
		}

		private void menuAddProduct_Click(object sender, System.EventArgs e)
		{
			searchProduct();
		}

		private void searchProduct()
		{
		}

		private void menuRemoveProduct_Click(object sender, System.EventArgs e)
		{
		}

		private void menuQuoteRequest_Click(object sender, System.EventArgs e)
		{

		}
        
		 
		 
		private void grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void grid_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void checkGridAutoSort()
		{

		}


		private void swapDataRow(int l_idx1,int l_idx2)
		{
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{

		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{

		}


		private void grid_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
		{
		}

		private void grid_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
		}

		private void grid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}


		private void grid_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e)
		{
		}

		private void grid_FontChanged(object sender, System.EventArgs e)
		{			
		}

		private void grid_RecordsDeleted(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs for each row as the grid loads it. It reads bs from the bound row, then asks the
		/// Feeder data book for the row's child index and product row.
		/// </summary>
		private void grid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			DataRowView row = (DataRowView)e.Row.DataRow;
			obmeno.common.DapforBusinessData.Feeder feeder = (obmeno.common.DapforBusinessData.Feeder)BizService.getInstance().getDataBook("Feeder");
			// The row counts as the "131" case when the bs text equals "131". That case
			// gets image 103 and CellState.Down; every other row gets 101 and CellState.Up.
			gridQuoteReply.SetCWRecordProperty("image_index",((row["bs"].ToString()=="131")?103:101));
			gridQuoteReply.SetCWRecordProperty("state", (row["bs"].ToString()=="131")?(int)lib.schema.enu.CellState.Down:(int)lib.schema.enu.CellState.Up);

			// The plain "decimal" prefix stays unless a positive market decimal code replaces it
			// below. For example, a bid_dcm_cd of "2" gives "decimal2".
			string l_decimal_column_name = "decimal";
			// A negative child index takes the else branch, which locks all four best bid and ask
			// cells.
			int l_child_idx = feeder.findChildIdx(row);
			DataRow product_data = feeder.findProduct(row);
			if (l_child_idx >= 0)
			{
                string l_market_code = product_data["market_code"].ToString();
                DataRow market = BaseData.getInstance().getMarket(l_market_code);
                if (market != null)
                {
                    // Child index 0 reads the bid decimal code and any other index reads the offer
                    // code. int.Parse throws on empty or non-numeric text.
                    int l_child_decimal_idx = (l_child_idx == 0? int.Parse(market["bid_dcm_cd"].ToString()) : int.Parse(market["offer_dcm_cd"].ToString()));
				
                    if (l_child_decimal_idx > 0)
                        l_decimal_column_name = "decimal" + l_child_decimal_idx;

                    // Only the side matching the child index becomes editable, and the other side
                    // keeps its current Editable value. When the market lookup returns null,
                    // editability and the prefix are left unchanged.
                    e.Row.Cells[l_child_idx == 0 ? "BestBid" : "BestAsk"].Editable = true;
                    e.Row.Cells[l_child_idx == 0 ? "BestBidSize" : "BestAskSize"].Editable = true;
                }
			}
			else
			{
				e.Row.Cells["BestBid"].Editable = false;
				e.Row.Cells["BestBidSize"].Editable = false;
				e.Row.Cells["BestAsk"].Editable = false;
				e.Row.Cells["BestAskSize"].Editable = false;
			}


            // Products with type code "137" get fixed format strings chosen by dcm_code and return
            // early. The decimal prefix built above is never used for them.
            if (product_data != null)
            {
                string l_product_type_code = product_data["product_type_code"].ToString();
                if (l_product_type_code == "137")
                {
                    e.Row.Cells["phase_name"].AlignHeader = Janus.Windows.GridEX.TextAlignment.Center;

                    // A DBNull dcm_code counts as "33". A code that matches no case leaves all
                    // four format strings as they were.
                    string l_dcm = product_data["dcm_code"] == DBNull.Value ? "33" : product_data["dcm_code"].ToString();

                    switch (l_dcm)
                    {
                        case "33":
                            e.Row.Cells["bid_price"].FormatString = "2";
                            e.Row.Cells["bid_size"].FormatString = "Ft0";
                            e.Row.Cells["offer_price"].FormatString = "2";
                            e.Row.Cells["offer_size"].FormatString = "Ft0";
                            break;

                        case "39":
                            e.Row.Cells["bid_price"].FormatString = "3";
                            e.Row.Cells["bid_size"].FormatString = "Ft0";
                            e.Row.Cells["offer_price"].FormatString = "3";
                            e.Row.Cells["offer_size"].FormatString = "Ft0";
                            break;
                        case "311":
                            e.Row.Cells["bid_price"].FormatString = "64";
                            e.Row.Cells["bid_size"].FormatString = "Ft0";
                            e.Row.Cells["offer_price"].FormatString = "64";
                            e.Row.Cells["offer_size"].FormatString = "Ft0";
                            break;

                        case "313":
                            e.Row.Cells["bid_price"].FormatString = "128";
                            e.Row.Cells["bid_size"].FormatString = "Ft0";
                            e.Row.Cells["offer_price"].FormatString = "128";
                            e.Row.Cells["offer_size"].FormatString = "Ft0";
                            break;
                    }

                    return;
                }
            }
            // All other rows, including those with no product row, build formats by suffixing the
            // prefix. With "decimal2", prices get "decimal20" and sizes get "decimal22"; with no
            // market match they get "decimal0" and "decimal2".
            e.Row.Cells["phase_name"].AlignHeader = Janus.Windows.GridEX.TextAlignment.Near;
            e.Row.Cells["bid_price"].FormatString = l_decimal_column_name + "0";
            e.Row.Cells["bid_size"].FormatString = l_decimal_column_name + "2";
            e.Row.Cells["offer_price"].FormatString = l_decimal_column_name + "0";
            e.Row.Cells["offer_size"].FormatString = l_decimal_column_name + "2";
        }

		/// <summary>
		/// Writes a_col as text into its "_display" cell, and does nothing if either prev_price or
		/// a_col is DBNull. The pattern is "#0." plus "#" left-padded with zeros to a_decimal_denom
		/// characters. For example, 3 gives "#0.00#", so 12.5 shows as "12.50", while 0 or 1 gives
		/// "#0.#".
		/// </summary>
		private void formatPrice(RowLoadEventArgs e, string a_col, int a_decimal_denom)
		{
			object l_prev_price = e.Row.Cells["prev_price"].Value;
			if (l_prev_price == DBNull.Value)
				return;

			object l_price = e.Row.Cells[a_col].Value;
			if (l_price == DBNull.Value)
				return;

			e.Row.Cells[a_col + "_display"].Value = Convert.ToDecimal(l_price).ToString("#0." + "#".PadLeft(a_decimal_denom, '0'));
		}

		/// <summary>
		/// Only bid_price and offer_price updates are handled; any other updated column falls
		/// through the switch.
		/// </summary>
		private void grid_RowUpdated(object sender, Dapfor.Net.Ui.GridRowUpdateEventArgs e)
		{
			switch (e.UpdatedColumn)
			{
				case "bid_price":
					// These unboxing casts need value and previous_value stored as boxed decimals
					// and the rate as a boxed int; any other boxed type throws
					// InvalidCastException.
					decimal bprice = (decimal)gridQuoteReply.GetCWCellProperty("bid_price", e.RowKey, "value");
					decimal bprev_price = (decimal)gridQuoteReply.GetCWCellProperty("bid_price", e.RowKey, "previous_value");
					// A rise sets image 103 and a fall sets image 101; an unchanged price keeps
					// its current image.
					if (bprice > bprev_price)
						gridQuoteReply.SetCWCellProperty("bid_price", e.RowKey, "image_index", 103);
					else if (bprice < bprev_price)
						gridQuoteReply.SetCWCellProperty("bid_price", e.RowKey, "image_index", 101);

					int brate = (int)gridQuoteReply.GetCWCellProperty("bid_rate", e.RowKey, "value");
					// The sign of bid_rate picks one colour for both bid_price and bid_rate:
					// 0xFF0000 above zero, 0x0000FF below zero, and 0x000000 at zero.
					if (brate > 0)
					{
						gridQuoteReply.SetCWCellProperty("bid_price", e.RowKey, "foreground_color", 0xFF0000);
						gridQuoteReply.SetCWCellProperty("bid_rate", e.RowKey, "foreground_color", 0xFF0000);
					}
					else if (brate < 0)
					{
						gridQuoteReply.SetCWCellProperty("bid_price", e.RowKey, "foreground_color", 0x0000FF);
						gridQuoteReply.SetCWCellProperty("bid_rate", e.RowKey, "foreground_color", 0x0000FF);
					}
					else
					{
						gridQuoteReply.SetCWCellProperty("bid_price", e.RowKey, "foreground_color", 0x000000);
						gridQuoteReply.SetCWCellProperty("bid_rate", e.RowKey, "foreground_color", 0x000000);
					}

					break;

				case "offer_price":
					decimal oprice = (decimal)gridQuoteReply.GetCWCellProperty("offer_price", e.RowKey, "value");
					decimal oprev_price = (decimal)gridQuoteReply.GetCWCellProperty("offer_price", e.RowKey, "previous_value");
					if (oprice > oprev_price)
						gridQuoteReply.SetCWCellProperty("offer_price", e.RowKey, "image_index", 103);
					else if (oprice < oprev_price)
						gridQuoteReply.SetCWCellProperty("offer_price", e.RowKey, "image_index", 101);

					int orate = (int)gridQuoteReply.GetCWCellProperty("offer_rate", e.RowKey, "value");
					if (orate > 0)
					{
						gridQuoteReply.SetCWCellProperty("offer_price", e.RowKey, "foreground_color", 0xFF0000);
						gridQuoteReply.SetCWCellProperty("offer_rate", e.RowKey, "foreground_color", 0xFF0000);
					}
					else if (orate < 0)
					{
						gridQuoteReply.SetCWCellProperty("offer_price", e.RowKey, "foreground_color", 0x0000FF);
						gridQuoteReply.SetCWCellProperty("offer_rate", e.RowKey, "foreground_color", 0x0000FF);
					}
					else
					{
						gridQuoteReply.SetCWCellProperty("offer_price", e.RowKey, "foreground_color", 0x000000);
						gridQuoteReply.SetCWCellProperty("offer_rate", e.RowKey, "foreground_color", 0x000000);
					}

					break;
			}
		}

		/// <summary>
		/// Only history_chart and orders are painted here. The history cell value must be an
		/// IList&lt;double&gt; or the cast throws.
		/// </summary>
		private void grid_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
			switch (e.ColumnName)
			{
				case "history_chart":
					DrawHistory((IList<double>)e.Value, e.Bounds, e.Graphics);
					break;

				case "orders":
					int bidQty = 0;
					int askQty = 0;
					string l_bid = GridEXExporter.StripHTML(e.Record["bid_size_display"].ToString());
					string l_ask = GridEXExporter.StripHTML(e.Record["offer_size_display"].ToString());
					// The empty test runs on the untrimmed text, so only an exactly empty string
					// becomes 0. Otherwise the text is trimmed and its commas removed, so " 1,200
					// " becomes 1200, and non-numeric text makes Convert.ToInt32 throw.
					bidQty = string.Equals(l_bid, string.Empty) ? 0 : Convert.ToInt32(l_bid.Trim().Replace(",", ""));
					askQty = string.Equals(l_ask, string.Empty) ? 0 : Convert.ToInt32(l_ask.Trim().Replace(",", ""));

					DrawOrders(bidQty, askQty, e.Bounds, e.Graphics);
					break;
			}
		}

		private void grid_PaintGroupRow(object sender, Dapfor.Net.Ui.PaintGroupRowEventArgs e)
		{
		}

		/// <summary>
		/// Draws dotted vertical guides, then one filled band for each pair of adjacent values,
		/// stacked down the cell. A band is red when the newer value is non-negative and blue
		/// otherwise. Only the guides are drawn when list[0] is zero.
		/// </summary>
		private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
		{
			using (Pen pen = new Pen(Color.FromArgb(128, 224, 224, 229)))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

				// vertical line pattern
				int x = Math.Max(1, bounds.Width / 5);

				for (int i = bounds.X; i < bounds.Right; i += x)
				{
					graphics.DrawLine(pen, i, bounds.Y, i, bounds.Bottom);
				}
			}

			// history
			double denominator = Math.Abs(list[0]);
			if (denominator == 0)
				return;

			// maximum value
			double max_value = list[0];
			// The loop also visits list[0], so max_value always ends as the largest absolute
			// value, even when list[0] is negative.
			foreach (double value in list)
			{
				double abs = Math.Abs(value);
				if (max_value < abs)
					max_value = abs;
			}
			// * 2 => next limit space
			double normalized_length = max_value * 2;
			// 20% of maximum value is to be filled for graph
			double length = normalized_length / 100.0f * 20;
			// set simple chart boundaries
			double ratio = bounds.Width / length;
			// center
			double center = bounds.X + bounds.Width / 2.0f;

			// draw chart
			for (int i = 1, j = i - 1; i < list.Count; i++, j++)
			{
				int a = 0, b = 0, c = 0, d = 0;

				// from ~ to
				Point[] point = new Point[4];

				// Length is 0.4 times max_value, so for a 100 px cell with a largest magnitude of
				// 5 the ratio is 50. A value of 1 then lands 50 px right of center and -1 lands 50
				// px left; both branches amount to center plus a.
				a = (int)(list[i] * ratio);
				if (0 < a)
					b = (int)(center + a);
				else
					b = (int)(center - Math.Abs(a));

				c = (int)(list[j] * ratio);
				if (0 < c)
					d = (int)(center + c);
				else
					d = (int)(center - Math.Abs(c));

				point[0].X = point[2].X = b;
				// Band i runs from Y + Height/(Count - i + 1) to Y + Height/(Count - i), using
				// integer division. With Count 4 and Height 40 the bands are 10-13, 13-20 and
				// 20-40, so the last band always reaches the bottom.
				point[0].Y = point[1].Y = bounds.Y + bounds.Height / (list.Count - (i - 1));

				point[1].X = point[3].X = d;
				point[2].Y = point[3].Y = bounds.Y + bounds.Height / (list.Count - i);

				if (list[i] >= 0)
				{
					using (Brush brush = new SolidBrush(Color.Red))
					{
						graphics.DrawPolygon(Pens.White, point);
						graphics.FillPolygon(brush, point);
					}
				}
				else
				{
					using (Brush brush = new SolidBrush(Color.Blue))
					{
						graphics.DrawPolygon(Pens.White, point);
						graphics.FillPolygon(brush, point);
					}
				}
			}
		}

		/// <summary>
		/// Draws red bid and blue ask bars that meet at the cell's center, each sized by its share
		/// of bid plus ask. A 100% share covers 80% of the half-width, and nothing is drawn when
		/// both are zero.
		/// </summary>
		private static void DrawOrders(long bid, long ask, Rectangle bounds, Graphics graphics)
		{
			long total = bid + ask;
			if (total == 0)
				return;
			decimal left = bid / (decimal)total * 100;
			decimal right = ask / (decimal)total * 100;

			decimal width = decimal.Divide(bounds.Width, 2 * 100);

			// Take bid 300, ask 100 and a 200 px cell: left is 75, right is 25, and width is 1.
			// The red bar then starts at X+41 and is 59 px wide, and the blue bar starts at X+100
			// and is 19 px wide. Both bars sit 2 px below the top and are 5 px shorter than the
			// cell.
			Rectangle leftRectangle = new Rectangle(1 + (int)(bounds.X + (bounds.Width / 2) - ((left * 0.8m) * width)), 2 + bounds.Y, ((int)(left * 0.8m * width + 0.5m)) - 1, bounds.Height - 5);

			graphics.FillRectangle(Brushes.Red, leftRectangle);

			Rectangle rightRectangle = new Rectangle((int)(bounds.X + (bounds.Width / 2) + 0.5m), 2 + bounds.Y, ((int)(right * 0.8m * width + 0.5m)) - 1, bounds.Height - 5);

			graphics.FillRectangle(Brushes.Blue, rightRectangle);
		}

		private void grid_GroupingChanged(object sender, Dapfor.Net.Ui.GridHeaderEventArgs e)
		{

		}

		private void grid_RowRemoved(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
		{
		}

		private void uiTextBoxEmail_TextChanged(object sender, System.EventArgs e)
		{
		}

	}
}
