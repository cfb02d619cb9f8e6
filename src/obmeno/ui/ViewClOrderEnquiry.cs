/*
 * A read-only enquiry panel that shows one client order, with its executed trades or the orders
 * sent for it on two tab pages. retrieveOrderById fetches the order table from the client-order
 * trading engine and passes it to retrieveOrder, which replaces the contents of the shared
 * DataSet. The header text boxes and labels are bound to columns of tableOrders, while the remark
 * box is filled by hand from the first row as formatted name/value lines. Tab data is loaded per
 * selected page: retrieveOrder resets the tab control and loads the current page, and the
 * RetrievePage handler runs the same query for whichever page is then selected.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui.control;
using lib.ui.form;
using lib.info;
using lib.service;
using lib.data;
using lib.util;
using obmeno.info;
using obmeno.order;

#endregion

namespace obmeno.ui
{
  public class ViewClOrderEnquiry : UIFunctionFormView
  {
    #region UI View
    private UINumericTextBox uiNumericTextBox4;
    private UINumericTextBox uiNumericTextBox2;
    private UITextBox uiTextBox5;
    private UITextBox uiTextBox4;
    private UITextBox uiTextBox3;
    private UITextBox uiTextBox2;
    private UILabel uiLabel9;
    private UILabel uiLabel5;
    private UILabel uiLabel4;
    private UILabel uiLabel3;
    private UILabel uiLabel2;
    private UILabel uiLabel1;
    private UILabel uiLabel6;
    private UIGridColumnStyle gsPrice;
    private UIGridColumnStyle gsQty;
    private UIGridColumnStyle gsCreateTime;
    private obmeno.control.LabelBuySell lblBS;
    #endregion
    private obmeno.control.LabelOrderType lblOrderType;
    private UITabControl pagesGrid;
    private UIGridColumnStyle gsBuyBroker;
    private UIGridColumnStyle gsSellBroker;
    private UIGridColumnStyle uiGridColumnStyle1;
    private UIGridColumnStyle uiGridColumnStyle2;
    private UIGridColumnStyle uiGridColumnStyle3;
    private UIGridColumnStyle uiGridColumnStyle4;
    private UIGridColumnStyle uiGridColumnStyle5;
    private UIGridColumnStyle uiGridColumnStyle6;
    private UIGridColumnStyle uiGridColumnStyle7;
    private UIGridColumnStyle uiGridColumnStyle8;
    private UIGridColumnStyle uiGridColumnStyle9;
    private UIGridColumnStyle uiGridColumnStyle10;
    private UIGridColumnStyle uiGridColumnStyle11;
    private TabPage pageTrade;
    private obmeno.control.TextBoxPrice textBoxPrice2;
    private UIGridColumnStyle uiGridColumnStyle12;
    private UIGridColumnStyle gsTradeInfo;
    private UITextBox uiTextBox8;
    private UILabel uiLabel11;
    private UITextBox uiTextBox1;
    /// <summary>
    /// Holds tableOrders and tableTrade; merges into it land in the right table only because the
    /// incoming tables are renamed to match these table names first.
    /// </summary>
    private System.Data.DataSet dataSet;
    /// <summary>
    /// Only its first row is used by the code below; the bound controls are fed from this table.
    /// </summary>
    private System.Data.DataTable tableOrders;
    private UIGrid gridTrade;
    private TabPage pageOrders;
    private System.Collections.IDictionary pageLoaded = new System.Collections.Hashtable();
    /// <summary>
    /// Declares price, qty and create_time; columns the trade query returns beyond these are added
    /// by DataSet.Merge, which adds missing schema by default.
    /// </summary>
    private System.Data.DataTable tableTrade;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private ViewOrders viewOrder;
    private UINumericTextBox uiNumericTextBox1;
    private UILabel uiLabel7;
    private UILabel uiLabel8;
    private obmeno.control.TextBoxPrice textBoxPrice1;
    private UILabel uiLabel10;
    private UITextBox txtRemark;
    private UITextBox uiTextBox6;
    private UILabel uiLabel12;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ViewClOrderEnquiry()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      init();
    }

    public override void initializeUI()
    {
      base.initializeUI();
    }

    private void init()
    {
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container owns the column styles and viewOrder, which were constructed with
      // it, so disposing it releases them as well.
      if (disposing)
        if (components != null)
          components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.uiNumericTextBox4 = new UINumericTextBox();
      this.tableOrders = new System.Data.DataTable();
      this.uiNumericTextBox2 = new UINumericTextBox();
      this.uiTextBox5 = new UITextBox();
      this.uiTextBox4 = new UITextBox();
      this.uiTextBox3 = new UITextBox();
      this.uiTextBox2 = new UITextBox();
      this.uiLabel9 = new UILabel();
      this.uiLabel5 = new UILabel();
      this.uiLabel4 = new UILabel();
      this.uiLabel3 = new UILabel();
      this.uiLabel2 = new UILabel();
      this.uiLabel1 = new UILabel();
      this.lblBS = new obmeno.control.LabelBuySell();
      this.uiLabel6 = new UILabel();
      this.lblOrderType = new obmeno.control.LabelOrderType();
      this.gsPrice = new UIGridColumnStyle(this.components);
      this.gsQty = new UIGridColumnStyle(this.components);
      this.gsCreateTime = new UIGridColumnStyle(this.components);
      this.gsBuyBroker = new UIGridColumnStyle(this.components);
      this.gsSellBroker = new UIGridColumnStyle(this.components);
      this.pagesGrid = new UITabControl();
      this.pageTrade = new System.Windows.Forms.TabPage();
      this.gridTrade = new UIGrid();
      this.tableTrade = new System.Data.DataTable();
      this.dataColumn1 = new System.Data.DataColumn();
      this.dataColumn2 = new System.Data.DataColumn();
      this.dataColumn3 = new System.Data.DataColumn();
      this.pageOrders = new System.Windows.Forms.TabPage();
      this.viewOrder = new ViewOrders(this.components);
      this.uiGridColumnStyle1 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle2 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle3 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle4 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle6 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle5 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle12 = new UIGridColumnStyle(this.components);
      this.gsTradeInfo = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle7 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle8 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle9 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle10 = new UIGridColumnStyle(this.components);
      this.uiGridColumnStyle11 = new UIGridColumnStyle(this.components);
      this.textBoxPrice2 = new obmeno.control.TextBoxPrice();
      this.uiTextBox8 = new UITextBox();
      this.uiLabel11 = new UILabel();
      this.uiTextBox1 = new UITextBox();
      this.dataSet = new System.Data.DataSet();
      this.uiNumericTextBox1 = new UINumericTextBox();
      this.uiLabel7 = new UILabel();
      this.uiLabel8 = new UILabel();
      this.textBoxPrice1 = new obmeno.control.TextBoxPrice();
      this.uiLabel10 = new UILabel();
      this.txtRemark = new UITextBox();
      this.uiTextBox6 = new UITextBox();
      this.uiLabel12 = new UILabel();
      ((System.ComponentModel.ISupportInitialize)(this.tableOrders)).BeginInit();
      this.pagesGrid.SuspendLayout();
      this.pageTrade.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridTrade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableTrade)).BeginInit();
      this.pageOrders.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
      this.SuspendLayout();
      // 
      // uiNumericTextBox4
      // 
      this.uiNumericTextBox4.bindingDataMember = "outstand_qty";
      this.uiNumericTextBox4.bindingDataSource = this.tableOrders;
      this.uiNumericTextBox4.DecimalDigits = 0;
      this.uiNumericTextBox4.Location = new System.Drawing.Point(400, 104);
      this.uiNumericTextBox4.Name = "uiNumericTextBox4";
      this.uiNumericTextBox4.ReadOnly = true;
      this.uiNumericTextBox4.Size = new System.Drawing.Size(96, 20);
      this.uiNumericTextBox4.TabIndex = 49;
      this.uiNumericTextBox4.TabStop = false;
      this.uiNumericTextBox4.Text = "0";
      this.uiNumericTextBox4.Value = ((decimal)(0));
      this.uiNumericTextBox4.WordWrap = false;
      // 
      // tableOrders
      // 
      this.tableOrders.TableName = "cacc_orders";
      // 
      // uiNumericTextBox2
      // 
      this.uiNumericTextBox2.bindingDataMember = "qty";
      this.uiNumericTextBox2.bindingDataSource = this.tableOrders;
      this.uiNumericTextBox2.DecimalDigits = 0;
      this.uiNumericTextBox2.Location = new System.Drawing.Point(400, 80);
      this.uiNumericTextBox2.Name = "uiNumericTextBox2";
      this.uiNumericTextBox2.ReadOnly = true;
      this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 20);
      this.uiNumericTextBox2.TabIndex = 47;
      this.uiNumericTextBox2.TabStop = false;
      this.uiNumericTextBox2.Text = "0";
      this.uiNumericTextBox2.Value = ((decimal)(0));
      this.uiNumericTextBox2.WordWrap = false;
      // 
      // uiTextBox5
      // 
      this.uiTextBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.uiTextBox5.bindingDataMember = "product_name";
      this.uiTextBox5.bindingDataSource = this.tableOrders;
      this.uiTextBox5.Location = new System.Drawing.Point(220, 56);
      this.uiTextBox5.Name = "uiTextBox5";
      this.uiTextBox5.ReadOnly = true;
      this.uiTextBox5.Size = new System.Drawing.Size(456, 20);
      this.uiTextBox5.TabIndex = 44;
      this.uiTextBox5.TabStop = false;
      this.uiTextBox5.Text = "";
      // 
      // uiTextBox4
      // 
      this.uiTextBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.uiTextBox4.bindingDataMember = "client_acc_name";
      this.uiTextBox4.bindingDataSource = this.tableOrders;
      this.uiTextBox4.Location = new System.Drawing.Point(220, 32);
      this.uiTextBox4.Name = "uiTextBox4";
      this.uiTextBox4.ReadOnly = true;
      this.uiTextBox4.Size = new System.Drawing.Size(456, 20);
      this.uiTextBox4.TabIndex = 43;
      this.uiTextBox4.TabStop = false;
      this.uiTextBox4.Text = "";
      // 
      // uiTextBox3
      // 
      this.uiTextBox3.bindingDataMember = "product_code";
      this.uiTextBox3.bindingDataSource = this.tableOrders;
      this.uiTextBox3.Location = new System.Drawing.Point(120, 56);
      this.uiTextBox3.Name = "uiTextBox3";
      this.uiTextBox3.ReadOnly = true;
      this.uiTextBox3.Size = new System.Drawing.Size(96, 20);
      this.uiTextBox3.TabIndex = 42;
      this.uiTextBox3.TabStop = false;
      this.uiTextBox3.Text = "";
      // 
      // uiTextBox2
      // 
      this.uiTextBox2.bindingDataMember = "client_acc_code";
      this.uiTextBox2.bindingDataSource = this.tableOrders;
      this.uiTextBox2.Location = new System.Drawing.Point(120, 32);
      this.uiTextBox2.Name = "uiTextBox2";
      this.uiTextBox2.ReadOnly = true;
      this.uiTextBox2.Size = new System.Drawing.Size(96, 20);
      this.uiTextBox2.TabIndex = 41;
      this.uiTextBox2.TabStop = false;
      this.uiTextBox2.Text = "";
      // 
      // uiLabel9
      // 
      this.uiLabel9.Location = new System.Drawing.Point(312, 104);
      this.uiLabel9.Name = "uiLabel9";
      this.uiLabel9.Size = new System.Drawing.Size(88, 23);
      this.uiLabel9.TabIndex = 39;
      this.uiLabel9.Text = "=OutstandQty";
      // 
      // uiLabel5
      // 
      this.uiLabel5.Location = new System.Drawing.Point(312, 80);
      this.uiLabel5.Name = "uiLabel5";
      this.uiLabel5.Size = new System.Drawing.Size(88, 23);
      this.uiLabel5.TabIndex = 37;
      this.uiLabel5.Text = "=Qty";
      // 
      // uiLabel4
      // 
      this.uiLabel4.Location = new System.Drawing.Point(8, 80);
      this.uiLabel4.Name = "uiLabel4";
      this.uiLabel4.Size = new System.Drawing.Size(108, 23);
      this.uiLabel4.TabIndex = 36;
      this.uiLabel4.Text = "=Price";
      // 
      // uiLabel3
      // 
      this.uiLabel3.Location = new System.Drawing.Point(8, 56);
      this.uiLabel3.Name = "uiLabel3";
      this.uiLabel3.Size = new System.Drawing.Size(108, 23);
      this.uiLabel3.TabIndex = 35;
      this.uiLabel3.Text = "=Product";
      // 
      // uiLabel2
      // 
      this.uiLabel2.Location = new System.Drawing.Point(8, 32);
      this.uiLabel2.Name = "uiLabel2";
      this.uiLabel2.Size = new System.Drawing.Size(108, 23);
      this.uiLabel2.TabIndex = 34;
      this.uiLabel2.Text = "=ClientAcc";
      // 
      // uiLabel1
      // 
      this.uiLabel1.Location = new System.Drawing.Point(8, 8);
      this.uiLabel1.Name = "uiLabel1";
      this.uiLabel1.Size = new System.Drawing.Size(108, 24);
      this.uiLabel1.TabIndex = 33;
      this.uiLabel1.Text = "=OrderNo";
      // 
      // lblBS
      // 
      this.lblBS.bindingDataMember = "bs_flag";
      this.lblBS.bindingDataSource = this.tableOrders;
      this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBS.Location = new System.Drawing.Point(224, 8);
      this.lblBS.Name = "lblBS";
      this.lblBS.Size = new System.Drawing.Size(48, 24);
      this.lblBS.TabIndex = 51;
      this.lblBS.Text = "";
      this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // uiLabel6
      // 
      this.uiLabel6.Location = new System.Drawing.Point(8, 104);
      this.uiLabel6.Name = "uiLabel6";
      this.uiLabel6.Size = new System.Drawing.Size(108, 23);
      this.uiLabel6.TabIndex = 52;
      this.uiLabel6.Text = "=OrderType";
      // 
      // lblOrderType
      // 
      this.lblOrderType.bindingDataMember = "order_type";
      this.lblOrderType.bindingDataSource = this.tableOrders;
      this.lblOrderType.Location = new System.Drawing.Point(120, 104);
      this.lblOrderType.Name = "lblOrderType";
      this.lblOrderType.Size = new System.Drawing.Size(188, 20);
      this.lblOrderType.TabIndex = 53;
      this.lblOrderType.Text = "";
      // 
      // gsPrice
      // 
      this.gsPrice.dataType = lib.info.DataType.Double;
      this.gsPrice.decimalPlaces = -1;
      this.gsPrice.headerText = "=Price";
      this.gsPrice.key = "price";
      // 
      // gsQty
      // 
      this.gsQty.dataType = lib.info.DataType.Double;
      this.gsQty.decimalPlaces = 0;
      this.gsQty.headerText = "=Qty";
      this.gsQty.key = "qty";
      // 
      // gsCreateTime
      // 
      this.gsCreateTime.dataType = lib.info.DataType.DateTime;
      this.gsCreateTime.formatString = "G";
      this.gsCreateTime.headerText = "=Time";
      this.gsCreateTime.key = "create_time";
      // 
      // gsBuyBroker
      // 
      this.gsBuyBroker.headerText = "=BuyBroker";
      this.gsBuyBroker.key = "buy_broker_code";
      // 
      // gsSellBroker
      // 
      this.gsSellBroker.headerText = "=SellBroker";
      this.gsSellBroker.key = "sell_broker_code";
      // 
      // pagesGrid
      // 
      this.pagesGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.pagesGrid.Controls.AddRange(new Control[] {
            this.pageTrade,
            this.pageOrders});
      this.pagesGrid.Location = new System.Drawing.Point(304, 176);
      this.pagesGrid.Name = "pagesGrid";
      this.pagesGrid.SelectedIndex = 0;
      this.pagesGrid.Size = new System.Drawing.Size(372, 220);
      this.pagesGrid.TabIndex = 61;
      this.pagesGrid.RetrievePage += new System.EventHandler(this.pagesGrid_RetrievePage);
      // 
      // pageTrade
      // 
      this.pageTrade.Controls.AddRange(new Control[] {
            this.gridTrade});
      this.pageTrade.Location = new System.Drawing.Point(4, 22);
      this.pageTrade.Name = "pageTrade";
      this.pageTrade.Size = new System.Drawing.Size(364, 194);
      this.pageTrade.TabIndex = 0;
      this.pageTrade.Text = "=ViewOrderEnquiry.Trade";
      // 
      // gridTrade
      // 
      this.gridTrade.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
      this.gridTrade.Cursor = System.Windows.Forms.Cursors.Default;
      this.gridTrade.DataSource = this.tableTrade;
      gridEXLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>executed_trades</Caption><Columns Collection=\"true\"><Column0 ID=\"price\"><Caption>price</Caption><DataMember>price</DataMember><DefaultGroupPrefix /><FormatString>n3</FormatString><Key>price</Key><Position>0</Position><TextAlignment>Far</TextAlignment></Column0><Column1 ID=\"qty\"><AggregateFunction>Sum</AggregateFunction><Caption>qty</Caption><DataMember>qty</DataMember><FormatString>n0</FormatString><Key>qty</Key><Position>1</Position><TextAlignment>Far</TextAlignment></Column1><Column2 ID=\"create_time\"><Caption>create_time</Caption><DataMember>create_time</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>create_time</Key><Position>2</Position><Width>160</Width></Column2><Column3 ID=\"buy_broker_code\"><Caption>buy_broker_code</Caption><DataMember>buy_broker_code</DataMember><Key>buy_broker_code</Key><Position>3</Position><Visible>False</Visible><Width>57</Width></Column3><Column4 ID=\"sell_broker_code\"><Caption>sell_broker_code</Caption><DataMember>sell_broker_code</DataMember><Key>sell_broker_code</Key><Position>4</Position><Visible>False</Visible><Width>58</Width></Column4></Columns><GroupCondition ID=\"\" /><Key>executed_trades</Key></RootTable></GridEXLayoutData>";
      this.gridTrade.DesignTimeLayout = gridEXLayout;
      this.gridTrade.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridTrade.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridTrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.gridTrade.gridAttribute.allowAddNew = false;
      this.gridTrade.gridAttribute.allowDelete = false;
      this.gridTrade.gridAttribute.allowEdit = false;
      this.gridTrade.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
      this.gridTrade.gridAttribute.columnAutoResize = false;
      this.gridTrade.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsPrice,
            this.gsQty,
            this.gsCreateTime,
            this.gsBuyBroker,
            this.gsSellBroker});
      this.gridTrade.Name = "gridTrade";
      this.gridTrade.Size = new System.Drawing.Size(364, 194);
      this.gridTrade.TabIndex = 55;
      this.gridTrade.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
      // 
      // tableTrade
      // 
      this.tableTrade.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
      this.tableTrade.TableName = "trade";
      // 
      // dataColumn1
      // 
      this.dataColumn1.ColumnName = "price";
      this.dataColumn1.DataType = typeof(decimal);
      // 
      // dataColumn2
      // 
      this.dataColumn2.ColumnName = "qty";
      this.dataColumn2.DataType = typeof(decimal);
      // 
      // dataColumn3
      // 
      this.dataColumn3.ColumnName = "create_time";
      this.dataColumn3.DataType = typeof(System.DateTime);
      // 
      // pageOrders
      // 
      this.pageOrders.Controls.AddRange(new Control[] {
            this.viewOrder});
      this.pageOrders.Location = new System.Drawing.Point(4, 22);
      this.pageOrders.Name = "pageOrders";
      this.pageOrders.Size = new System.Drawing.Size(364, 218);
      this.pageOrders.TabIndex = 3;
      this.pageOrders.Text = "=Order";
      // 
      // viewOrder
      // 
      this.viewOrder.autoRefreshFilterWhenRemove = false;
      this.viewOrder.Dock = System.Windows.Forms.DockStyle.Fill;
      this.viewOrder.Name = "viewOrder";
      this.viewOrder.Size = new System.Drawing.Size(364, 218);
      this.viewOrder.TabIndex = 1;
      this.viewOrder.Tag = "";
      // 
      // uiGridColumnStyle1
      // 
      this.uiGridColumnStyle1.headerText = "=CRAction";
      this.uiGridColumnStyle1.key = "action_code";
      // 
      // uiGridColumnStyle2
      // 
      this.uiGridColumnStyle2.dataType = lib.info.DataType.Double;
      this.uiGridColumnStyle2.decimalPlaces = -1;
      this.uiGridColumnStyle2.headerText = "=Price";
      this.uiGridColumnStyle2.key = "price";
      // 
      // uiGridColumnStyle3
      // 
      this.uiGridColumnStyle3.dataType = lib.info.DataType.Double;
      this.uiGridColumnStyle3.decimalPlaces = 0;
      this.uiGridColumnStyle3.headerText = "=Qty";
      this.uiGridColumnStyle3.key = "qty";
      // 
      // uiGridColumnStyle4
      // 
      this.uiGridColumnStyle4.headerText = "=Status";
      this.uiGridColumnStyle4.key = "amend_status";
      // 
      // uiGridColumnStyle6
      // 
      this.uiGridColumnStyle6.dataType = lib.info.DataType.DateTime;
      this.uiGridColumnStyle6.formatString = "G";
      this.uiGridColumnStyle6.headerText = "=InputTime";
      this.uiGridColumnStyle6.key = "create_time";
      // 
      // uiGridColumnStyle5
      // 
      this.uiGridColumnStyle5.headerText = "=RejectReason";
      this.uiGridColumnStyle5.key = "reject_reason";
      // 
      // uiGridColumnStyle12
      // 
      this.uiGridColumnStyle12.headerText = "=InputUser";
      this.uiGridColumnStyle12.key = "create_user";
      // 
      // gsTradeInfo
      // 
      this.gsTradeInfo.headerText = "=Remark";
      this.gsTradeInfo.key = "exch_trade_info";
      // 
      // uiGridColumnStyle7
      // 
      this.uiGridColumnStyle7.headerText = "=Name";
      this.uiGridColumnStyle7.key = "name";
      // 
      // uiGridColumnStyle8
      // 
      this.uiGridColumnStyle8.dataType = lib.info.DataType.Double;
      this.uiGridColumnStyle8.headerText = "=Limit";
      this.uiGridColumnStyle8.key = "limit";
      // 
      // uiGridColumnStyle9
      // 
      this.uiGridColumnStyle9.dataType = lib.info.DataType.Double;
      this.uiGridColumnStyle9.headerText = "=Exposure";
      this.uiGridColumnStyle9.key = "exposure";
      // 
      // uiGridColumnStyle10
      // 
      this.uiGridColumnStyle10.dataType = lib.info.DataType.Double;
      this.uiGridColumnStyle10.headerText = "=OverLimit";
      this.uiGridColumnStyle10.key = "over_limit";
      // 
      // uiGridColumnStyle11
      // 
      this.uiGridColumnStyle11.headerText = "=ApproveUser";
      this.uiGridColumnStyle11.key = "approve_user";
      // 
      // textBoxPrice2
      // 
      this.textBoxPrice2.bindingDataMember = "price";
      this.textBoxPrice2.bindingDataSource = this.tableOrders;
      this.textBoxPrice2.Location = new System.Drawing.Point(120, 80);
      this.textBoxPrice2.Name = "textBoxPrice2";
      this.textBoxPrice2.ReadOnly = true;
      this.textBoxPrice2.Size = new System.Drawing.Size(96, 20);
      this.textBoxPrice2.TabIndex = 65;
      this.textBoxPrice2.TabStop = false;
      this.textBoxPrice2.Text = "0";
      this.textBoxPrice2.Value = ((decimal)(0));
      this.textBoxPrice2.WordWrap = false;
      // 
      // uiTextBox8
      // 
      this.uiTextBox8.bindingDataMember = "create_user";
      this.uiTextBox8.bindingDataSource = this.tableOrders;
      this.uiTextBox8.Location = new System.Drawing.Point(120, 152);
      this.uiTextBox8.Name = "uiTextBox8";
      this.uiTextBox8.ReadOnly = true;
      this.uiTextBox8.Size = new System.Drawing.Size(96, 20);
      this.uiTextBox8.TabIndex = 71;
      this.uiTextBox8.TabStop = false;
      this.uiTextBox8.Text = "";
      // 
      // uiLabel11
      // 
      this.uiLabel11.Location = new System.Drawing.Point(8, 152);
      this.uiLabel11.Name = "uiLabel11";
      this.uiLabel11.Size = new System.Drawing.Size(108, 23);
      this.uiLabel11.TabIndex = 70;
      this.uiLabel11.Text = "=InputUser";
      // 
      // uiTextBox1
      // 
      this.uiTextBox1.bindingDataMember = "cacc_order_no";
      this.uiTextBox1.bindingDataSource = this.tableOrders;
      this.uiTextBox1.Location = new System.Drawing.Point(120, 8);
      this.uiTextBox1.Name = "uiTextBox1";
      this.uiTextBox1.ReadOnly = true;
      this.uiTextBox1.Size = new System.Drawing.Size(96, 20);
      this.uiTextBox1.TabIndex = 72;
      this.uiTextBox1.TabStop = false;
      this.uiTextBox1.Text = "";
      // 
      // dataSet
      // 
      this.dataSet.DataSetName = "NewDataSet";
      this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
      this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableOrders,
            this.tableTrade});
      // 
      // uiNumericTextBox1
      // 
      this.uiNumericTextBox1.bindingDataMember = "exec_qty";
      this.uiNumericTextBox1.bindingDataSource = this.tableOrders;
      this.uiNumericTextBox1.DecimalDigits = 0;
      this.uiNumericTextBox1.Location = new System.Drawing.Point(400, 128);
      this.uiNumericTextBox1.Name = "uiNumericTextBox1";
      this.uiNumericTextBox1.ReadOnly = true;
      this.uiNumericTextBox1.Size = new System.Drawing.Size(96, 20);
      this.uiNumericTextBox1.TabIndex = 74;
      this.uiNumericTextBox1.TabStop = false;
      this.uiNumericTextBox1.Text = "0";
      this.uiNumericTextBox1.Value = ((decimal)(0));
      this.uiNumericTextBox1.WordWrap = false;
      // 
      // uiLabel7
      // 
      this.uiLabel7.Location = new System.Drawing.Point(312, 128);
      this.uiLabel7.Name = "uiLabel7";
      this.uiLabel7.Size = new System.Drawing.Size(88, 23);
      this.uiLabel7.TabIndex = 73;
      this.uiLabel7.Text = "=ExecQty";
      // 
      // uiLabel8
      // 
      this.uiLabel8.Location = new System.Drawing.Point(8, 128);
      this.uiLabel8.Name = "uiLabel8";
      this.uiLabel8.Size = new System.Drawing.Size(108, 23);
      this.uiLabel8.TabIndex = 75;
      this.uiLabel8.Text = "=AvgPrice";
      // 
      // textBoxPrice1
      // 
      this.textBoxPrice1.bindingDataMember = "exec_avg_price";
      this.textBoxPrice1.bindingDataSource = this.tableOrders;
      this.textBoxPrice1.Location = new System.Drawing.Point(120, 128);
      this.textBoxPrice1.Name = "textBoxPrice1";
      this.textBoxPrice1.ReadOnly = true;
      this.textBoxPrice1.Size = new System.Drawing.Size(96, 20);
      this.textBoxPrice1.TabIndex = 76;
      this.textBoxPrice1.TabStop = false;
      this.textBoxPrice1.Text = "0";
      this.textBoxPrice1.Value = ((decimal)(0));
      this.textBoxPrice1.WordWrap = false;
      // 
      // uiLabel10
      // 
      this.uiLabel10.Location = new System.Drawing.Point(8, 176);
      this.uiLabel10.Name = "uiLabel10";
      this.uiLabel10.Size = new System.Drawing.Size(108, 23);
      this.uiLabel10.TabIndex = 78;
      this.uiLabel10.Text = "=Remark";
      this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtRemark
      // 
      this.txtRemark.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.txtRemark.bindingDataMember = "";
      this.txtRemark.Location = new System.Drawing.Point(8, 196);
      this.txtRemark.Multiline = true;
      this.txtRemark.Name = "txtRemark";
      this.txtRemark.ReadOnly = true;
      this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtRemark.Size = new System.Drawing.Size(292, 196);
      this.txtRemark.TabIndex = 79;
      this.txtRemark.TabStop = false;
      this.txtRemark.Text = "";
      // 
      // uiTextBox6
      // 
      this.uiTextBox6.bindingDataMember = "create_time";
      this.uiTextBox6.bindingDataSource = this.tableOrders;
      this.uiTextBox6.formatString = "G";
      this.uiTextBox6.Location = new System.Drawing.Point(400, 152);
      this.uiTextBox6.Name = "uiTextBox6";
      this.uiTextBox6.ReadOnly = true;
      this.uiTextBox6.Size = new System.Drawing.Size(276, 20);
      this.uiTextBox6.TabIndex = 81;
      this.uiTextBox6.TabStop = false;
      this.uiTextBox6.Text = "";
      // 
      // uiLabel12
      // 
      this.uiLabel12.Location = new System.Drawing.Point(312, 152);
      this.uiLabel12.Name = "uiLabel12";
      this.uiLabel12.Size = new System.Drawing.Size(88, 23);
      this.uiLabel12.TabIndex = 80;
      this.uiLabel12.Text = "=InputTime";
      // 
      // ViewClOrderEnquiry
      // 
      this.Controls.AddRange(new Control[] {
            this.uiTextBox6,
            this.uiLabel12,
            this.txtRemark,
            this.uiLabel10,
            this.textBoxPrice1,
            this.uiLabel8,
            this.uiNumericTextBox1,
            this.uiLabel7,
            this.uiTextBox1,
            this.uiTextBox8,
            this.uiLabel11,
            this.textBoxPrice2,
            this.pagesGrid,
            this.lblOrderType,
            this.uiLabel6,
            this.lblBS,
            this.uiNumericTextBox4,
            this.uiNumericTextBox2,
            this.uiTextBox5,
            this.uiTextBox4,
            this.uiTextBox3,
            this.uiTextBox2,
            this.uiLabel9,
            this.uiLabel5,
            this.uiLabel4,
            this.uiLabel3,
            this.uiLabel2,
            this.uiLabel1});
      this.Name = "ViewClOrderEnquiry";
      this.Size = new System.Drawing.Size(684, 400);
      ((System.ComponentModel.ISupportInitialize)(this.tableOrders)).EndInit();
      this.pagesGrid.ResumeLayout(false);
      this.pageTrade.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridTrade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableTrade)).EndInit();
      this.pageOrders.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    //=========================================================================
    private void retrieveOrder(System.Data.DataTable a_order)
    {
      // DataSet.Merge matches tables by name, so the engine's table is renamed to "cacc_orders" to
      // fill tableOrders instead of being added as a separate table.
      a_order.TableName = this.tableOrders.TableName;
      // Empties both tables, so rows and trades from the previously shown order do not remain next
      // to the new one.
      this.dataSet.Clear();
      this.dataSet.Merge(a_order);
      // Runs after the merge because it reads the first row of tableOrders. An empty result from
      // the lookup leaves the remark blank.
      this.retreiveOrderInfo();
      // The page state is reset before the reload so the newly loaded order's data is fetched for
      // the selected page rather than kept from the previous order.
      this.pagesGrid.resetPageRetrieved();
      this.refreshCurrentPage();
    }

    public void retrieveOrderById(string a_order_id)
    {
      // The cast throws InvalidCastException if the repository returns a service of another type.
      IClTradingEngine tradingEngine =
        (IClTradingEngine)ObjectRepository.getServerService(MTSServiceNames.ClientOrderTradingEngine);
      System.Data.DataTable order = tradingEngine.getClOrderById(a_order_id);
      this.retrieveOrder(order);
    }

    private void retreiveOrderInfo()
    {
      // With no row the remark is cleared. When there are several, only the first is shown.
      if (this.tableOrders.Rows.Count == 0)
      {
        this.txtRemark.Text = "";
        return;
      }
      System.Data.DataRow row = this.tableOrders.Rows[0];
      // The order-type label is given the exchange of the same row it displays.
      this.lblOrderType.exchange = row["exchange_code"].ToString();
      this.txtRemark.Text = row["remark"].ToString();
      // DBNull.ToString gives an empty string, so a null remark is still run through the
      // formatter.
      this.txtRemark.Text = getBloombergFIXRemark(row["remark"].ToString());
    }

    /// <summary>
    /// Turns a time-in-force code into readable text; e.g. "3" becomes "Immediate or Cancel (IOC)",
    /// while an unlisted code such as "9" is returned unchanged.
    /// </summary>
    private static string getTIF(string a_code)
    {
      if (a_code == "0")
        return "Day";
      else if (a_code == "1")
        return "Good Till Cancelled (GTC)";
      else if (a_code == "2")
        return "At the Opening (OPG)";
      else if (a_code == "3")
        return "Immediate or Cancel (IOC)";
      else if (a_code == "4")
        return "Fill or Kill (FOK)";
      else if (a_code == "5")
        return "Good Till Crossing (GTX)";
      else if (a_code == "6")
        return "Good Till Date";
      else if (a_code == "7")
        return "At the Close";

      return a_code;
    }

    /// <summary>
    /// Comparison is ordinal and case-sensitive, so "2" gives "LMT" but a lowercase "a" falls
    /// through and is returned as "a".
    /// </summary>
    private static string getOrdType(string a_code)
    {
      if (a_code == "1")
        return "MKT";
      else if (a_code == "2")
        return "LMT";
      else if (a_code == "3")
        return "STOP";
      else if (a_code == "4")
        return "STOP_LIMIT";
      else if (a_code == "5")
        return "MARKET_ON_CLOSE";
      else if (a_code == "6")
        return "WITH_OR_WITHOUT";
      else if (a_code == "7")
        return "LIMIT_OR_BETTER";
      else if (a_code == "8")
        return "LIMIT_WITH_OR_WITHOUT";
      else if (a_code == "9")
        return "ON_BASIS";
      else if (a_code == "A")
        return "ON_CLOSE";
      else if (a_code == "B")
        return "LIMIT_ON_CLOSE";
      else if (a_code == "C")
        return "FOREX_MARKET";
      else if (a_code == "D")
        return "PREVIOUSLY_QUOTED";
      else if (a_code == "E")
        return "PREVIOUSLY_INDICATED";
      else if (a_code == "F")
        return "FOREX_LIMIT";
      else if (a_code == "G")
        return "FOREX_SWAP";
      else if (a_code == "H")
        return "FOREX_PREVIOUSLY_QUOTED";
      else if (a_code == "I")
        return "FUNARI";
      else if (a_code == "P")
        return "PEGGED";

      return a_code;
    }

    /// <summary>
    /// Only the five listed handling codes are translated; anything else, including null, comes
    /// back as given.
    /// </summary>
    private static string getHandInst(string a_code)
    {
      if (a_code == "1")
        return "DOT";
      else if (a_code == "2")
        return "MAN";
      else if (a_code == "A")
        return "VA";
      else if (a_code == "B")
        return "VP";
      else if (a_code == "C")
        return "V1";

      return a_code;
    }

    /// <summary>
    /// Matches the whole string against single codes, so a value holding several instructions such
    /// as "1 5" is not split and is returned unchanged.
    /// </summary>
    private static string getExecInst(string a_inst)
    {
      if (a_inst == "1")
        return "Not held";
      else if (a_inst == "2")
        return "Work";
      else if (a_inst == "3")
        return "Go along";
      else if (a_inst == "4")
        return "Over the day";
      else if (a_inst == "5")
        return "Held";
      else if (a_inst == "6")
        return "Participate don't initiate";
      else if (a_inst == "7")
        return "Strict scale";
      else if (a_inst == "8")
        return "Try to scale";
      else if (a_inst == "9")
        return "Stay on bidside";
      else if (a_inst == "0")
        return "Stay on offerside";
      else if (a_inst == "A")
        return "No cross";
      else if (a_inst == "C")
        return "Call first";
      else if (a_inst == "D")
        return "percent of volume";
      else if (a_inst == "E")
        return "Do not increase (DNI)";
      else if (a_inst == "F")
        return "Do not reduce (DNR)";
      else if (a_inst == "G")
        return "All or non (AON)";
      else if (a_inst == "I")
        return "Institutions only";
      else if (a_inst == "N")
        return "Non-negotiable";
      else if (a_inst == "S")
        return "Suspend";
      else if (a_inst == "U")
        return "Customer Display Instruction";
      else if (a_inst == "V")
        return "Netting (for Forex)";

      return a_inst;
    }

    /// <summary>
    /// Always produces twelve lines, one per key, each as label, tabs, ": " and value, ending with
    /// Environment.NewLine. Only OrdType, HandInst, ExecInst and TIF are decoded; the other eight
    /// values are shown as stored. For pairs OrdType=2 and TIF=0 the block contains "Ord Type\t\t:
    /// LMT" and "TIF\t\t: Day".
    /// </summary>
    public static string getBloombergFIXRemark(string a_remark)
    {
      NameValuePairs pairs = new NameValuePairs(a_remark);
      StringBuilder returnBuffer = new StringBuilder();

      returnBuffer.Append("Ord Type").Append("\t\t").Append(": ")
        .Append(getOrdType(pairs["OrdType"])).Append(Environment.NewLine);

      returnBuffer.Append("Hand Inst").Append("\t\t").Append(": ")
        .Append(getHandInst(pairs["HandInst"])).Append(Environment.NewLine);

      returnBuffer.Append("Exec Inst").Append("\t\t").Append(": ")
        .Append(getExecInst(pairs["ExecInst"])).Append(Environment.NewLine);

      // Longer labels take one tab instead of two so that the colons line up.
      returnBuffer.Append("Instructions").Append("\t").Append(": ")
        .Append(pairs["Inst"]).Append(Environment.NewLine);

      returnBuffer.Append("TIF").Append("\t\t").Append(": ")
        .Append(getTIF(pairs["TIF"])).Append(Environment.NewLine);

      returnBuffer.Append("Account").Append("\t\t").Append(": ")
        .Append(pairs["Acc"]).Append(Environment.NewLine);

      returnBuffer.Append("Stop").Append("\t\t").Append(": ")
        .Append(pairs["Stop"]).Append(Environment.NewLine);

      returnBuffer.Append("P/A*").Append("\t\t").Append(": ")
        .Append(pairs["P/A"]).Append(Environment.NewLine);

      returnBuffer.Append("GTD").Append("\t\t").Append(": ")
        .Append(pairs["GTD"]).Append(Environment.NewLine);

      returnBuffer.Append("Settle Date").Append("\t").Append(": ")
        .Append(pairs["SDate"]).Append(Environment.NewLine);

      returnBuffer.Append("JP Trade Date").Append("\t").Append(": ")
        .Append(pairs["JPTDate"]).Append(Environment.NewLine);

      returnBuffer.Append("CFD").Append("\t\t").Append(": ")
        .Append(pairs["CFD"]).Append(Environment.NewLine);

      return returnBuffer.ToString();
    }

    /// <summary>
    /// Does nothing when no order is loaded; otherwise queries only the data for the currently
    /// selected tab, keyed by the first row's cacc_order_id.
    /// </summary>
    private void refreshCurrentPage()
    {
      if (this.tableOrders.Rows.Count > 0)
      {
        string orderID = tableOrders.Rows[0]["cacc_order_id"].ToString();
        TabPage page = this.pagesGrid.SelectedTab;
        if (page == this.pageTrade)
        {
          // Trades are queried only when the order has an executed quantity; with zero, tableTrade
          // keeps whatever it held, which after retrieveOrder is nothing.
          if (Library.toDecimal(tableOrders.Rows[0]["exec_qty"]) != 0)
          {
            ParameterRow parameterRow = new ParameterRow();
            parameterRow.addParameter("cacc_order_id", orderID);
            System.Data.DataTable executeResult =
              ClientInfo.CurrentDBEngine.retrieveTable("ViewClOrderEnquiry.GetTrades", parameterRow);
            // Renamed to "trade" so the merge fills tableTrade.
            executeResult.TableName = this.tableTrade.TableName;
            // tableTrade has no primary key, so Merge appends rows; clearing first stops
            // reselecting the tab from duplicating the trades.
            this.tableTrade.Clear();
            this.dataSet.Merge(executeResult);
          }
        }
        else if (page == this.pageOrders)
        {
          ParameterRow parameterRow = new ParameterRow();
          parameterRow.addParameter("cacc_order_id", orderID);
          System.Data.DataTable executeResult =
            ClientInfo.CurrentDBEngine.retrieveTable("ViewClOrderEnquiry.GetSentOrders", parameterRow);
          // Unlike trades, the sent orders go straight to viewOrder as a new table and bypass the
          // shared DataSet.
          this.viewOrder.dataTable = executeResult;
        }
      }
    }

    /// <summary>
    /// Wired to the tab control's RetrievePage event in InitializeComponent, so choosing a tab
    /// loads that tab's data for the current order.
    /// </summary>
    private void pagesGrid_RetrievePage(object sender, System.EventArgs e)
    {
      this.refreshCurrentPage();
    }
  }
}
