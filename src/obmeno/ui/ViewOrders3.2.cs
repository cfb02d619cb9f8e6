/*
 * Shows a live list of orders in a grid and keeps it in step with a streaming broadcast receiver.
 * initializeUI binds an empty DataTable and calls setFilter, which creates and connects the
 * receiver on first use, registers the streaming fields and applies the filter. Incoming messages
 * raise SelectedRowChanged when they touch the selected order. fastMergeOrders merges rows by
 * order_id or appends new ones, and the static updateOrder sends an amendment and merges its
 * result the same way. Grid, menu and receiver events are re-raised to the host, and callers can
 * add context-menu functions whose clicks come back as OrderContextMenuFunctionClicked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.common;
using lib.extension;
using lib.ui.control;
using lib.ui.events;
using lib.ui.util;
using lib.util;
using lib.streaming;
using lib.client;
using obmeno.order;
using obmeno.control;

namespace obmeno.ui 
{
	/// <summary>
	/// The orders view
	/// </summary>
	public class ViewOrders3 : lib.ui.control.UIView
	{
		#region delegate
		public delegate void OrderEventHandler(object sender, OrderEventArgs e);
		/// <summary>
		/// Handler for the context-menu function events; its args carry only the function key of
		/// the clicked OrderContextMenuItem.
		/// </summary>
		public delegate void OrderContextMenuFunctionEventHandler(object sender, OrderContextMenuFunctionEventArgs e);
		#endregion

		#region event
		/// <summary>
		/// These three events are re-raised from the broadcast receiver's own events, with this
		/// view as sender and the receiver's args passed on unchanged.
		/// </summary>
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;
		public event OrderEventHandler OrderReceived;
		public event OrderEventHandler OrderUpdated;
		public event OrderContextMenuFunctionEventHandler OrderContextMenuFunctionClicked;
		public event Janus.Windows.GridEX.RowLoadEventHandler LoadingRow;
		public event Janus.Windows.GridEX.EditingCellEventHandler EditingCell;
		public event MouseEventHandler RowClick;
		public event EventHandler OrderContextMenuPopup;
		/// <summary>
		/// Declared as a plain EventHandler, but every raise in this class passes an
		/// OrderEventArgs, so subscribers can cast e to reach the order.
		/// </summary>
		public event EventHandler SelectedRowChanged;
		public event EventHandler ActionSettleClick;
		/// <summary>
		/// Raised only from timerAcceptChange_Tick, and only while requestAcceptChange is true.
		/// </summary>
		public event EventHandler OrderAcceptChange;
		#endregion
		/// <summary>
		/// -1 means no row; clearAllRows resets it to -1.
		/// </summary>
		private int selectedOrderRowNo = -1;
		private DSOrders dsOrders;
		/// <summary>
		/// Stays null until setFilter or initBroadcastReceiver runs; fastMergeOrders appends
		/// unknown orders and gridOrder_MouseDown pages only while it is non-null.
		/// </summary>
		private BroadcastReceiver broadcastReceiver;
		protected UIGrid gridOrder;
		private System.ComponentModel.IContainer components;
		private UIGridColumnStyle gsPrice;
		private UIGridColumnStyle gsQty;
		private UIGridColumnStyle gsExecQty;
		private UIGridColumnStyle gsOutstandQty;
		private UIGridColumnStyle gsCreateTime;
		private UIGridColumnStyle gsOrderNo;
		private UIGridColumnStyle gsOrderStatus;
		private UIGridColumnStyle gsClientAccCode;
		private UIGridColumnStyle gsProductCode;
		private UIGridColumnStyle gsBSFlag;
		private UIGridColumnStyle gsCreateUser;
		private UIGridColumnStyle gsOrderType;
		private UIGridColumnStyle gsInputChannel;
	
		private UIGridColumnStyle gsUpdateUser;
		private UIGridColumnStyle gsUpdateTime;
		private UIGridColumnStyle gsDealerUser;
		private UIGridColumnStyle gsAck;
		private UIGridColumnStyle gsAE; 
		private UIGridColumnStyle gsCRAmendStatus;
		private UIGridColumnStyle gsCRPrice;
		private UIGridColumnStyle gsCRQty;
		private UIGridColumnStyle gsCRAction;
		private UIGridColumnStyle gsExchange;
		private UIGridColumnStyle gsProductName;
		private UIGridColumnStyle gsClientAccName;
		public UIContextMenu contextMenu;
		private UIGridColumnStyle gsOrderStatusName;
		private UIGridColumnStyle gsReleaseCond;
		private UIGridColumnStyle gsExchangeBrokerCode;
		private UIGridColumnStyle gsExchangeOrderNo;
		private UIGridColumnStyle gsReference;
		private UIGridColumnStyle gsExchangeTime;
		private UIGridColumnStyle gsBuyQty;
		private UIGridColumnStyle gsSellQty;
		private UIGridColumnStyle gsRowNo;
		private MenuItem mnuFilterOrder;
		private UIGridColumnStyle gsExecAvgPrice;
		private UIGridColumnStyle gsAmt;
		private UIGridColumnStyle gsRejectQty;
		private UIGridColumnStyle gsExchangeDevice;
		private UIGridColumnStyle gsOrderExpiryDate;
		private UIGridColumnStyle gsReference1;
		private UIGridColumnStyle gsApproveReason;
		private System.Windows.Forms.ImageList imageList;
		private UIGridColumnStyle gsOrderStatusIcon;
		private UIGridColumnStyle gsApproveUser;
		private UIGridColumnStyle gsLastCRUser;
		private MenuItem menuItem1;
		private UIGridColumnStyle gsAckTime;
		private UIGridColumnStyle gsRouting;
		private UIGridColumnStyle gsAutoNotifyChannel;
		private UIGridColumnStyle gsOrderId;
		public ContextMenuPrice contextMenuPrice;
		public ContextMenuQty contextMenuQty;
		private UIGridColumnStyle gsCaccOrderId;
		private UIGridColumnStyle gsActionSettle;
		private UIGridColumnStyle gsTriggerPrice;
		private UIGridColumnStyle gsTargetPrice;
		private UIGridColumnStyle gsStopPrice;
		private UIGridColumnStyle gsTrailingStopPrice;
		private UIGridColumnStyle gsNextTrailStopPrice;
		private UIGridColumnStyle gsTriggerPrice2;
		private UIGridColumnStyle gsConditionCode;
		private UIGridColumnStyle gsCharge;
		private UIGridColumnStyle gsExchangeOrderInfo;
		private UIGridColumnStyle gsProductGrp;
		private UIGridColumnStyle gsContractDate;
		private UIGridColumnStyle gsCcy;
		private UIGridColumnStyle gsSettCcy;
		private UIGridColumnStyle gsHidden;
		private UIGridColumnStyle gsOrderValidity;
		private UIGridColumnStyle gsExecAmt;
		private UIGridColumnStyle gsExecTime;
		private UIGridColumnStyle gsAllocatedStatus;
		private UIGridColumnStyle gsT1Session;
		private lib.ui.control.UIGridColumnStyle gsPriceUpAction;
		private lib.ui.control.UIGridColumnStyle gsPriceDownAction;
		/// <summary>
		/// Set to true by addContextMenuFunction; from then on viewOrder_KeyDown returns at once.
		/// </summary>
		private bool disableKeyMapping = false;
		/// <summary>
		/// Checked on each timer tick; the OrderAcceptChange event is raised only while this is
		/// true.
		/// </summary>
		private bool requestAcceptChange=false;
		private System.Windows.Forms.Timer timerAcceptChange;
		private lib.ui.control.UIGridColumnStyle gsNetAmt;
		private lib.ui.control.UIGridColumnStyle gsIsInternalOddLot;
		private bool enableOrderJournalPriceUpDownButton = false;
		private UIGridColumnStyle gsRoutingCaccID;
		private UIGridColumnStyle gsSgxShortsell;
		private UIGridColumnStyle gsSgxForcekey;
		private UIGridColumnStyle gsSgxAmalgamation;
        private UIGridColumnStyle gsExContra;
        private UIGridColumnStyle gsExContractNo;
        private UIGridColumnStyle gsExAmalgamation;
        private UIGridColumnStyle gsExNotifyWarning;
        private UIGridColumnStyle gsExBrokerId;
        private UIGridColumnStyle gsExBrokerName;
        private UIGridColumnStyle gsAuthPersonName;
        private PriceSpreadChecker priceChecker = new PriceSpreadChecker();


		#region constructor ViewOrders
		/// <summary>
		/// Builds the controls only; data binding and the streaming connection start later, in
		/// initializeUI.
		/// </summary>
		public ViewOrders3()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Adding itself to the container lets the container dispose this view together with the
		/// other components it holds.
		/// </summary>
		public ViewOrders3(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			this.InitializeComponent();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The imageList and timerAcceptChange were created with this.components, so disposing
			// the container releases both of them.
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
		/// This method is required for Windows.Forms Class Composition Designer support. 
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrders3));
			this.gridOrder = new lib.ui.control.UIGrid();
			this.gsOrderId = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderStatusIcon = new lib.ui.control.UIGridColumnStyle();
			this.gsRowNo = new lib.ui.control.UIGridColumnStyle();
			this.gsPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsStopPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsTriggerPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsTriggerPrice2 = new lib.ui.control.UIGridColumnStyle();
			this.gsTargetPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsTrailingStopPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsNextTrailStopPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsQty = new lib.ui.control.UIGridColumnStyle();
			this.gsExecQty = new lib.ui.control.UIGridColumnStyle();
			this.gsOutstandQty = new lib.ui.control.UIGridColumnStyle();
			this.gsExecAvgPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsExecAmt = new lib.ui.control.UIGridColumnStyle();
			this.gsNetAmt = new lib.ui.control.UIGridColumnStyle();
			this.gsCreateTime = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderNo = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderStatus = new lib.ui.control.UIGridColumnStyle();
			this.gsClientAccCode = new lib.ui.control.UIGridColumnStyle();
			this.gsClientAccName = new lib.ui.control.UIGridColumnStyle();
			this.gsProductCode = new lib.ui.control.UIGridColumnStyle();
			this.gsProductName = new lib.ui.control.UIGridColumnStyle();
			this.gsProductGrp = new lib.ui.control.UIGridColumnStyle();
			this.gsHidden = new lib.ui.control.UIGridColumnStyle();
			this.gsBSFlag = new lib.ui.control.UIGridColumnStyle();
			this.gsCreateUser = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderType = new lib.ui.control.UIGridColumnStyle();
			this.gsAmt = new lib.ui.control.UIGridColumnStyle();
			this.gsInputChannel = new lib.ui.control.UIGridColumnStyle();
			this.gsCharge = new lib.ui.control.UIGridColumnStyle();
			this.gsUpdateUser = new lib.ui.control.UIGridColumnStyle();
			this.gsUpdateTime = new lib.ui.control.UIGridColumnStyle();
			this.gsApproveUser = new lib.ui.control.UIGridColumnStyle();
			this.gsLastCRUser = new lib.ui.control.UIGridColumnStyle();
			this.gsDealerUser = new lib.ui.control.UIGridColumnStyle();
			this.gsAuthPersonName = new lib.ui.control.UIGridColumnStyle();
			this.gsAck = new lib.ui.control.UIGridColumnStyle();
			this.gsAckTime = new lib.ui.control.UIGridColumnStyle();
			this.gsRouting = new lib.ui.control.UIGridColumnStyle();
			this.gsRoutingCaccID = new lib.ui.control.UIGridColumnStyle();
			this.gsAE = new lib.ui.control.UIGridColumnStyle();
			this.gsCRAmendStatus = new lib.ui.control.UIGridColumnStyle();
			this.gsCRPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsCRQty = new lib.ui.control.UIGridColumnStyle();
			this.gsCRAction = new lib.ui.control.UIGridColumnStyle();
			this.gsActionSettle = new lib.ui.control.UIGridColumnStyle();
			this.gsPriceUpAction = new lib.ui.control.UIGridColumnStyle();
			this.gsPriceDownAction = new lib.ui.control.UIGridColumnStyle();
			this.gsExchange = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderStatusName = new lib.ui.control.UIGridColumnStyle();
			this.gsReleaseCond = new lib.ui.control.UIGridColumnStyle();
			this.gsConditionCode = new lib.ui.control.UIGridColumnStyle();
			this.gsExchangeBrokerCode = new lib.ui.control.UIGridColumnStyle();
			this.gsExchangeOrderNo = new lib.ui.control.UIGridColumnStyle();
			this.gsExchangeOrderInfo = new lib.ui.control.UIGridColumnStyle();
			this.gsReference = new lib.ui.control.UIGridColumnStyle();
			this.gsCaccOrderId = new lib.ui.control.UIGridColumnStyle();
			this.gsExchangeTime = new lib.ui.control.UIGridColumnStyle();
			this.gsExchangeDevice = new lib.ui.control.UIGridColumnStyle();
			this.gsBuyQty = new lib.ui.control.UIGridColumnStyle();
			this.gsSellQty = new lib.ui.control.UIGridColumnStyle();
			this.gsRejectQty = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderExpiryDate = new lib.ui.control.UIGridColumnStyle();
			this.gsContractDate = new lib.ui.control.UIGridColumnStyle();
			this.gsReference1 = new lib.ui.control.UIGridColumnStyle();
			this.gsCcy = new lib.ui.control.UIGridColumnStyle();
			this.gsSettCcy = new lib.ui.control.UIGridColumnStyle();
			this.gsApproveReason = new lib.ui.control.UIGridColumnStyle();
			this.gsAutoNotifyChannel = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderValidity = new lib.ui.control.UIGridColumnStyle();		
			this.gsExecTime = new lib.ui.control.UIGridColumnStyle();
			this.gsAllocatedStatus = new lib.ui.control.UIGridColumnStyle();
			this.gsT1Session = new lib.ui.control.UIGridColumnStyle();
			this.gsIsInternalOddLot  = new lib.ui.control.UIGridColumnStyle();
			this.gsSgxShortsell  = new lib.ui.control.UIGridColumnStyle();
			this.gsSgxForcekey  = new lib.ui.control.UIGridColumnStyle();
			this.gsSgxAmalgamation  = new lib.ui.control.UIGridColumnStyle();
			this.gsExContra = new UIGridColumnStyle();
			this.gsExContractNo = new UIGridColumnStyle();
			this.gsExAmalgamation = new UIGridColumnStyle();
			this.gsExNotifyWarning = new UIGridColumnStyle();
            this.gsExBrokerId = new UIGridColumnStyle();
            this.gsExBrokerName = new UIGridColumnStyle();
			this.contextMenu = new lib.ui.control.UIContextMenu();
			this.mnuFilterOrder = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.contextMenuPrice = new ContextMenuPrice();
			this.contextMenuQty = new ContextMenuQty();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.timerAcceptChange = new System.Windows.Forms.Timer(this.components);

			((System.ComponentModel.ISupportInitialize)(this.gridOrder)).BeginInit();
			this.SuspendLayout();

			// gridOrder
			// 
			this.gridOrder.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.gridOrder.ContextMenu = this.contextMenu;
			this.gridOrder.AllowDrop = false;
			resources.ApplyResources(this.gridOrder, "gridOrder");
			this.gridOrder.GroupByBoxVisible = false;
			this.gridOrder.HorizontalScroll = true;
			this.gridOrder.Font = lib.ui.control.GridFont.getFont(GridFontType.C, FontStyle.Regular);
			this.gridOrder.cellStyle.Font = lib.ui.control.GridFont.getFont(GridFontType.C, FontStyle.Regular);
			this.gridOrder.HeaderFont = lib.ui.control.GridFont.getFont(GridFontType.H, FontStyle.Regular);
			this.gridOrder.RecordNavigator = false;
			this.gridOrder.VerticalScroll = true;
			this.gridOrder.SmallImages = this.imageList;
			this.gridOrder.ColumnSetViewStyle = Janus.Windows.GridEX.ColumnSetViewStyle.ColumnHeaders;
			this.gridOrder.Tag = "ViewOrders";
			this.gridOrder.ColumnsDescriptor = FormMappingManager.getFormMapping(this.gridOrder.Tag as string);
			gridOrder.LoadingRow += new RowLoadEventHandler(gridOrder_LoadingRow);
			gridOrder.RowClick += new MouseEventHandler(gridOrder_RowClick);
			gridOrder.KeyDown += new KeyEventHandler(viewOrder_KeyDown);
			gridOrder.MouseDown += new MouseEventHandler(gridOrder_MouseDown);
			gridOrder.SelectionChanged += new EventHandler(gridOrder_SelectionChanged);
			gridOrder.EditingCell += new EditingCellEventHandler(gridOrder_EditingCell);

			this.gridOrder.ApplyingFilter += new System.ComponentModel.CancelEventHandler(gridOrder_ApplyingFilter);
            
			// gsPrice
			// 
			this.gsPrice.Column = "main_price";
			resources.ApplyResources(this.gsPrice, "gsPrice");
			this.gsPrice.FormatString = "N3";
			this.gsPrice.IsDecimal = true;
			this.gsPrice.ShowInCustomizationDialog = false;
			// 
			// gsQty
			// 
			this.gsQty.Column = "qty";
			this.gsQty.IsDecimal = true;
			this.gsQty.CellNeedReDraw = true;
			this.gsQty.LinkMousePointer = System.Windows.Forms.Cursors.Default;
			this.gsQty.LinkVisited = true;
			this.gsQty.LinkVisitedColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.gsQty, "gsQty");
			this.gsQty.ShowLinkAsText = false;
			// 
			// gsExecQty
			// 
			this.gsExecQty.Column = "exec_qty";
			this.gsExecQty.IsDecimal = true;
			this.gsExecQty.ShowInCustomizationDialog = false;
			resources.ApplyResources(this.gsExecQty, "gsExecQty");
			// 
			// gsOutstandQty
			// 
			this.gsOutstandQty.Column = "outstand_qty";
			this.gsOutstandQty.IsDecimal = true;
			resources.ApplyResources(this.gsOutstandQty, "gsOutstandQty");
			// 
			// gsCreateTime
			// 
			this.gsCreateTime.Column = "create_time";
			resources.ApplyResources(this.gsCreateTime, "gsCreateTime");
			this.gsCreateTime.IsDateTime = true;
			this.gsCreateTime.ShowInCustomizationDialog = true;
			// 
			// gsOrderNo
			// 
			this.gsOrderNo.Column = "order_no";
			resources.ApplyResources(this.gsOrderNo, "gsOrderNo");
			this.gsOrderNo.ShowInCustomizationDialog = false;
			// 
			// gsOrderStatus
			// 
			this.gsOrderStatus.Column = "order_status";
			resources.ApplyResources(this.gsOrderStatus, "gsOrderStatus");
			this.gsOrderStatus.ShowInCustomizationDialog = false;
			// 
			// gsClientAccCode
			// 
			this.gsClientAccCode.Column = "client_acc_code";
		
			resources.ApplyResources(this.gsClientAccCode, "gsClientAccCode");
			// 
			gsClientAccName.Column = "client_name";
			resources.ApplyResources(gsClientAccName, "gsClientAccName");

			// gsProductCode
			// 
			this.gsProductCode.Column = "product_code";
			resources.ApplyResources(this.gsProductCode, "gsProductCode");
			// 			
			this.gsProductName.Column = "product_name";
			resources.ApplyResources(this.gsProductName, "gsProductName");
			// 			
			this.gsProductGrp.Column = "product_grp";
			resources.ApplyResources(this.gsProductGrp, "gsProductGrp");
			// 			
            this.gsHidden.Column = "hidden";
			resources.ApplyResources(this.gsHidden, "gsHidden");
			// 
			// gsBSFlag
			// 
			this.gsBSFlag.Column = "bs_flag";
			this.gsBSFlag.CellNeedReDraw = true;
			resources.ApplyResources(this.gsBSFlag, "gsBSFlag");
			// 
			// gsCreateUser
			gsCreateUser.Column = "create_user";
			resources.ApplyResources(gsCreateUser, "gsCreateUser");
			// 
			// gsOrderType
			// 
			this.gsOrderType.Column = "order_type";
			resources.ApplyResources(this.gsOrderType, "gsOrderType");
			// 
			// gsInputChannel
			gsInputChannel.Column = "channel_code";
			resources.ApplyResources(gsInputChannel, "gsInputChannel");
			// 
			this.gsCharge.Column = "brokerage_rate";		
			resources.ApplyResources(this.gsCharge, "gsCharge");
			// 
			// gsUpdateUser
			// 
			this.gsUpdateUser.Column = "update_user";
			resources.ApplyResources(this.gsUpdateUser, "gsUpdateUser");
			// 
			// gsUpdateTime
			this.gsUpdateTime.Column = "update_time";
			resources.ApplyResources(this.gsUpdateTime, "gsUpdateTime");
			this.gsUpdateTime.IsLastColumn = true;
			this.gsUpdateTime.IsDateTime = true;
			this.gsUpdateTime.ShowInCustomizationDialog = false;
			// 
			// gsApproveUser
			this.gsApproveUser.Column = "approve_user";
			this.gsApproveUser.IsApprove = true;
			resources.ApplyResources(gsApproveUser, "gsApproveUser");
			this.gsApproveUser.IsApprove = true;
			
			// 
			// gsLastCRUser
			gsLastCRUser.Column = "last_cr_user";
			resources.ApplyResources(gsLastCRUser, "gsLastCRUser");
			// 
			// gsDealerUser
			// 

			this.gsDealerUser.Column = "dealer_user";
			resources.ApplyResources(this.gsDealerUser, "gsDealerUser");
			
			// 
			// 
			this.gsAuthPersonName.Column = "auth_person_name";
			resources.ApplyResources(this.gsAuthPersonName, "gsAuthPersonName");

			// gsAck
			this.gsAck.Column = "ack";
			this.gsAck.ReadOnly = true;
			this.gsAck.IsImage = true;
			resources.ApplyResources(this.gsAck, "gsAck");
			this.gsAck.DisplayField = "sTickIcon";

			// gsAckTime

			this.gsAckTime.Column = "ack_time";
			resources.ApplyResources(this.gsAckTime, "gsAckTime");
			this.gsAckTime.IsDateTime = true;
			
			
			//
			this.gsRouting.Column = "bo_routing_method";
			resources.ApplyResources(this.gsRouting, "gsRouting");
			//
			this.gsRoutingCaccID.Column = "routing_cacc_id";
			resources.ApplyResources(this.gsRoutingCaccID, "gsRoutingCaccID");

			// 
			// gsAE
			// 
			this.gsAE.Column = "ae_id";
			
			resources.ApplyResources(this.gsAE, "gsAE");
			
			// 
			// gsCRAmendStatus
			// 
			this.gsCRAmendStatus.Column = "cr_amend_code";
			
			resources.ApplyResources(this.gsCRAmendStatus, "gsCRAmendStatus");
			
			
			// 
			// gsCRPrice
			// 
			this.gsCRPrice.Column = "cr_price";
			this.gsCRPrice.IsDecimal = true;
			this.gsCRPrice.ShowInCustomizationDialog = false;
			this.gsCRPrice.FormatString = "N3";
			
			resources.ApplyResources(this.gsCRPrice, "gsCRPrice");
			
			
			// 
			// gsCRQty
			// 
			this.gsCRQty.Column = "cr_qty";
			this.gsCRQty.IsDecimal = true;
			this.gsCRQty.ShowInCustomizationDialog = false;
			
			resources.ApplyResources(this.gsCRQty, "gsCRQty");
			
			// 
			// gsCRAction
			// 
			this.gsCRAction.Column = "cr_reason";
			this.gsCRAction.ShowInCustomizationDialog = false;
			
			resources.ApplyResources(this.gsCRAction, "gsCRAction");
			
			
			// 
			// gsActionSettle
			// 
			this.gsActionSettle.Column = "action_settle";
			this.gsActionSettle.IsLink = true;
			this.gsActionSettle.LinkClicked += new LinkClickedEventHandler(gsActionSettle_LinkClicked);
			this.gsActionSettle.ShowInCustomizationDialog = false;
			resources.ApplyResources(this.gsActionSettle, "gsActionSettle");

			
			// 
			// gsPriceUpAction
			// 
			this.gsPriceUpAction.Column = "price_up_action";
			this.gsPriceUpAction.IsLink = true;
			this.gsPriceUpAction.LinkClicked += new LinkClickedEventHandler(gsPriceUpAction_LinkClicked);
			this.gsPriceUpAction.ShowInCustomizationDialog = false;
			this.gsPriceUpAction.Enabled = false;
			resources.ApplyResources(this.gsPriceUpAction, "gsPriceUpAction");

			
			// 
			// gsPriceDownAction
			// 
			this.gsPriceDownAction.Column = "price_down_action";
			this.gsPriceDownAction.IsLink = true;
			this.gsPriceDownAction.LinkClicked += new LinkClickedEventHandler(gsPriceDownAction_LinkClicked);
			this.gsPriceDownAction.ShowInCustomizationDialog = false;
			this.gsPriceDownAction.Enabled = false;
			resources.ApplyResources(this.gsPriceDownAction, "gsPriceDownAction");

			// 
			// gsExchange
			// 
			this.gsExchange.Column = "exch_code";
			
			resources.ApplyResources(this.gsExchange, "gsExchange");
			
			// 
			// gsOrderStatusName
			// 
			this.gsOrderStatusName.Column = "order_status_name";
			resources.ApplyResources(this.gsOrderStatusName, "gsOrderStatusName");
			this.gsOrderStatusName.FormatString = "G";
			// 
			// gsReleaseCond
			// 
			this.gsReleaseCond.Column = "release_condition";
			resources.ApplyResources(this.gsReleaseCond, "gsReleaseCond");
			// 
			// gsConditionCode
			// 
			this.gsConditionCode.Column = "condition_code";
            
			resources.ApplyResources(this.gsConditionCode, "gsConditionCode");
			// 
			// gsExchangeBrokerCode
			// 
			this.gsExchangeBrokerCode.Column = "exchange_broker_code";
			resources.ApplyResources(this.gsExchangeBrokerCode, "gsExchangeBrokerCode");
			this.gsExchangeBrokerCode.IsLastColumn = true;
			// 
			// gsExchangeOrderNo
			// 
			this.gsExchangeOrderNo.Column = "exchange_order_no";
			resources.ApplyResources(this.gsExchangeOrderNo, "gsExchangeOrderNo");
			this.gsExchangeOrderNo.IsLastColumn = true;
			// 
			// gsExchangeOrderInfo
			// 
			this.gsExchangeOrderInfo.Column = "exchange_order_info";
			resources.ApplyResources(this.gsExchangeOrderInfo, "gsExchangeOrderInfo");
			this.gsExchangeOrderInfo.IsLastColumn = true;
			// 
			// gsReference
			// 
			this.gsReference.Column = "reference";
			resources.ApplyResources(this.gsReference, "gsReference");
			this.gsReference.IsLastColumn = true;
			// 
			this.gsCaccOrderId.Column = "cacc_order_id";
			resources.ApplyResources(this.gsCaccOrderId, "gsCaccOrderId");
			//
			// gsExchangeTime
			// 
			this.gsExchangeTime.Column = "exchange_time";
			resources.ApplyResources(this.gsExchangeTime, "gsExchangeTime");
			this.gsExchangeTime.IsDateTime = true;
			this.gsExchangeTime.IsLastColumn = true;
			//
			// gsExchangeDevice
			//
			this.gsExchangeDevice.Column = "exchange_device";
			resources.ApplyResources(this.gsExchangeDevice, "gsExchangeDevice");
			// 
			// gsBuyQty
			// 
			this.gsBuyQty.Column = "buy_qty";
			this.gsBuyQty.IsDecimal = true;
			resources.ApplyResources(this.gsBuyQty, "gsBuyQty");
			// 
			// gsSellQty
			// 
			this.gsSellQty.Column = "sell_qty";
			this.gsSellQty.IsDecimal = true;
			resources.ApplyResources(this.gsSellQty, "gsSellQty");
			// 
			// gsRejectQty
			// 
			this.gsRejectQty.Column = "reject_qty";
			this.gsRejectQty.IsDecimal = true;
			resources.ApplyResources(this.gsRejectQty, "gsRejectQty");
			// 
			// gsOrderExpiryDate
			gsOrderExpiryDate.Column = "expiry_date";
			gsOrderExpiryDate.IsDateTime = true;
			resources.ApplyResources(gsOrderExpiryDate, "gsOrderExpiryDate");

			gsContractDate.Column = "contract_date";
			gsContractDate.IsDateTime = true;
			resources.ApplyResources(gsContractDate, "gsContractDate");

            this.gsCcy.Column = "order_ccy";
			resources.ApplyResources(gsCcy, "gsCcy");
			//
            this.gsSettCcy.Column = "sett_ccy";
			resources.ApplyResources(gsSettCcy, "gsSettCcy");
			//
			gsReference1.Column = "reference1";
			resources.ApplyResources(gsReference1, "gsReference1");
			// 
			// gsApproveReason
			// 
			gsApproveReason.Column = "approval_reason";
			resources.ApplyResources(gsApproveReason, "gsApproveReason");
			gsApproveReason.IsLastColumn = true;
			// 
			// gsAutoNotifyChannel
			// 
			this.gsAutoNotifyChannel.Column = "order_channel_type";
			this.gsAutoNotifyChannel.IsLastColumn = true;
			resources.ApplyResources(this.gsAutoNotifyChannel, "gsAutoNotifyChannel");
			// 
			// gsOrderValidity
			// 
			gsOrderValidity.Column = "order_validity";
			resources.ApplyResources(gsOrderValidity, "gsOrderValidity");
			//
            this.gsExecAmt.Column = "exec_loc_amt";
			this.gsExecAmt.IsDecimal = true;
			this.gsExecAmt.ShowInCustomizationDialog = false;
			resources.ApplyResources(this.gsExecAmt, "gsExecAmt");
			// 
			// 
			this.gsExecTime.Column = "exec_time";
			resources.ApplyResources(this.gsExecTime, "gsExecTime");
			this.gsExecTime.IsDateTime = true;
			this.gsExecTime.ShowInCustomizationDialog = true;
			//
			this.gsAllocatedStatus.Column = "alloc_status";
			resources.ApplyResources(this.gsAllocatedStatus, "gsAllocatedStatus");
			this.gsAllocatedStatus.IsLastColumn = true;

			this.gsT1Session.Column = "t1_session";
			resources.ApplyResources(this.gsT1Session, "gsT1Session");
			this.gsT1Session.IsLastColumn = true;


			this.gsIsInternalOddLot.Column = "triggerd_internal_odd_lot";
			resources.ApplyResources(this.gsIsInternalOddLot, "gsIsInternalOddLot");
			this.gsIsInternalOddLot.IsLastColumn = true;

			this.gsSgxShortsell.Column = "shortsell_yn";
			resources.ApplyResources(this.gsSgxShortsell, "gsSgxShortsell");
			
			this.gsSgxForcekey.Column = "forcekey_yn";
			resources.ApplyResources(this.gsSgxForcekey, "gsSgxForcekey");
			
			this.gsSgxAmalgamation.Column = "amalgamation";
			resources.ApplyResources(this.gsSgxAmalgamation, "gsSgxAmalgamation");

            this.gsExContra.Column = "ex_contra";
            resources.ApplyResources(this.gsExContra, "gsExContra");

            this.gsExContractNo.Column = "ex_contract_no";
            resources.ApplyResources(this.gsExContractNo, "gsExContractNo");

            this.gsExAmalgamation.Column = "ex_amalgamation";
            resources.ApplyResources(this.gsExAmalgamation, "gsExAmalgamation");

            this.gsExNotifyWarning.Column = "ex_notify_warning";
            resources.ApplyResources(this.gsExNotifyWarning, "gsExNotifyWarning");

            this.gsExBrokerId.Column = "ex_broker_id";
            resources.ApplyResources(this.gsExBrokerId, "gsExBrokerId");

            this.gsExBrokerName.Column = "ex_broker_name";
            resources.ApplyResources(this.gsExBrokerName, "gsExBrokerName");



			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mnuFilterOrder,
																						this.menuItem1});
			// 
			// mnuFilterOrder
			// 
			this.mnuFilterOrder.DefaultItem = true;
			this.mnuFilterOrder.Index = 0;
			resources.ApplyResources(this.mnuFilterOrder, "mnuFilterOrder");
			this.mnuFilterOrder.Click += new System.EventHandler(this.mnuItem_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			resources.ApplyResources(this.menuItem1, "menuItem1");
			this.menuItem1.Click += new System.EventHandler(this.mnuItem_Click);
			// 
			// contextMenuPrice
			// 
			
			this.contextMenuPrice.Opacity = 0.9;
			FormMappingItem item = FormMappingManager.i.items["contextMenuPrice"];
			if(item != null)
				this.contextMenuPrice.Location = item.location;
			// 
			// contextMenuQty
			// 
			
			this.contextMenuQty.DataSource = null;
			this.contextMenuQty.SelectedItem = null;
			this.contextMenuQty.SelectedValue = "";
			this.contextMenuQty.Opacity = 0.9;
			item = FormMappingManager.getFormMapping("contextMenuQty");
			if(item != null)
				this.contextMenuQty.Location = item.location;
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			this.gsOrderId.SortKey = "order_id";
			resources.ApplyResources(this.gsOrderId, "gsOrderId");
			// 
			// gsOrderStatusIcon
			// 
			this.gsOrderStatusIcon.Column = "status_image";
			this.gsOrderStatusIcon.IsImage = true;
			resources.ApplyResources(this.gsOrderStatusIcon, "gsOrderStatusIcon");
			// 
			// gsRowNo
			// 
			this.gsRowNo.Column = "sortcol";
			resources.ApplyResources(this.gsRowNo, "gsRowNo");
			// 
			// timerAcceptChange
			// 
			this.timerAcceptChange.Tick += new System.EventHandler(this.timerAcceptChange_Tick);

			// 
			// ViewOrders3
			// 
			this.Controls.Add(this.gridOrder);
			this.KeyPreview = true;
			this.Tag = "ViewOrders";

			((System.ComponentModel.ISupportInitialize)(this.gridOrder)).EndInit();
			this.Controls.Add(this.contextMenuQty);
			this.Controls.Add(this.contextMenuPrice);
			this.ResumeLayout(false);

		}
		#endregion
		#region methods
		#region METHOD init
		private void init()
		{	
		}
		#endregion
		#region METHOD rowFormatOrderGrid
		/// <summary>
		/// Runs for every row load and shows or hides four columns according to Settings flags. It
		/// is static, so other grids that use the same column names can share the same column
		/// visibility rules.
		/// </summary>
		public static void rowFormatOrderGrid(RowLoadEventArgs e)
		{
			UIGrid a_grid = e.Row.GridEX as UIGrid;

			FormMappingManager.displayJanusGridExColumn(a_grid, a_grid.Columns["order_ccy"], Settings.showOrderCcyCol);
			FormMappingManager.displayJanusGridExColumn(a_grid, a_grid.Columns["sett_ccy"], Settings.showSettCcyCol);
            FormMappingManager.displayJanusGridExColumn(a_grid, a_grid.Columns["exec_loc_amt"], Settings.showNetMoneyCol);
            FormMappingManager.displayJanusGridExColumn(a_grid, a_grid.Columns["triggerd_internal_odd_lot"], Settings.showIsInternalOddLotCol);
			
		}
		#endregion
		#region METHOD initOrderGrid
		public static void initOrderGrid(UIGrid a_grid)
		{
		}
		#endregion
		/// <summary>
		/// The switch has only a default case, so no key is handled here even while key mapping is
		/// enabled.
		/// </summary>
		protected void viewOrder_KeyDown(object sender, KeyEventArgs e)
		{
			if(this.disableKeyMapping)
				return;
			switch(e.KeyData)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// The order matters: the popup handler is attached after base initialisation, the filter
		/// row is toggled once, and an empty DataTable is bound before setFilter starts streaming,
		/// so that merges find a DataTable source.
		/// </summary>
		public override void initializeUI()
		{
			init();

			base.initializeUI();
			this.contextMenu.Popup += new EventHandler(contextMenu_Popup);

            // Calling the click handler, not the grid, also writes the FT_S_OrderGrid setting for
            // the GT and FO modules.
            this.mnuItem_Click(this.mnuFilterOrder, null);

			// Until a DataTable is bound, fastMergeOrders skips every incoming order because its
			// DataSource check fails.
			this.gridOrder.SetDataBinding(new DataTable(), "", true);

			// An FT_NONE filter still makes setFilter create and connect the broadcast receiver.
			this.setFilter(StreamingFilterFactory.createFilter(StreamingFilter.FT_NONE));
		}
		#region METHOD initBroadcastReceiver
		/// <summary>
		/// The four handlers are attached before connectToStreamingService is called. The
		/// connection uses the address, port, firm code, host name, client time and user ID taken
		/// from Settings. setFilter calls this only while the receiver is null.
		/// </summary>
		public void initBroadcastReceiver()
		{
			this.debugOut("ViewOrders.initBroadcastReceiver()");
			this.broadcastReceiver = new BroadcastReceiver();
			this.broadcastReceiver.Disconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Disconnected);
			this.broadcastReceiver.Reconnecting += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnecting);
			this.broadcastReceiver.Reconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnected);
			this.broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(broadcastReceiver_MessageReceived);

			this.broadcastReceiver.connectToStreamingService(Settings.streamingServerAddress,
															 Settings.streamingServerPort,
                                                             Settings.accessToken.tofirm_code,
															 Settings.hostname,
															 Settings.clientTime.ToString(),
															 Settings.userID,
															 FixedParameterManager.getValue("dummy_pass_word"));
		}
		#endregion
		#region METHOD debugOut
		private void debugOut(object a_msg, params object[] a_param)
		{
			obmeno.util.Debug.debugOut(this, a_msg, a_param);
		}
		#endregion

		/// <summary>
		/// This method is not attached to a grid event; setSortOrder calls it to reapply column
		/// visibility after re-sorting.
		/// </summary>
		private void gridOrder_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			rowFormatOrderGrid(e);
			
		}

		private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
			if(this.Reconnected != null)
				this.Reconnected(this, e);
		}

		private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
			if(this.Reconnecting != null)
				this.Reconnecting(this, e);
		}

		/// <summary>
		/// Expects e.data to be a StreamingState that holds the exception. It logs the time,
		/// message and stack trace, then re-raises Disconnected.
		/// </summary>
		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
			this.debugOut("\r\n" + DateTime.Now.ToString("HH:mm:ss") + " View order is DISCONNECTED from streaming server.");
			StreamingState streamingState = (StreamingState)e.data;
			this.debugOut("EXCEPTION MESSAGE: ", streamingState.exception.Message);
			this.debugOut("EXCEPTION STACK TRACE: ", streamingState.exception.StackTrace);

			if(this.Disconnected != null)
				this.Disconnected(this, e);
		}

		private void gsPriceUpAction_LinkClicked(object sender, UIGridCellEventArgs e)
		{
		}

		private void gsPriceDownAction_LinkClicked(object sender, UIGridCellEventArgs e)
		{
		}

		#region METHOD updateOrder
		private void updateOrder(int a_step_count)
		{
		}
		#endregion

		#region STATIC METHOD updateOrder
		/// <summary>
		/// Returns null when amend_status has no changes, and nothing is sent in that case, so
		/// callers must allow for a null result. On success the returned data is merged into the
		/// object given: a ViewOrders3 gets fastMergeOrders and a UIGrid gets fastMergeRow. On
		/// failure the message is shown or logged.
		/// </summary>
		public static OrderReturnInfo updateOrder(object a_obj, DataRow a_old_order_row, OrderUpdateInfo a_info)
		{
			// Approve and unapprove requests must not come through this method.
			Trace.assert(!(a_info is ApproveOrder || a_info is UnapproveOrder));

			OrderReturnInfo returnInfo = null;

			// if there is any changes to the order then only update
			if(AmendStatus.hasChanges(a_info.amend_status))
			{
				// Passes the account's base currency and the inverse of Settings.estimateFX.
				returnInfo = obmeno.order.Order.updateOrder(a_old_order_row, a_info,
														 Login.i.accountManager.baseCcy,
														 !Settings.estimateFX);

				if(returnInfo.returnCode == OrderError.NFR_SUCCESS)
				{
					// returnValue is cast with as, so a ViewOrders3 target merges null if the
					// result is not a DataTable.
					if(a_obj is ViewOrders3)
					{
						((ViewOrders3)a_obj).fastMergeOrders(returnInfo.returnValue as DataTable);
					}
					else if(a_obj is UIGrid)
					{
						((UIGrid)a_obj).fastMergeRow(returnInfo.returnValue);
					}
					else
					{
						Trace.warning("unknown obj error!!");
					}
				}
				else
				{
					// messageDirectShow decides between showing an error dialog and writing to the
					// error log only.
					if(returnInfo.messageDirectShow)
						UDialog.showError(returnInfo.message);
					else
						Login.i.logErrorMessage(returnInfo.message);
				}
			}

			return returnInfo;
		}
		#endregion

		#region STATIC METHOD approveOrder
		private static void approveOrder(string a_order_id)
		{
		}
		#endregion

		#region STATIC METHOD isAllowCancelReplace
		/// <summary>
		/// Always returns true.
		/// </summary>
		private static bool isAllowCancelReplace()
		{
			return true;

		}
		#endregion
		#endregion

		#region properties
		/// <summary>
		/// The getter returns null while the grid's DataSource is not a DataTable.
		/// </summary>
		public DataTable dataTable
		{
			get
			{
				return (this.gridOrder.DataSource) as DataTable;
			}
			set
			{
				// The computed ack column gives 'order_ack' when ack_flag is 'Y' and null
				// otherwise, and the gsAck image column displays it. The Contains check stops a
				// second Add of the same column name when the same table is bound again.
				if(!value.Columns.Contains("ack"))
				{
					value.Columns.Add("ack", System.Type.GetType("System.Object"), "IIF(ack_flag = 'Y', 'order_ack', null)");
				}
				
				// AllowNew set to false keeps the grid from offering a blank new-record row.
				value.DefaultView.AllowNew = false;
				this.gridOrder.SetDataBinding(value, "", true);
			}
		}
		#endregion

		/// <summary>
		/// Filters are removed before the data is cleared, and the selected row number goes back to
		/// -1.
		/// </summary>
		public void clearAllRows()
		{
			this.gridOrder.RemoveFilters();
			this.gridOrder.DataSource.clearAllCollections();

			this.selectedOrderRowNo = -1;
		}
		#region METHOD broadcastReceiver_MessageReceived
		/// <summary>
		/// Does not merge anything; it only tells subscribers when a streamed order is the one
		/// currently selected. The selected row is read again for each incoming row. The loop stops
		/// at the first match, so a message whose second order is selected raises one event and
		/// skips the third order.
		/// </summary>
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			DataTable a_order_table = e.data as DataTable;

			foreach(DataRow orderRow in a_order_table.Rows)
			{
				// The cast with as gives null for a non-string id, and Equals then never matches.
				string a_order_id = orderRow["order_id"] as string;
				DataRow row = this.gridOrder.getSelectedDataRow();
				if(row != null)
				{
					string selectedOrderID = row["order_id"].ToString();
					
					//if the updated order is the selected one
					if(selectedOrderID.Equals(a_order_id))
					{
						OrderEventArgs a_e = new OrderEventArgs(orderRow.getComponentDataRow(dsOrders));
						if(this.SelectedRowChanged != null)
						{
							this.SelectedRowChanged(this, a_e);
						}
						break;
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Runs only when the DataSource is a DataTable. Each incoming row is found by a linear
		/// scan that compares order_id as strings, so two incoming orders against 100 grid rows
		/// take up to 200 comparisons. A matched row is merged in place; an unmatched row is
		/// appended only while a receiver exists.
		/// </summary>
		public void fastMergeOrders(DataTable a_order_table)
		{
			if(this.gridOrder != null && this.gridOrder.DataSource != null && this.gridOrder.DataSource is DataTable)
			{
				try
				{
					//each received order
					foreach(DataRow orderRow in a_order_table.Rows)
					{
						bool order_is_merged = false;
						// Taken again for each incoming row. A value of -1, meaning no current
						// row, becomes 0, so the first row is selected once the merge is done.
						int selOriRow = this.gridOrder.Row;
						if (selOriRow < 0)
							selOriRow = 0;

						//find in the DataSource
						for(int i=0; i<this.gridOrder.RowCount; ++i)
						{
							// Only record rows are compared, so group and filter rows in the grid
							// are skipped.
							if(this.gridOrder.GetRow(i).RowType == Janus.Windows.GridEX.RowType.Record)
							{
								//find the existing order
								if(FormMappingItem.cvtToString(this.gridOrder.GetRow(i).Cells["order_id"].Value) == FormMappingItem.cvtToString(orderRow["order_id"]))
								{
									this.gridOrder.fastMergeRow(i, orderRow, DataRowVersion.Current);
									order_is_merged = true;
									break;
								}
							}
						}

						if(!order_is_merged)
						{
							//append an order in the order pool
							if (this.broadcastReceiver != null)
							{
								this.gridOrder.DataSource.appendRow(orderRow);

								this.gridOrder.DataSource.acceptChanges();
							}
						}

                        // A failure while restoring the position is swallowed, so the remaining
                        // incoming orders are still merged.
                        try
                        {
                            this.gridOrder.Row = selOriRow;
                        }
                        catch(Exception ex)
                        {
                        }
					}
				}
				catch(Exception a_e)
				{
					// An exception here ends the whole loop, so orders after the failing one are
					// not merged.
					this.debugOut("OrderView.fastMergeOrders EXCEPTION: " + a_e.StackTrace);	
				}
			}
		}

		/// <summary>
		/// Sorts the bound DataTable, then reapplies column visibility through the current row, and
		/// only when a current row exists.
		/// </summary>
		public void setSortOrder(string[] a_sort_columns)
		{
			DataSort.setDataTableSort(this.gridOrder.DataSource as DataTable,
									  a_sort_columns);

			if(this.gridOrder.GetRow() != null)
				this.gridOrder_FormattingRow(this.gridOrder, new Janus.Windows.GridEX.RowLoadEventArgs(this.gridOrder.GetRow()));
		}

		/// <summary>
		/// Column visibility is applied before the event is forwarded, so subscribers see the
		/// formatted row, with the grid as sender.
		/// </summary>
		private void gridOrder_LoadingRow(object sender, RowLoadEventArgs e)
		{
            rowFormatOrderGrid(e);
			if(this.LoadingRow != null)
			{
				this.LoadingRow(sender, e);
			}
		}
		
		public void setFilter(StreamingFilter a_filter)
		{
			this.setFilter(a_filter, true);
		}
		/// <summary>
		/// Creates the receiver if needed, then registers every row of the order streaming field
		/// table, taking six values from each row. Rows whose fourth value names PRODUCT_CODE,
		/// main_price, sc_av_price or exch are also copied into a side table that is given to the
		/// receiver as streamingProductCodeFids.
		/// </summary>
		public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
		{	
			if(this.broadcastReceiver == null)
				this.initBroadcastReceiver();

            //////////////////////////////////////////////////////
            //distributed server & btn team 升市，降市開價,由order 掛出去
            DataTable fids = new DataTable();
            fids.Columns.Add("PRODUCT_CODE");
            fids.Columns.Add("main_price");
            fids.Columns.Add("sc_av_price");
            fids.Columns.Add("exch");
            //////////////////////////////////////////////////////

			DataTable streamingOrderFids = StreamingFids.getOrderStreamingFids();
			for(int i=0; i<streamingOrderFids.Rows.Count; ++i)
			{
				DataRow row = streamingOrderFids.Rows[i];
				this.broadcastReceiver.setFids(row[0] as string,
											   row[1] as string,
											   row[2] as string,
											   row[3] as string,
											   row[4] as string,
											   row[5] as string);
                /////////////////////////////////////
                //distributed server & btn team 升市，降市開價,由order 掛出去
                if (row[3].ToString() == "PRODUCT_CODE" || 
                    row[3].ToString() == "main_price" || 
                    row[3].ToString() == "sc_av_price" || 
                    row[3].ToString() == "exch")
                {
                    // Values 0, 1, 2 and 4 of the field row are copied; the tested fourth value
                    // (index 3) is not stored.
                    DataRow fids_row = fids.NewRow();
                    fids_row["PRODUCT_CODE"] = row[0];
                    fids_row["main_price"] = row[1];
                    fids_row["sc_av_price"] = row[2];
                    fids_row["exch"] = row[4];
                    fids.Rows.Add(fids_row);
                }
                /////////////////////////////////////
			}

            /////////////////////////////////////////////
            //distributed server & btn team 升市，降市開價,由order 掛出去            
            this.broadcastReceiver.streamingProductCodeFids = fids;
            /////////////////////////////////////////////

			this.broadcastReceiver.addFilters(a_filter);

			this.broadcastReceiver.removeFilters(a_filter.name);

			// Passing false leaves the refresh to the caller, for example after several filter
			// changes.
			if(a_refresh_filter)
			{
				this.broadcastReceiver.refreshFilter();
			}
		}
		/// <summary>
		/// The receiver must already exist, through setFilter or initBroadcastReceiver. It
		/// reconnects only when not connected.
		/// </summary>
		public void reconnectSocketConnector()
		{
			if (!this.broadcastReceiver.isConnected)
			{
				this.broadcastReceiver.reconnect();
			}
		}

		#region METHOD setColumnsVisible
		public void setColumnsVisible(string a_columns)
		{
		}
		#endregion

		/// <summary>
		/// The mouse back and forward side buttons move the grid one page, but only while a
		/// receiver exists.
		/// </summary>
		private void gridOrder_MouseDown(object sender, MouseEventArgs e)
		{
			// order pool in main window only
			if (this.broadcastReceiver != null)
			{
				// advance to previous page.
				if (e.Button == MouseButtons.XButton1)
				{
					// The RecordsPerPage > 0 guard prevents a modulo or division by zero when
					// paging is off.
					if (gridOrder.RecordsPerPage > 0)
					{
						if (((int)gridOrder.TotalRows % gridOrder.RecordsPerPage) == 0 && gridOrder.CurrentPage > 0)
						{
							gridOrder.CurrentPage--;
						}
					}
				}
					// Advance to next page.
				else if (e.Button == MouseButtons.XButton2)
				{
					if (gridOrder.RecordsPerPage > 0)
					{
						if (((int)gridOrder.TotalRows % gridOrder.RecordsPerPage) == 0 && gridOrder.CurrentPage < (int)(gridOrder.TotalRows / gridOrder.RecordsPerPage))
						{
							gridOrder.CurrentPage++;
						}
					}
				}
			}
		}

		public void setEnableOrderJournalPriceUpDownButton(bool a_enable)
		{
			this.enableOrderJournalPriceUpDownButton = a_enable;
		}

		
		private void gridOrder_EditingCell(object sender, EditingCellEventArgs e)
		{
		}
		#region METHOD gridOrder_RowClick
		/// <summary>
		/// Subscribers get RowClick first; a right click then raises OrderContextMenuPopup with
		/// null args.
		/// </summary>
		private void gridOrder_RowClick(object sender, MouseEventArgs e)
		{
			
			if(this.RowClick != null)
			{
				this.RowClick(sender, e);
				
			}
			
			if(e.Button == MouseButtons.Right)
			{
				if(this.OrderContextMenuPopup != null)
				{
					this.OrderContextMenuPopup(sender, null);
				}
			}
		}
		#endregion
		/// <summary>
		/// Inserts at a_index + 3, so index 0 lands just after the first three menu positions. The
		/// item's Click goes to mnuItem_Click, and key mapping is switched off from then on.
		/// </summary>
		public OrderContextMenuItem addContextMenuFunction(string a_func_key, string a_text, Keys a_shortcut_key, int a_index)
		{
			this.disableKeyMapping = true;
			OrderContextMenuItem mi1 = new OrderContextMenuItem(a_func_key, a_text, a_shortcut_key);
			mi1.Click += new EventHandler(mnuItem_Click);
			this.contextMenu.MenuItems.Add(a_index+3, mi1);

			return mi1;
		}
		/// <summary>
		/// Cuts the menu back to its first three entries each time it opens, so items added by
		/// addContextMenuFunction are removed.
		/// </summary>
		private void contextMenu_Popup(object sender, EventArgs e)
		{
			while(this.contextMenu.MenuItems.Count > 3)
			{
				this.contextMenu.MenuItems.RemoveAt(3);
			}
		}
		/// <summary>
		/// Toggles the filter row directly, unlike the menu click, so the FT_S_OrderGrid setting is
		/// not written.
		/// </summary>
		public void toggleFilterOrderRow()
		{
			this.gridOrder.toggleFilterRowState(this.mnuFilterOrder, null);
		}
		
		/// <summary>
		/// Any other plain MenuItem, such as menuItem1, falls through both branches and does
		/// nothing here.
		/// </summary>
		private void mnuItem_Click(object sender, EventArgs e)
		{
			if(sender == this.mnuFilterOrder)
			{
				this.gridOrder.toggleFilterRowState(this.mnuFilterOrder, e);

				//save filterrow
                if (Settings.moduleID == LibSysCode.GT_Module_ID || Settings.moduleID == LibSysCode.FO_Module_ID)
                {
                    // The stored setting follows the filter row: Top stores true and Hidden stores
                    // false, and it is written only when it differs from the stored value.
                    if (this.gridOrder.filterRowPosition == Janus.Windows.GridEX.FilterRowPosition.Top &&
                        !Settings.GT_settings.getBoolSetting("FT_S_OrderGrid", false))
                    {
                        Settings.GT_settings.setBoolSetting("FT_S_OrderGrid", true);
                    }
                    else
                    {
                        if (this.gridOrder.filterRowPosition == Janus.Windows.GridEX.FilterRowPosition.Hidden &&
                            Settings.GT_settings.getBoolSetting("FT_S_OrderGrid", false))
                        {
                            Settings.GT_settings.setBoolSetting("FT_S_OrderGrid", false);
                        }
                    }
                }
			}
			else if(sender is OrderContextMenuItem)
			{
				// The function key given to addContextMenuFunction is passed on so the host can
				// decide what to run.
				OrderContextMenuFunctionEventArgs a_e = new OrderContextMenuFunctionEventArgs((sender as OrderContextMenuItem).orderContextMenuFunction);
				if(this.OrderContextMenuFunctionClicked != null)
				{
					this.OrderContextMenuFunctionClicked(this, a_e);
				}
			}
		}
		

        public UIGrid grid
		{
			get { return this.gridOrder; }
		}
		#region PROPERTY autoRefreshFilterWhenRemove
		private bool _autoRefreshFilterWhenRemove = true;

		[System.ComponentModel.DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove
		{
			get { return _autoRefreshFilterWhenRemove; }
			set { _autoRefreshFilterWhenRemove = value; }
		}
		#endregion

		/// <summary>
		/// Raised only for record rows; the grid is the sender, and the row comes from the
		/// DataRowView through getComponentDataRow.
		/// </summary>
		private void gridOrder_SelectionChanged(object sender, EventArgs e)
		{
			if(this.SelectedRowChanged != null       
				&& this.gridOrder.GetRow() != null 
				&& this.gridOrder.GetRow().RowType == Janus.Windows.GridEX.RowType.Record)
			{
				OrderEventArgs a_e = new OrderEventArgs(((DataRowView)this.gridOrder.GetRow().DataRow).Row.getComponentDataRow(dsOrders));
				this.SelectedRowChanged(sender, a_e);
			}
		}

		public static void rowApplyFilterGrid(GridEX a_grid, System.ComponentModel.CancelEventArgs e)
		{
			//NOTHING TO DO NOW
		}

		private void gridOrder_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
		{
			rowApplyFilterGrid((GridEX)sender,e);
		}

		/// <summary>
		/// Orders on markets matched by the three LibUtil checks skip validation. Otherwise a GTC
		/// order whose expiry is more than three days after the client date needs a confirmation:
		/// from day 1 at 10:00, an expiry on day 5 prompts, while day 4 at 00:00 does not.
		/// Cancelling returns without raising ActionSettleClick.
		/// </summary>
		private void gsActionSettle_LinkClicked(object sender, UIGridCellEventArgs e)
		{

			// Settle order allow t+3 for HK, US and CN market
			if (LibUtil.GarteToMarket(e.row.GridEX.GetValue("exch_code").ToString()) || 
                LibUtil.IsUSMarket(e.row.GridEX.GetValue("exch_code").ToString()) ||
                LibUtil.isChinaMarket(e.row.GridEX.GetValue("exch_code").ToString()))
			{
				// no validation
			}
			else
			{
				if (e.row.GridEX.GetValue("order_validity").ToString() == LibSysCode.GTC) 
				{
					// The DBNull check comes first because casting DBNull to DateTime would throw.
					if (e.row.GridEX.GetValue("expiry_date").GetType() != typeof(DBNull) && 
						(DateTime)e.row.GridEX.GetValue("expiry_date") > Settings.clientDatetime.AddDays(3)) 
					{
						if (UDialog.showConfirmWarning(this, lib.ui.util.UMessage.getMessageText("10299"), "10299") != DialogResult.OK)
						{
							return;
						}
						else
						{
							if (Settings.auditTrail != null) 
							{
								lib.util.PropertyItemCollection log_items = new PropertyItemCollection();
								log_items.Add(new PropertyItem("Method", "gsActionSettle_LinkClicked"));
								log_items.Add(new PropertyItem("Message", "User selected to amend the order's expiry date."));
								foreach (UIGridColumnStyle col in 
									this.gridOrder.Columns) 
								{
									// Columns without a Column name, such as gsOrderId, which has
									// only a SortKey, are left out of the audit log.
									if (col.Column != null)
										log_items.Add(new PropertyItem(col.Column.ToString(),
											e.row.GridEX.GetValue(col.Column.ToString()).ToString()));
								}
								Settings.auditTrail(null, this.ToString(), log_items); 
							}
						} 
					}
				}
			}

			if (this.ActionSettleClick != null)
			{
				this.ActionSettleClick(sender, e);
			}
		}

		/// <summary>
		/// The timer is stopped first, so each Start gives at most one event.
		/// </summary>
		private void timerAcceptChange_Tick(object sender, EventArgs e)
		{
			this.timerAcceptChange.Stop();
			if(this.OrderAcceptChange != null && this.requestAcceptChange)
			{
				this.OrderAcceptChange(this, new EventArgs());
			}
		}

		public DataRow getSelectedRow()
		{
			DataRow row = this.gridOrder.getSelectedDataRow();
			if(row != null)
			{
				return row;
			}
			return null;
		}

		#region Enhancement Request #569
		/// <summary>
		/// Menu item that carries a function key; its text is "text (shortcut)" when a shortcut is
		/// set and plain text otherwise.
		/// </summary>
		public class OrderContextMenuItem : MenuItem, UIControl
		{
			#region PROPERTY orderContextMenuFunction
			private string _orderContextMenuFunction = "";
			public string orderContextMenuFunction
			{
				get
				{
					return this._orderContextMenuFunction;
				}
			}
			#endregion

			#region METHOD resetText
			public void resetText()
			{
				// Comparing ToString with "None" is the same test as _shortcutKey != Keys.None.
				if(_shortcutKey.ToString() != "None")
				{
					this.Text = _text + " (" + this.shortcutKeyText + ")";
				}
				else
				{
					this.Text = this._text;
				}
			}
			#endregion

			#region PROPERTY shortcutKeyText
			public string shortcutKeyText
			{
				get
				{
					if(this._shortcutKey != Keys.None)
					{
						return lib.ui.util.UMenu.getShortcutKeyText(this._shortcutKey);
					}
					else
					{
						return "";
					}
				}
			}
			#endregion

			#region METHOD resetTextIncludeShortcutKey
			/// <summary>
			/// Always adds the parentheses, so with Keys.None the text ends in " ()".
			/// </summary>
			public void resetTextIncludeShortcutKey()
			{
				this.Text = this._text + " (" + this.shortcutKeyText + ")";
			}
			#endregion

			#region METHOD UIControl:initializeUI
			public void initializeUI()
			{
				resetText();
			}
			#endregion

			#region constructor OrderContextMenuItem
			public OrderContextMenuItem(string a_func, string a_text, Keys a_shortcut_key)
			{
				this._orderContextMenuFunction = a_func;
				this._text = a_text;
				this._shortcutKey = a_shortcut_key;

				resetText();
			}
			#endregion

			#region PROPERTY _text
			private string _text;
			#endregion
			#region PROPERTY _shortcutKey
			private Keys _shortcutKey;
			#endregion
		}
		/// <summary>
		/// Carries the function key of the clicked OrderContextMenuItem to
		/// OrderContextMenuFunctionClicked.
		/// </summary>
		public class OrderContextMenuFunctionEventArgs : EventArgs
		{
			#region PROPERTY orderContextMenuFunction
			private string _orderContextMenuFunction = "";
			public string orderContextMenuFunction
			{
				get
				{
					return this._orderContextMenuFunction;
				}
			}
			#endregion

			#region constructor OrderContextMenuFunctionEventArgs
			public OrderContextMenuFunctionEventArgs(string a_func)
			{
				this._orderContextMenuFunction = a_func;
			}
			#endregion
		}

		/// <summary>
		/// Inherits Cancel from CancelEventArgs, but this class never reads Cancel after raising an
		/// event.
		/// </summary>
		public class OrderEventArgs : CancelEventArgs
		{
			public DSOrders order;
			
			public OrderEventArgs(DSOrders a_order)
			{
				order = a_order;
			}
		}

		#region CLASS IconListIndex - for imageList.Images
		/// <summary>
		/// Indexes into imageList.Images; the values must follow the order of the images in the
		/// resource image stream.
		/// </summary>
		public class IconListIndex
		{
			public const int CAN = 0;
			public const int FEX_Multi = 1;
			public const int FEX_Single = 2;
			public const int NEW = 3;
			public const int PEX_Single = 4;
			public const int Q = 5;
			public const int PRO = 6;
			public const int REJ = 7;
			public const int WA = 8;
			public const int PEX_UpdateCR = 9;
			public const int PEX_CancelCR = 10;
			public const int UpdateCR_WA = 11;
			public const int Q_UpdateCR = 12;
			public const int Q_CancelCR = 13;
			public const int Q_CRRejected = 14;
			public const int PEX_Multi = 15;
		}
		#endregion

		#endregion
	}
}
