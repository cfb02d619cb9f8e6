/*
 * Shows bond orders in a Janus grid bound to a DataTable and colours each row by its status text.
 * A BroadcastReceiver created in init feeds the view once initBroadcastReceiver connects it. Its
 * connection events are re-raised with this view as sender, and every message or reconnection
 * raises BondUpdated carrying the current table. Callers assign data through the dataTable
 * property, which renames incoming lower-case columns to the grid's column keys before rebinding.
 * Filters are kept in _filter and pushed both to the receiver and to the grid in
 * reconnectSocketConnector. Context-menu items added through addContextMenuFunction report their
 * function key through ContextMenuFunctionClicked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using lib.util;
using lib.ui;
using lib.ui.control;
using lib.data;
using lib.data.query;
using lib.client;
using lib.common;
using lib.common.message;
using lib.common.rule;
using lib.common.socket;
using lib.common.report;

using obmeno.common;
using obmeno.common.data;
using obmeno.common.rule;

using Janus.Windows.GridEX;
using System.Diagnostics;
using lib.streaming;

namespace obmeno.ui
{
  /// <summary>
  /// Summary description for ViewBondOrders.
  /// </summary>
  public class ViewBondOrders : UIView
  {
    protected UIGrid gridData;
    private System.ComponentModel.IContainer components;
    UIContextMenu contextMenu;
    MenuItem mnuFilterOrder;
    #region declare datatable for bond orders data
    private DataSet dataSet;
    private DataTable tableData;
    private System.Data.DataColumn colOrderStatus;
    private System.Data.DataColumn colTranId;
    private System.Data.DataColumn colClientAcc;
    private System.Data.DataColumn colBS;
    private System.Data.DataColumn colProductName;
    private System.Data.DataColumn colPrice;
    private System.Data.DataColumn colQty;
    private System.Data.DataColumn colAmt;
    private System.Data.DataColumn colCcy;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private System.Data.DataColumn dataColumn4;
    private System.Data.DataColumn dataColumn5;
    private System.Data.DataColumn dataColumn6;
    private System.Data.DataColumn dataColumn7;
    private System.Data.DataColumn dataColumn8;
    #endregion
    public bool upPushed;
    public bool downPushed;
    private UIGridColumnStyle gsStatus;
    private UIGridColumnStyle gsTranId;
    private UIGridColumnStyle gsClientAcc;
    private UIGridColumnStyle gsBS;
    private UIGridColumnStyle gsProduct;
    private UIGridColumnStyle gsPrice;
    private UIGridColumnStyle gsQty;
    private UIGridColumnStyle gsAmt;
    private UIGridColumnStyle gsCcy;
    private UIGridColumnStyle gsCreateUser;
    private UIGridColumnStyle gsCreateTime;
    private UIGridColumnStyle gsUpdateTime;
    private UIGridColumnStyle gsInputChannel;
    private UIGridColumnStyle gsTradeDate;
    private UIGridColumnStyle gsIssuer;
    private UIGridColumnStyle gsNetAmt;
    private UIGridColumnStyle gsTradeType;
    private UIGridColumnStyle gsAmtCalcType;
    #region event stuff
    /// <summary>
    /// Event data carrying the view's current table; the inherited Cancel flag lets a handler
    /// signal cancellation back to the raiser.
    /// </summary>
    public class BondEventArgs : System.ComponentModel.CancelEventArgs
    {
      public System.Data.DataTable dataTable;

      public BondEventArgs(System.Data.DataTable data)
        : base()
      {
        dataTable = data;
      }
    }
    public delegate void BondEventHandler(object sender, BondEventArgs e);
    /// <summary>
    /// These events re-raise the receiver's connection events with this view as sender instead of
    /// the receiver.
    /// </summary>
    public event lib.streaming.BroadcastReceiverEventHandler Disconnected;
    public event lib.streaming.BroadcastReceiverEventHandler Reconnected;
    public event lib.streaming.BroadcastReceiverEventHandler Reconnecting;
    public event BondEventHandler BondReceived;
    public event BondEventHandler BondUpdated;
    public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;
    public event Janus.Windows.GridEX.RowLoadEventHandler LoadingRow;
    public event Janus.Windows.GridEX.EditingCellEventHandler EditingCell;
    public event MouseEventHandler RowClick; //? when row is clicked.
    public event EventHandler ContextMenuPopup;

    #endregion

    #region Constructor
    private BroadcastReceiver broadcastReceiver;
    /// <summary>
    /// Both constructors run InitializeComponent before init, because init uses gridData and
    /// contextMenu, which InitializeComponent creates.
    /// </summary>
    public ViewBondOrders()
    {
      InitializeComponent();
      init();
    }
    public ViewBondOrders(System.ComponentModel.IContainer container)
    {
      InitializeComponent();
      init();
    }

    /// <summary>
    /// Wires the grid and the receiver; init does not connect the receiver, so no messages arrive
    /// until initBroadcastReceiver is called.
    /// </summary>
    private void init()
    {
      
        //no surprise, i'm using the grid, whats next.....
        initGrid(gridData);
        // The receiver is built from setting.getBondStoreUrl, and its four events are routed to
        // the handlers further down.
        broadcastReceiver = new BroadcastReceiver(setting.getBondStoreUrl);
        broadcastReceiver.Disconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Disconnected);
        broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(broadcastReceiver_MessageReceived);
        broadcastReceiver.Reconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnected);
        broadcastReceiver.Reconnecting += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnecting);
        contextMenu.Popup += new EventHandler(contextMenu_Popup);
      
    }
    #endregion
    /// <summary>
    /// Used by gridData_LoadingRow; static so other grids with the same column keys can reuse it.
    /// </summary>
    public static void rowFormatGrid(Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      // Rows with fewer than six cells are left unstyled before any cell is indexed.
      if (e.Row.Cells.Count < 6)
      {   //avoid array overflow exception.
        return;
      }
      // Matching is on upper-cased text, so "failed" and "FAILED" both give the pink row. Each
      // listed status gets a horizontal gradient from its colour to the window colour, with black
      // text. A status not listed keeps the row's existing style.
      switch ((string)e.Row.Cells[DataColumn.OrderStatus].Text.ToUpper())
      {
        // SUCCESS and DONE share YellowGreen, and CANCELLED BY SYS and TRIGGERED share WhiteSmoke,
        // so those pairs look the same in the grid.
        case "SUCCESS":
          e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
          e.Row.RowStyle.BackgroundColor = System.Drawing.Color.YellowGreen;
          e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
          e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
        case "FAILED":
          e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
          e.Row.RowStyle.BackgroundColor = System.Drawing.Color.Pink;
          e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
          e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
        case "PENDING":
            e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            e.Row.RowStyle.BackgroundColor = System.Drawing.Color.Orange;
            e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
            e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
        case "EXPIRED":
          e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
          e.Row.RowStyle.BackgroundColor = System.Drawing.Color.LightGray;
          e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
          e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
        case "CANCELLED":
          e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
          e.Row.RowStyle.BackgroundColor = System.Drawing.Color.DarkKhaki;
          e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
          e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
        case "CANCELLED BY SYS":
          e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
          e.Row.RowStyle.BackgroundColor = System.Drawing.Color.WhiteSmoke;
          e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
          e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
        case "TRIGGERED":
          e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
          e.Row.RowStyle.BackgroundColor = System.Drawing.Color.WhiteSmoke;
          e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
          e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
        case "DONE":
          e.Row.RowStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
          e.Row.RowStyle.BackgroundColor = System.Drawing.Color.YellowGreen;
          e.Row.RowStyle.BackgroundGradientColor = System.Drawing.SystemColors.Window;
          e.Row.RowStyle.ForeColor = System.Drawing.Color.Black;
          break;
      }
    }
      /// <summary>
      /// Keeps the eight core order columns out of the column chooser; static so it can be applied
      /// to any UIGrid with these keys.
      /// </summary>
      public static void initGrid(UIGrid a_grid)
      {
          a_grid.RootTable.Columns[DataColumn.OrderStatus].VisibleInColumnChooser = false;
          a_grid.RootTable.Columns[DataColumn.TranId].VisibleInColumnChooser = false;

          a_grid.RootTable.Columns[DataColumn.ClientAcc].VisibleInColumnChooser = false;
          a_grid.RootTable.Columns[DataColumn.BS].VisibleInColumnChooser = false;
          a_grid.RootTable.Columns[DataColumn.ProductName].VisibleInColumnChooser = false;
          a_grid.RootTable.Columns[DataColumn.Price].VisibleInColumnChooser = false;
          a_grid.RootTable.Columns[DataColumn.Qty].VisibleInColumnChooser = false;
          a_grid.RootTable.Columns[DataColumn.InputChannel].VisibleInColumnChooser = false;
      }
      
    /// <summary>
    /// init UI setttings.
    /// </summary>
    public override void initializeUI()
    {
      
    }

    /// <summary>
    /// Opens the streaming connection; until this call the view's event handlers receive nothing
    /// from the receiver.
    /// </summary>
    public void initBroadcastReceiver()
    {      
      broadcastReceiver.connect();
    }

    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The receiver handlers are detached before Close, so events raised during shutdown do not
      // reach a disposed view. Removing with a new delegate instance works because delegates
      // compare by target and method.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        if (broadcastReceiver != null)
        {
          broadcastReceiver.Disconnected -= new BroadcastReceiverEventHandler(broadcastReceiver_Disconnected);
          broadcastReceiver.MessageReceived -= new BroadcastReceiverEventHandler(broadcastReceiver_MessageReceived);
          broadcastReceiver.Reconnected -= new BroadcastReceiverEventHandler(broadcastReceiver_Reconnected);
          broadcastReceiver.Reconnecting -= new BroadcastReceiverEventHandler(broadcastReceiver_Reconnecting);
          broadcastReceiver.Close();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBondOrders));
      Janus.Windows.GridEX.GridEXLayout gridData_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
      this.gridData = new lib.ui.control.UIGrid();
      this.contextMenu = new lib.ui.control.UIContextMenu(this.components);
      this.mnuFilterOrder = new System.Windows.Forms.MenuItem();
      this.gsStatus = new lib.ui.control.UIGridColumnStyle();
      this.gsTranId = new lib.ui.control.UIGridColumnStyle();
      this.gsClientAcc = new lib.ui.control.UIGridColumnStyle();
      this.gsBS = new lib.ui.control.UIGridColumnStyle();
      this.gsProduct = new lib.ui.control.UIGridColumnStyle();
      this.gsPrice = new lib.ui.control.UIGridColumnStyle();
      this.gsQty = new lib.ui.control.UIGridColumnStyle();
      this.gsAmt = new lib.ui.control.UIGridColumnStyle();
      this.gsCcy = new lib.ui.control.UIGridColumnStyle();
      this.gsCreateUser = new lib.ui.control.UIGridColumnStyle();
      this.gsCreateTime = new lib.ui.control.UIGridColumnStyle();
      this.gsUpdateTime = new lib.ui.control.UIGridColumnStyle();
      this.gsInputChannel = new lib.ui.control.UIGridColumnStyle();
      this.gsTradeDate = new lib.ui.control.UIGridColumnStyle();
      this.gsIssuer = new lib.ui.control.UIGridColumnStyle();
      this.gsNetAmt = new lib.ui.control.UIGridColumnStyle();
      this.gsTradeType = new lib.ui.control.UIGridColumnStyle();
      this.gsAmtCalcType = new lib.ui.control.UIGridColumnStyle();
      this.dataSet = new System.Data.DataSet();
      this.tableData = new System.Data.DataTable();
      this.colOrderStatus = new System.Data.DataColumn();
      this.colClientAcc = new System.Data.DataColumn();
      this.colBS = new System.Data.DataColumn();
      this.colProductName = new System.Data.DataColumn();
      this.colAmt = new System.Data.DataColumn();
      this.colPrice = new System.Data.DataColumn();
      this.colTranId = new System.Data.DataColumn();
      this.colCcy = new System.Data.DataColumn();
      this.colQty = new System.Data.DataColumn();
      this.dataColumn1 = new System.Data.DataColumn();
      this.dataColumn2 = new System.Data.DataColumn();
      this.dataColumn3 = new System.Data.DataColumn();
      this.dataColumn4 = new System.Data.DataColumn();
      this.dataColumn5 = new System.Data.DataColumn();
      this.dataColumn6 = new System.Data.DataColumn();
      this.dataColumn7 = new System.Data.DataColumn();
      this.dataColumn8 = new System.Data.DataColumn();
      ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
      this.SuspendLayout();
      // 
      // gridData
      // 
      this.gridData.ContextMenu = this.contextMenu;
      this.gridData.DataSource = this.tableData;
      this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridData.GroupByBoxVisible = false;
      gridData_Layout_0.IsCurrentLayout = true;
      gridData_Layout_0.Key = "Layout";
      gridData_Layout_0.LayoutString = resources.GetString("gridData_Layout_0.LayoutString");
      this.gridData.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridData_Layout_0});
      this.gridData.Location = new System.Drawing.Point(0, 0);
      this.gridData.Name = "gridData";
      this.gridData.Size = new System.Drawing.Size(1077, 156);
      this.gridData.TabIndex = 2;
      this.gridData.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_FormattingRow);
      this.gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_LoadingRow);
      this.gridData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridData_MouseDown);
      this.gridData.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridData_EditingCell);
      this.gridData.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gridData_ApplyingFilter);
      // 
      // mnuFilterOrder
      // 
      this.mnuFilterOrder.Index = 23;
      this.mnuFilterOrder.Text = "Hide Order Row";
      // 
      // gsStatus
      // 
      this.gsStatus.DataMember = "Status";
      this.gsStatus.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsStatus.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsStatus.HeaderText = "status";
      this.gsStatus.MinColumnWidthResizeMask = 37;
      this.gsStatus.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsStatus.VisibleInColumnChooser = false;
      // 
      // gsTranId
      // 
      this.gsTranId.DataMember = "TRAN_ID";
      this.gsTranId.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsTranId.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsTranId.HeaderText = "tran id";
      this.gsTranId.MinColumnWidthResizeMask = 37;
      this.gsTranId.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsTranId.VisibleInColumnChooser = false;
      // 
      // gsClientAcc
      // 
      this.gsClientAcc.DataMember = "CLIENT_ACC_ID";
      this.gsClientAcc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsClientAcc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsClientAcc.HeaderText = "acc id";
      this.gsClientAcc.MinColumnWidthResizeMask = 37;
      this.gsClientAcc.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsClientAcc.VisibleInColumnChooser = false;
      this.gsClientAcc.Width = 84;
      // 
      // gsBS
      // 
      this.gsBS.DataMember = "BS";
      this.gsBS.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsBS.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsBS.HeaderText = "bs";
      this.gsBS.MinColumnWidthResizeMask = 37;
      this.gsBS.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsBS.VisibleInColumnChooser = false;
      // 
      // gsProduct
      // 
      this.gsProduct.DataMember = "PRODUCT_ID";
      this.gsProduct.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsProduct.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsProduct.HeaderText = "product";
      this.gsProduct.MinColumnWidthResizeMask = 37;
      this.gsProduct.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsProduct.VisibleInColumnChooser = false;
      // 
      // gsPrice
      // 
      this.gsPrice.DataMember = "PRICE";
      this.gsPrice.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsPrice.FormatString = "N8";
      this.gsPrice.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsPrice.HeaderText = "price";
      this.gsPrice.MinColumnWidthResizeMask = 37;
      this.gsPrice.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsPrice.VisibleInColumnChooser = false;
      // 
      // gsQty
      // 
      this.gsQty.DataMember = "QTY";
      this.gsQty.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsQty.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsQty.HeaderText = "quantity";
      this.gsQty.MinColumnWidthResizeMask = 37;
      this.gsQty.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsQty.VisibleInColumnChooser = false;
      // 
      // gsAmt
      // 
      this.gsAmt.DataMember = "gross_amount";
      this.gsAmt.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsAmt.FormatString = "N2";
      this.gsAmt.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsAmt.HeaderText = "amt";
      this.gsAmt.MinColumnWidthResizeMask = 37;
      this.gsAmt.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsAmt.VisibleInColumnChooser = false;
      // 
      // gsCcy
      // 
      this.gsCcy.DataMember = "CCY";
      this.gsCcy.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsCcy.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsCcy.HeaderText = "ccy";
      this.gsCcy.MinColumnWidthResizeMask = 37;
      this.gsCcy.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsCcy.VisibleInColumnChooser = false;
      // 
      // gsCreateUser
      // 
      this.gsCreateUser.DataMember = "login_name";
      this.gsCreateUser.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsCreateUser.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsCreateUser.HeaderText = "login name";
      this.gsCreateUser.MinColumnWidthResizeMask = 37;
      this.gsCreateUser.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsCreateUser.VisibleInColumnChooser = false;
      // 
      // gsCreateTime
      // 
      this.gsCreateTime.DataMember = "create_time";
      this.gsCreateTime.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsCreateTime.FormatString = "##-YYYY";
      this.gsCreateTime.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsCreateTime.HeaderText = "create time";
      this.gsCreateTime.MinColumnWidthResizeMask = 37;
      this.gsCreateTime.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsCreateTime.VisibleInColumnChooser = false;
      // 
      // gsUpdateTime
      // 
      this.gsUpdateTime.DataMember = "ts_update_time";
      this.gsUpdateTime.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsUpdateTime.FormatString = "##-YYYY";
      this.gsUpdateTime.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsUpdateTime.HeaderText = "update time";
      this.gsUpdateTime.MinColumnWidthResizeMask = 37;
      this.gsUpdateTime.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsUpdateTime.VisibleInColumnChooser = false;
      // 
      // gsInputChannel
      // 
      this.gsInputChannel.DataMember = "input_channel";
      this.gsInputChannel.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsInputChannel.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsInputChannel.HeaderText = "input channel";
      this.gsInputChannel.MinColumnWidthResizeMask = 37;
      this.gsInputChannel.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsInputChannel.VisibleInColumnChooser = false;
      // 
      // gsTradeDate
      // 
      this.gsTradeDate.DataMember = "trd_date";
      this.gsTradeDate.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsTradeDate.FormatString = "MMM-dd-yyyy";
      this.gsTradeDate.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsTradeDate.HeaderText = "trade date";
      this.gsTradeDate.MinColumnWidthResizeMask = 37;
      this.gsTradeDate.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsTradeDate.VisibleInColumnChooser = false;
      // 
      // gsIssuer
      // 
      this.gsIssuer.DataMember = "ISSUER";
      this.gsIssuer.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsIssuer.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsIssuer.HeaderText = "issuer";
      this.gsIssuer.MinColumnWidthResizeMask = 37;
      this.gsIssuer.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsIssuer.VisibleInColumnChooser = false;
      // 
      // gsNetAmt
      // 
      this.gsNetAmt.DataMember = "NET_AMT";
      this.gsNetAmt.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsNetAmt.FormatString = "N2";
      this.gsNetAmt.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsNetAmt.HeaderText = "net_amt";
      this.gsNetAmt.MinColumnWidthResizeMask = 37;
      this.gsNetAmt.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsNetAmt.VisibleInColumnChooser = false;
      // 
      // gsTradeType
      // 
      this.gsTradeType.DataMember = "TRADE_TYPE";
      this.gsTradeType.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsTradeType.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsTradeType.HeaderText = "trade type";
      this.gsTradeType.MinColumnWidthResizeMask = 37;
      this.gsTradeType.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsTradeType.VisibleInColumnChooser = false;
      // 
      // gsAmtCalcType
      // 
      this.gsAmtCalcType.DataMember = "AMT_CALC_TYPE";
      this.gsAmtCalcType.EditType = Janus.Windows.GridEX.EditType.NoEdit;
      this.gsAmtCalcType.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.gsAmtCalcType.HeaderText = "calc type";
      this.gsAmtCalcType.MinColumnWidthResizeMask = 37;
      this.gsAmtCalcType.TextAlignment = lib.ui.control.UITextAlignment.General;
      this.gsAmtCalcType.VisibleInColumnChooser = false;
      // 
      // dataSet
      // 
      this.dataSet.DataSetName = "NewDataSet";
      this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
      // 
      // tableData
      // 
      this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.colOrderStatus,
            this.dataColumn1,
            this.colClientAcc,
            this.colBS,
            this.colProductName,
            this.colAmt,
            this.colPrice,
            this.colQty,
            this.dataColumn4,
            this.colCcy,
            this.dataColumn2,
            this.dataColumn3,
            this.colTranId,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
      this.tableData.TableName = "mgr_listOrder";
      // 
      // colOrderStatus
      // 
      this.colOrderStatus.ColumnName = "Status";
      // 
      // colClientAcc
      // 
      this.colClientAcc.ColumnName = "CLIENT_ACC_ID";
      // 
      // colBS
      // 
      this.colBS.ColumnName = "BS";
      // 
      // colProductName
      // 
      this.colProductName.ColumnName = "PRODUCT_ID";
      // 
      // colAmt
      // 
      this.colAmt.ColumnName = "NET_AMT";
      this.colAmt.DataType = typeof(double);
      // 
      // colPrice
      // 
      this.colPrice.ColumnName = "PRICE";
      this.colPrice.DataType = typeof(double);
      // 
      // colTranId
      // 
      this.colTranId.Caption = "tran_id";
      this.colTranId.ColumnName = "TRAN_ID";
      // 
      // colCcy
      // 
      this.colCcy.ColumnName = "CCY";
      // 
      // colQty
      // 
      this.colQty.ColumnName = "QTY";
      this.colQty.DataType = typeof(double);
      // 
      // dataColumn1
      // 
      this.dataColumn1.ColumnName = "TYPE";
      // 
      // dataColumn2
      // 
      this.dataColumn2.ColumnName = "login_name";
      // 
      // dataColumn3
      // 
      this.dataColumn3.ColumnName = "create_time";
      // 
      // dataColumn4
      // 
      this.dataColumn4.ColumnName = "gross_amount";
      this.dataColumn4.DataType = typeof(double);
      // 
      // dataColumn5
      // 
      this.dataColumn5.ColumnName = "trd_date";
      // 
      // dataColumn6
      // 
      this.dataColumn6.ColumnName = "AMT_CALC_TYPE";
      // 
      // dataColumn7
      // 
      this.dataColumn7.ColumnName = "trade_type";
      // 
      // dataColumn8
      // 
      this.dataColumn8.ColumnName = "ISSUER";
      // 
      // ViewBondOrders
      // 
      this.Controls.Add(this.gridData);
      this.Name = "ViewBondOrders";
      this.Size = new System.Drawing.Size(1077, 156);
      ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region trace and debug
    /// <summary>
    /// The control's Name is added to the tag so that output from several instances can be told
    /// apart.
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param)
    {
      lib.Trace.debugOut("[ViewConsolidatedOrders][" + this.Name + "] " + a_msg, a_param);
    }
    #endregion

    #region Event UI
    #region Event for grid
    /// <summary>
    /// The public LoadingRow event is raised from the grid's FormattingRow event; the grid's own
    /// LoadingRow goes to rowFormatGrid instead.
    /// </summary>
    private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      if (LoadingRow != null)
      {
        LoadingRow(this, e);
      }
    }
    
    #endregion

      #region IBroadcastReceiver Members
      /// <summary>
      /// Shared by the reconnect and message handlers; each call replaces it with fresh args around
      /// the current table.
      /// </summary>
      BondEventArgs m_eventarg;
      /// <summary>
      /// After forwarding Reconnected, BondUpdated is raised with the current table so listeners
      /// can refresh after the connection returns.
      /// </summary>
      private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
      {
      if (Reconnected != null)
      {
        Reconnected(this, e);
      }

      m_eventarg = new BondEventArgs(dataTable);
      if (BondUpdated != null)
      {
        BondUpdated(this, m_eventarg);
      }

      }

      private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
      {
      if (Reconnecting != null)
      {
        Reconnecting(this, e);
      }
      }

      private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
      {
      if (Disconnected != null)
      {
        Disconnected(this, e);
      }
      }

     /// <summary>
     /// Setter renames the incoming table's columns to the grid's keys, e.g. "ord_status" becomes
     /// "Status" and "net_amt" becomes "NET_AMT". It then makes that table the bound source.
     /// </summary>
     public DataTable dataTable
      {
      set
      {

        // Renaming changes the caller's table itself. The name lookup falls back to a
        // case-insensitive match, so an upper-case "TRAN_ID" is found and renamed to itself. A
        // column missing under any casing makes the indexer return null and the assignment throw
        // NullReferenceException.
        value.Columns["tran_id"].ColumnName = "TRAN_ID";

        
        value.Columns["client_acc_id"].ColumnName = "CLIENT_ACC_ID";
        value.Columns["bs"].ColumnName = "BS";
        value.Columns["product_id"].ColumnName = "PRODUCT_ID";
        value.Columns["qty"].ColumnName = "QTY";
        value.Columns["ord_status"].ColumnName = "Status";
        value.Columns["price"].ColumnName = "PRICE";
        value.Columns["net_amt"].ColumnName = "NET_AMT";
        value.Columns["ccy"].ColumnName = "CCY";

        // The designer-built table is replaced as tableData; later reads, clearAllRows and
        // BondEventArgs all use the assigned table.
        tableData = value;
        gridData.DataSource = tableData;
        
      }
      get { return tableData; }
      }

     public void clearAllRows()
     {
      // Clears the rows of whichever table was last assigned through dataTable.
      tableData.Rows.Clear();
     }

    /// <summary>
    /// The message in e is not read here; listeners receive the current table through BondUpdated
    /// and reload from it themselves.
    /// </summary>
    private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
    {


      m_eventarg = new BondEventArgs(dataTable);
      if (BondUpdated != null)
      {
        BondUpdated(this, m_eventarg);
      }
    }
      
      #endregion
    

    /// <summary>
    /// Existing sort keys are dropped first. Columns are added in array order, so with
    /// {"Status","TRAN_ID"} rows sort by status and then by transaction id.
    /// </summary>
    public void setSortOrder(string[] a_sort_columns)
    {
      gridData.RootTable.SortKeys.Clear();
      foreach (string col in a_sort_columns)
      {
        gridData.RootTable.SortKeys.Add(gridData.RootTable.Columns[col]);
      }
    }
    #endregion

    #region rule to change grid
    private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      rowFormatGrid(e);
    }

    #endregion
    #region filter
    #region fields
    /// <summary>
    /// Current streaming filter; setFilter replaces its contents, and reconnectSocketConnector
    /// copies it for the receiver and the grid.
    /// </summary>
    private lib.streaming.StreamingFilter _filter = new lib.streaming.StreamingFilter();
    private bool _autoRefreshFilterWhenRemove = true;
    #endregion

    #region methods
    /// <summary>
    /// Convenience overload that always applies the filter through reconnectSocketConnector.
    /// </summary>
    public void setFilter(lib.streaming.StreamingFilter a_filter)
    {
      setFilter(a_filter, true);
    }

    public void setFilter(lib.streaming.StreamingFilter a_filter, bool a_refresh_filter)
    {
      // The field keeps its own instance: it is cleared and refilled from a_filter rather than
      // replaced by it.
      _filter.Clear();
      _filter.appendFilters(a_filter);

      if (a_refresh_filter)
      {
        reconnectSocketConnector();
      }
    }
    /// <summary>
    /// Pushes _filter to the receiver and rebuilds the grid's filters from the same serialized
    /// form.
    /// </summary>
    public void reconnectSocketConnector()
    {
      if (broadcastReceiver != null)
        broadcastReceiver.Close();
      StreamingFilter m_stream_filter = new StreamingFilter();
      m_stream_filter.appendFilters(_filter);
      // A filter is handed to the receiver only when it serializes to a non-empty string;
      // otherwise the receiver keeps whatever Filters it had.
      if (m_stream_filter.SerializedFilters.Length > 0) broadcastReceiver.Filters = m_stream_filter;

      gridData.RootTable.FilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;

      // While filters are removed and re-added, ignore_gridData_ApplyingFilter stops
      // gridData_ApplyingFilter from running gsHistoricalOrdersApplyFilter. The flag is set only
      // if automatic filtering was active beforehand.
      if (Janus.Windows.GridEX.FilterMode.Automatic == gridData.FilterMode) ignore_gridData_ApplyingFilter=true;
      gridData.FilterMode = Janus.Windows.GridEX.FilterMode.None;
      gridData.RemoveFilters();
      addGridFilter(m_stream_filter.SerializedFilters);
      // "*" or an empty string means no stored choice, so the default column set is used.
      if ((m_gridVisibleCols == "*") || m_gridVisibleCols == string.Empty)
        m_gridVisibleCols = defaultVisibleColumns();

      gridData.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
      if (ignore_gridData_ApplyingFilter) gridData.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
      // The flag is cleared only after FilterMode is back to Automatic, so later user filtering
      // reaches the handler again.
      ignore_gridData_ApplyingFilter = false;

      debugOut(m_stream_filter.SerializedFilters);
      debugOut("m_gridVisibleCols ="+m_gridVisibleCols);

      // Reapplies the stored column choice, because removing and re-adding filters happens on the
      // grid's root table.
      setColumnsVisible(m_gridVisibleCols);
   
  }

    public void setColumnsVisible(string a_columns)
    {
      // The string is stored so that reconnectSocketConnector can reapply the same columns after
      // rebuilding filters.
      m_gridVisibleCols = a_columns;
      UIUtil.setColumnsVisibility(gridData.RootTable, a_columns);
    }
    #endregion

    #endregion
    #region filter no longer used
    #region methods
    private void gridData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Records what lies under the mouse at each press so that later code can tell which row or
      // column a context-menu action refers to.
      _gridHitTestInfo = gridData.HitTest(new System.Drawing.Point(e.X, e.Y));
    }
    private void gridData_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
    {
      // Editing is cancelled before listeners run. Handlers receive the same args, so one that
      // sets e.Cancel back to false lets the edit go ahead.
      e.Cancel = true;
      if (EditingCell != null)
      {
        EditingCell(this, e);
      }
    }

    private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (RowClick != null)
      {
        RowClick(this, e);
      }
    }
    #endregion
    #endregion
    #region context menu
    #region declaration
    Janus.Windows.GridEX.GridHitTestInfo _gridHitTestInfo = null;
    /// <summary>
    /// Menu item that carries a function key next to its text; resetText restores the text given to
    /// the constructor after callers change Text.
    /// </summary>
    public class ContextMenuItem : System.Windows.Forms.MenuItem
    {
      private string _contextMenuFunction;
      public string contextMenuFunction { get { return _contextMenuFunction; } }
      private string _text;
      public void resetText()
      {
        base.Text = _text;
      }
      public ContextMenuItem(string a_func, string a_text)
      {
        _contextMenuFunction = a_func;
        _text = a_text;
        base.Text = a_text;
      }
    }

    /// <summary>
    /// Event data holding the function key of the clicked ContextMenuItem.
    /// </summary>
    public class ContextMenuFunctionEventArgs : System.EventArgs
    {
      private string _contextMenuFunction;
      public string contextMenuFunction { get { return _contextMenuFunction; } }

      public ContextMenuFunctionEventArgs(string a_func)
      {
        _contextMenuFunction = a_func;
      }
    }

    public delegate void ContextMenuFunctionEventHandler(object sender, ContextMenuFunctionEventArgs e);
    #endregion

    /// <summary>
    /// Inserts the item at a_index in the context menu, shifting later items down. Its clicks
    /// surface as ContextMenuFunctionClicked carrying a_func_key.
    /// </summary>
    public ContextMenuItem addContextMenuFunction(string a_func_key, string a_text, int a_index)
    {
      ContextMenuItem m_item = new ContextMenuItem(a_func_key, a_text);
      m_item.Click += new EventHandler(mnuItem_Click);
      contextMenu.MenuItems.Add(a_index, m_item);
      return m_item;
    }

    private void contextMenu_Popup(object sender, System.EventArgs e)
    {
      if (ContextMenuPopup != null)
      {
        ContextMenuPopup(this, e);
      }
    }
    #region Hide Order Row
    /// <summary>
    /// Checked means an IsEmpty condition on ORDER_ID is active, so only rows with an empty
    /// ORDER_ID are shown.
    /// </summary>
    public void toggleFilterOrderRow()
    {
      if (mnuFilterOrder.Checked)
      {
        // Only the first ORDER_ID condition is removed; the break also ends the enumeration right
        // after the collection changes.
        foreach (Janus.Windows.GridEX.GridEXFilterCondition item in gridData.RootTable.FilterConditions)
        {
          if (item.Column.Key == "ORDER_ID")
          {
            gridData.RootTable.FilterConditions.Remove(item);
            break;
          }
        }
      }
      else
      {
        gridData.RootTable.FilterConditions.Add(new Janus.Windows.GridEX.GridEXFilterCondition(gridData.RootTable.Columns["ORDER_ID"], Janus.Windows.GridEX.ConditionOperator.IsEmpty, 0));
      }
      // The check mark is flipped after the filter change, so it always reflects whether the
      // condition was just added.
      mnuFilterOrder.Checked = !mnuFilterOrder.Checked;
      return;
    }
    #endregion
    private void mnuItem_Click(object sender, System.EventArgs e)
    {
      if (ContextMenuFunctionClicked != null)
      {
        // Only items created by addContextMenuFunction subscribe to this handler, so the sender is
        // always a ContextMenuItem.
        ContextMenuFunctionClicked(this, new ContextMenuFunctionEventArgs(((ContextMenuItem)sender).contextMenuFunction));
      }
    }
    #endregion
    #region properties

    public UIGrid grid
    {
      get
      {
        return this.gridData;
      }
    }
   
    /// <summary>
    /// Set by reconnectSocketConnector to suppress gridData_ApplyingFilter while grid filters are
    /// rebuilt.
    /// </summary>
    private bool ignore_gridData_ApplyingFilter = false;

    /// <summary>
    /// DefaultValue(true) matches the field's initial value, so the designer serializes the
    /// property only when it is changed to false.
    /// </summary>
    [DefaultValue(true)]
    public bool autoRefreshFilterWhenRemove
    {
      get
      {
        return _autoRefreshFilterWhenRemove;
      }
      set
      {
        _autoRefreshFilterWhenRemove = value;
      }
    }


    /// <summary>
    /// Filtering is delegated unless reconnectSocketConnector is rebuilding filters.
    /// </summary>
    private void gridData_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (ignore_gridData_ApplyingFilter) return;
      rowApplyFilterGrid(gridData, e);
    }

    /// <summary>
    /// A new gsHistoricalOrdersApplyFilter is created for the given grid on each call; static so
    /// other grids can share the same filter rules.
    /// </summary>
    public static void rowApplyFilterGrid(Janus.Windows.GridEX.GridEX a_grid, System.ComponentModel.CancelEventArgs e)
    {
      gsHistoricalOrdersApplyFilter m_filterhandler = new gsHistoricalOrdersApplyFilter(a_grid);
      m_filterhandler.rowApplyFilterGrid(e);
    }
    #endregion
  }
}
