/*
 * Sets up a price quote list control with a search panel holding an order type box, an exchange
 * box, a quantity box, a product lookup, up and down buttons, and buttons to search and to add a
 * separator. The constructor fills the order type box. The designer method builds the panel and
 * wires its click, value change and load handlers to methods of this class. Prices are turned into
 * text by formatPrice and formatSignAndNumber. Both pick decimal or traditional output from the
 * inherited showDecimal flag and the row's decimal denominator. grid_RowClick forwards its
 * arguments through the RowClick event, and setResgisterProductLimit sets both the cap and the
 * count of registered products.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

using Janus.Windows.GridEX;
using lib.client;
using lib.util;
using lib.constant;
using lib.ui;
using lib.ui.events;
using lib.common;
using lib.dialog;
using lib.events;

using Dapfor.Net.Ui;
using Dapfor.Net.Client;

using obmeno.common;
using obmeno.pricefeed;
using obmeno.pricefeed.solace;

using CommonUtil;

namespace obmeno.ui
{
    /// <summary>
    /// The class is not partial and declares none of the controls, showDecimal, numRegisteredStocks
    /// or the formatDecimal and formatTraditionalPrice helpers it uses. All of them must therefore
    /// come from ViewPriceQuoteListBase, and renaming them there breaks this class.
    /// </summary>
    public class ViewPriceQuoteList3 : ViewPriceQuoteListBase
	{
        #region SelectedProductInfo
        /// <summary>
        /// Holds no state and offers only a parameterless constructor.
        /// </summary>
        public class SelectedProductInfo
        {
            public SelectedProductInfo() { }
        }
        #endregion

        /// <summary>
        /// These strings are shared by all instances of the list because they are static.
        /// </summary>
        private static string zeroString = "0";
        private static string zeroPrecentString = "0 %";

        /// <summary>
        /// Raised by grid_RowClick with the sender and mouse arguments it received.
        /// </summary>
        public event MouseEventHandler RowClick;

        public event EventHandler AddingProduct;

        public ViewPriceQuoteList3()
		{
            // The order type items are added in the constructor, so every instance gets them
            // exactly once.
            init();
        }

        /// <summary>
        /// Each item pairs a label from LangMap, with a Chinese text as the fallback, and an
        /// integer value. The items are appended, not replaced, so a second call would leave the
        /// box with six entries and repeated values.
        /// </summary>
        private void init() 
        {
            // The item values 0, 1 and 2 follow the order new, change, delete; code that reads the
            // selected value relies on this order.
            this.cbxOrderType.Items.Add(new ComboBoxItem(LangMap.getLabel("LB_ORDER_TYPE_NEW", "新單"), 0));
            this.cbxOrderType.Items.Add(new ComboBoxItem(LangMap.getLabel("LB_ORDER_TYPE_CHANGE", "改單"), 1));
            this.cbxOrderType.Items.Add(new ComboBoxItem(LangMap.getLabel("LB_ORDER_TYPE_DELETE", "刪單"), 2));
        }

        /// <summary>
        /// Adds no cleanup of its own; all disposal, including the inherited controls, is left to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the search panel's controls, sets their layout and wires btnUp_Click,
        /// btnDown_Click, btnSearch_Click, btnAddSeparator_Click, txtStock_LookupValueChanging,
        /// txtExchange_ValueChanged and the Load handler. The panel starts hidden and the search
        /// button starts disabled, so something else must show or enable them. Layout is suspended
        /// around the whole setup and resumed for the panel before the control itself. The four
        /// ints for txtQty.Scale are the System.Decimal bit layout: a value of 1 with a scale of 1,
        /// that is 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtStock = new Dapfor.Net.Ui.DnLookupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.cbxOrderType = new System.Windows.Forms.ComboBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtExchange = new System.Windows.Forms.ComboBox();
            this.txtQty = new Dapfor.Net.Ui.DnUpDown();
            this.btnAddSeparator = new System.Windows.Forms.Button();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Location = new System.Drawing.Point(223, 111);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(16, 18);
            this.btnUp.TabIndex = 0;
            this.btnUp.Text = "↑";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(0, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 300);
            this.panel1.TabIndex = 5;
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.SystemColors.Control;
            this.panelSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Controls.Add(this.panel5);
            this.panelSearch.Controls.Add(this.btnDown);
            this.panelSearch.Controls.Add(this.cbxOrderType);
            this.panelSearch.Controls.Add(this.panel6);
            this.panelSearch.Controls.Add(this.txtExchange);
            this.panelSearch.Controls.Add(this.txtQty);
            this.panelSearch.Controls.Add(this.btnAddSeparator);
            this.panelSearch.Controls.Add(this.btnUp);
            this.panelSearch.Controls.Add(this.panel1);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSearch.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(242, 427);
            this.panelSearch.TabIndex = 3;
            this.panelSearch.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Enabled = false;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnSearch.Location = new System.Drawing.Point(16, 156);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 31);
            this.btnSearch.TabIndex = 22;
            this.btnSearch.Text = "查詢";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Location = new System.Drawing.Point(16, 75);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(80, 13);
            this.panel5.TabIndex = 16;
            // 
            // txtStock
            // 
            this.txtStock.BackColor = System.Drawing.SystemColors.Window;
            this.txtStock.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtStock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtStock.HighlightText = true;
            this.txtStock.Location = new System.Drawing.Point(6, 87);
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(210, 20);
            this.txtStock.SuppressLostFocus = true;
            this.txtStock.TabIndex = 87;
            this.txtStock.LookupValueChanging += new lib.ui.events.LookupValueChangingEventHandler(this.txtStock_LookupValueChanging);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Location = new System.Drawing.Point(203, 111);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(16, 18);
            this.btnDown.TabIndex = 86;
            this.btnDown.Text = "↓";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // cbxOrderType
            // 
            this.cbxOrderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxOrderType.Location = new System.Drawing.Point(13, 12);
            this.cbxOrderType.Name = "cbxOrderType";
            this.cbxOrderType.Size = new System.Drawing.Size(79, 20);
            this.cbxOrderType.TabIndex = 19;
            this.cbxOrderType.Text = "New";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Location = new System.Drawing.Point(16, 124);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(80, 13);
            this.panel6.TabIndex = 17;
            // 
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchange.Location = new System.Drawing.Point(6, 43);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(210, 20);
            this.txtExchange.TabIndex = 20;
            this.txtExchange.Text = "Exchange";
            this.txtExchange.SelectedValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(136, 12);
            this.txtQty.Name = "txtQty";
            this.txtQty.Scale = new System.Decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            this.txtQty.TabIndex = 1;
            // 
            // btnAddSeparator
            // 
            this.btnAddSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnAddSeparator.Location = new System.Drawing.Point(136, 156);
            this.btnAddSeparator.Name = "btnAddSeparator";
            this.btnAddSeparator.Size = new System.Drawing.Size(84, 31);
            this.btnAddSeparator.TabIndex = 18;
            this.btnAddSeparator.Text = "add \'-\'";
            this.btnAddSeparator.Click += new System.EventHandler(this.btnAddSeparator_Click);
            // 
            // ViewPriceQuoteList3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.panelSearch);
            this.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ViewPriceQuoteList3";
            this.Size = new System.Drawing.Size(290, 427);
            this.Load += new System.EventHandler(this.ViewPriceQuoteList_Load);
            this.panelSearch.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        /// <summary>
        /// 改變交易所的設定時，會進行下列動作，重新讀取此交易所已知的期貨Sésión Month，作為猜測下標的依據。
        /// </summary>
        public void setExchange(string a_exchange)
        {

        }

        /// <summary>
        /// 設定價格是否要計算成隱含買賣價。
        /// </summary>
        public void setImpliedPrices(ImpliedPriceType a_implied_price_type)
        {
                
        }

        /// <summary>
        /// 設定要顯示的交易所
        /// </summary>
        public void setExchangeLookup(string a_lookupKey)
        {
        }

        /// <summary>
        /// 設定要顯示的產品。內容格式為：{code1};{code2};{code3}...，以分號區隔。
        /// 因為下標list在此會一併使用(、並且不強制其一定要顯示)，所以這裡的code
        /// 不要求必須為顯示著的code。舉例： MX,MXFA,MXFB,TX,TXFA
        /// </summary>
        public void setProductLookup(string a_lookupKey)
        {
        }

		/// <summary>
		/// 設定要顯示的訊息字樣。
		/// </summary>
		public void setMessage(string a_message)
		{
		}

        /// <summary>
        /// 以分隔符號格式化數字
        /// </summary>
        private string formatSignAndNumber(decimal a_num, int a_decimal_denom)
        {
            // The same showDecimal switch as formatPrice picks decimal or traditional output, so a
            // value keeps its format whichever method renders it.
            if (this.showDecimal)
            {
                return formatDecimal(a_num, a_decimal_denom);
            }
            else
            {
                return formatTraditionalPrice(a_num, a_decimal_denom);
            }
        }

        #region Solace版資料轉換

        private void receiver_MessageReceived(object sender, SolaceDistributor.PriceQuoteEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// 收到報價，進行內部資料轉換
        /// </summary>
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
        }

        private void updateDataRow(DataRow a_row, PriceQuoteData a_data, PQField a_field)
        {
            
        }

        private void grid_BeforeDeletingRecords(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 由於ViewPriceQuoteList需常駐於所有的行情連動群號中，因此不可透過此邏輯切換行情。
        /// 當使用者在行情連動群號中切換時，會輪流呼叫所有註冊到此群號的畫面的setCurrentRow，
        /// 產生指定行情連動的機制。
        /// </summary>
        private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Initialize and Dispose
        /// </summary>
        public override void initializeUI()
        {
        }

        private void ViewPriceQuoteList_Load(object sender, System.EventArgs e)
        {
            // The lookup column widths are set only while the designer hosts the control; at run
            // time they are left as they are.
            if (this.DesignMode)
            {
                // Each of the four InternalColName columns must exist in the lookup's first band,
                // because every width is set through the column indexer with no check.
                txtStock.DisplayLayout.Bands[0].Columns[InternalColName.CL_STOCK_ID].Width = 150;
                txtStock.DisplayLayout.Bands[0].Columns[InternalColName.CL_STOCK_CODE].Width = 40;
                txtStock.DisplayLayout.Bands[0].Columns[InternalColName.CL_STOCK_CNAME].Width = 150;
                txtStock.DisplayLayout.Bands[0].Columns[InternalColName.CL_IS_TAIWAN_STOCK].Width = 40;
            }
        }

        /// <summary>
        /// Only defers to the base initialization, so any code added here runs after the base form
        /// has been set up.
        /// </summary>
        public override void initializeUIForm()
        {
            base.initializeUIForm();
        }

        #region 右鍵選單
        private void contextMenuBuy_ActionPerformed(object sender, StateEventArgs e)
        {

        }

        private void contextMenuSell_ActionPerformed(object sender, StateEventArgs e)
        {

        }

        private void openOrderInput(decimal a_price)
        {
        }

        public void showContextMenu(string a_bs, DapforBusinessData.Feeder a_feeder,int a_x,int a_y)
        {
        }
        #endregion

        public int rowCount
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// 增加一個報價商品。
        /// </summary>
        protected void addProduct(string a_id, string a_order_qty)
        {
        }

        /// <summary>
        /// Virtual so a derived list can report its own exchange; this class returns null.
        /// </summary>
        protected virtual string getExchange()
        {
            return null;
        }

        private void txtStock_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// 依交易所代號與商品類別判斷該商品是否為股票商品
        /// </summary>
        /// <param name="a_exchange_code">交易所代號</param>
        /// <param name="a_product_type">商品類別</param>
        /// <returns>股票商品返回true，否則返回false</returns>
        private bool isEquityProduct(string a_exchange_code, string a_product_type)
        {
            return true;
        }

        private void menuResetSummaryView_Click(object sender, EventArgs e)
        {
        }
        private void recalcColumnSetRowCount()
        {
        }
        protected void resetToSummaryView()
        {
        }
        /// <summary>
        /// 恢復詳細報價的列表結構。
        /// </summary>
        protected void resetToMarketDepthView()
        {
        }

        private void menuResetMarketDepthView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 顯示商品細節
        /// </summary>
        private void menuShowDetail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 設定 Misc 的 setting 。
        /// </summary>
        public override void setMiscSettings(string a_setting)
        {
        }

        public DataRow[] getRegisteredProducts()
        {
            return null;
        }

        public override string getMiscSettings()
        {
            return null;
        }

        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void menuShowChart_Click(object sender, System.EventArgs e)
        {
        }

        private void menuShowTrade_Click(object sender, System.EventArgs e)
        {
        }

        private void menuShowPriceDepth_Click(object sender, EventArgs e)
        {
        }

        private void setHeaderVisible(bool a_visible)
        {
        }

        private void menuHideHeader_Click(object sender, EventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        private void menuAddProduct_Click(object sender, System.EventArgs e)
        {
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

        private void grid_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void grid_RowClick(object sender, MouseEventArgs e)
        {
            // The event is raised with the grid as sender, not this control, and nothing happens
            // when no handler is attached.
            if (this.RowClick != null) this.RowClick(sender, e);
        }

        private void checkGridAutoSort()
        {
        }

        private void swapDataRow(int l_idx1, int l_idx2)
        {
        }

        private void btnDown_Click(object sender, EventArgs e)
        {

        }

        private void btnUp_Click(object sender, EventArgs e)
        {
        }

        private void grid_DrawGridArea(object sender, DrawGridAreaEventArgs e)
        {
        }

        private void grid_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
        }

        private void grid_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void grid_DraggingColumnSet(object sender, ColumnSetActionCancelEventArgs e)
        {
        }

        private void grid_FontChanged(object sender, EventArgs e)
        {
        }

        private void txtStock_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {

        }

        private void grid_RecordsDeleted(object sender, EventArgs e)
        {
        }

        private void grid_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }


        /// <summary>
        /// Writes the result of the string overload below into the same cell it read. The
        /// denominator is passed through unchanged; for example, a cell value of 12.5 with
        /// denominator 32 is rendered by formatDecimal or formatTraditionalPrice, depending on
        /// showDecimal.
        /// </summary>
        private void formatPrice(RowLoadEventArgs e, string a_col, int a_decimal_denom)
        {
            // The cell value must be a non-null decimal; a null or other type throws from the cast
            // before any text is written.
            e.Row.Cells[a_col].Text = formatPrice((decimal)e.Row.Cells[a_col].Value, a_decimal_denom);
        }

        /// <summary>
        /// showDecimal is read on every call, not cached. Switching it changes the text of each row
        /// formatted afterwards, while rows already painted keep their old text until they are
        /// formatted again.
        /// </summary>
        private string formatPrice(decimal a_num, int a_decimal_denom)
        {
            if (showDecimal)
            {
                return formatDecimal(a_num, a_decimal_denom);
            }
            else
            {
                return formatTraditionalPrice(a_num, a_decimal_denom);
            }
        }



        private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
        }

        #region 加在FormattingRow內，讓報價與掛單的單位數顏色交替。
        /// <summary>
        /// 依照TE資料格式，隔開成為很多組。
        /// </summary>
        private StyleChangeInfo[] getStyleChangeInfos(string a_changeInfoStr)
        {
            return null;
        }
        #endregion

        private void grid_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        private void grid_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
        {
        }

        private void grid_PaintRow(object sender, PaintRowEventArgs e)
        {
        }

        private void grid_RowAdded(object sender, GridRowEventArgs e)
        {
        }

        /// <summary>
        /// The name is kept as spelled, since callers refer to it this way.
        /// </summary>
        public void setResgisterProductLimit(int a_max_count)
        {
            // The maximum is set before the value, so a limit above the old maximum is accepted.
            this.numRegisteredStocks.Maximum = (decimal)a_max_count;
            // The value is always set to the limit itself, not kept at its old count. For example,
            // a limit of 20 leaves both Maximum and Value at 20, even if the control showed 5
            // before.
            this.numRegisteredStocks.Value = (decimal)a_max_count;
        }

        public void setPriceFormat(string a_price_format)
        {
        }

        private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
        {
        }

        private static void DrawOrders(Nullable<long> a_bid, Nullable<long> a_ask, Rectangle bounds, Graphics graphics)
        {
        }

        /// <summary>
        /// 分組改變後，變更報價列表的分組/加總方式。
        /// </summary>
        private void grid_GroupingChanged(object sender, GridHeaderEventArgs e)
        {
        }

        public void setEnableOrderQty(bool a_enable)
        {
        }

        private void grid_RowRemoved(object sender, GridRowEventArgs e)
        {
        }

        private Color getColor(decimal a_chg_change, Color ori_color)
        {
            return Color.Black;
        }

        public void setDefaultExchange(bool flag)
        {
        }

        public void setFirstRowDefault(bool flag)
        {
        }
        #region 新增讓空白的方式
        private void addSeparator()
        {
        }
        private void btnAddSeparator_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void menuShowDzhiChart_Click(object sender, EventArgs e)
        {
        }


        private void menuShowNextViewChart_Click(object sender, EventArgs e)
        {
        }

        private void menuLadderTrade_Click(object sender, EventArgs e)
        {
        }
    }
}
