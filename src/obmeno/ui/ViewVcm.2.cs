/*
 * Shows VCM records from a broadcast feed in a grid. ViewVcm owns an encrypted broadcast receiver:
 * init wires its events, initializeUI reads the _VCM server settings and connects, and setFilter
 * tells the receiver what to deliver. Each message is parsed from CSV into a VCMInfo and raised as
 * VcmReceived, while connection and grid events are re-raised so hosts never hold the receiver.
 * ViewVcmBook hosts one ViewVcm, moves each message onto the UI thread, builds a one-row table
 * from the current schema and merges it in through the dataTable setter. ViewVcmJournal extends
 * the book with a check that rewrites a journal row's state against the latest price quote.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using lib.streaming;
using lib.streaming.p2p;
using obmeno.common;
using obmeno.pricefeed;
using lib.client;
using lib.ui;
using lib.ui.control;
using Janus.Windows.GridEX;
using lib.common;
using lib.util;

namespace obmeno.ui {
	public partial class ViewVcm : UIView {

		/// <summary>
		/// Connection events are re-raised from the view rather than exposed on the receiver,
		/// because reconnectSocketConnector swaps the receiver instance while subscribers to these
		/// events stay attached.
		/// </summary>
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;
		/// <summary>
		/// Raised once per parsed broadcast message; handlers should not assume the UI thread,
		/// which is why ViewVcmBook checks InvokeRequired before touching the grid.
		/// </summary>
		public event VcmEventHandler VcmReceived;
		public event VcmEventHandler VcmUpdated;
		public event VcmEventHandler VcmAcceptChange;
		/// <summary>
		/// Raised by mnuItem_Click for every menu item except the filter-row toggle, carrying the
		/// item's Tag as the function key.
		/// </summary>
		public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;
		/// <summary>
		/// LoadingRow, EditingCell and RowClick pass the grid's own events through unchanged, with
		/// the grid as sender.
		/// </summary>
		public event RowLoadEventHandler LoadingRow;
		public event Janus.Windows.GridEX.EditingCellEventHandler EditingCell;
		public event MouseEventHandler RowClick;
		/// <summary>
		/// Forwarded from the context menu's Popup, so a host can adjust item text, for example on
		/// a ContextMenuItem, just before the menu shows.
		/// </summary>
		public event EventHandler ContextMenuPopup;

		protected System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in init and replaced by reconnectSocketConnector; every handler attached here
		/// has to be attached again on each new instance.
		/// </summary>
		private BroadcastReceiver broadcastReceiver;

		/// <summary>
		/// initVcmGrid, setColumnsVisible and setSortOrder address this grid's root columns by Key,
		/// so those keys must match the table column names.
		/// </summary>
		protected UIGrid gridData;
		private UIGridColumnStyle gsVcmUpperPrice;
		private UIGridColumnStyle gsProductCode;
		private UIGridColumnStyle gsExchange;
		private UIGridColumnStyle gsProductName;
		private UIGridColumnStyle gsCoolingOffStartTime;
		private UIGridColumnStyle gsCoolingOffEndTime;
		private UIGridColumnStyle gsVcmReferencePrice;
		private UIGridColumnStyle gsVcmLowerPrice;
		/// <summary>
		/// Starts with mnuFilterOrder at index 0; addContextMenuFunction inserts further items at
		/// positions the caller chooses.
		/// </summary>
		private UIContextMenu contextMenu;
		private System.Windows.Forms.MenuItem mnuFilterOrder;
		private System.Data.DataSet dataSet;
		/// <summary>
		/// The only table in dataSet, named Table; the dataTable setter merges into this same
		/// instance, so the object the getter returns stays the same across updates.
		/// </summary>
		private System.Data.DataTable tableData;
		private System.Data.DataColumn colExchange;
		private System.Data.DataColumn colProductName;
		private System.Data.DataColumn colVcmUpperPrice;
		private System.Data.DataColumn colVcmReferencePrice;
		private System.Data.DataColumn colVcmLowerPrice;
		private System.Data.DataColumn colCoolingOffStartTime;
		private System.Data.DataColumn colProductCode;
		/// <summary>
		/// PRODUCT_ID is kept in the table but has no grid column in initVcmGrid.
		/// </summary>
		private System.Data.DataColumn colProductId;
		private System.Data.DataColumn colCoolingOffEndTime;

		/// <summary>
		/// Builds the controls and wires the receiver but does not connect; initializeUI has to run
		/// afterwards before any message arrives.
		/// </summary>
		public ViewVcm() {
			init();
		}

		/// <summary>
		/// For designer composition: the view is added to the container so the container's disposal
		/// also reaches it, then the same init runs.
		/// </summary>
		public ViewVcm(System.ComponentModel.IContainer container) {
			/// Required for Windows.Forms Class Composition Designer support

			// Windows.Forms Class Composition Designer support
			// DO NOT SAVE THIS FILE VIA WINDOWS.FORMS DESIGNER!
			if(container != null) container.Add(this);

			init();
		}

		/// <summary>
		/// Handlers are attached here, before initializeUI connects, so every message and
		/// connection change after the connect reaches them.
		/// </summary>
		private void init() {
			/// Required for Windows Form Designer support
			InitializeComponent();
			// The same four subscriptions are repeated in reconnectSocketConnector; a handler
			// added here must be added there as well, or it is lost after a reconnect.
			broadcastReceiver = EncryptedBroadcastReceiver.createInstance();
			broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(this.broadcastReceiver_MessageReceived);
			broadcastReceiver.Reconnected += new BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnected);
			broadcastReceiver.Reconnecting += new BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnecting);
			broadcastReceiver.Disconnected += new BroadcastReceiverEventHandler(this.broadcastReceiver_Disconnected);
		}

		public static void rowFormatVcmGrid(RowLoadEventArgs e) {
		}

		/// <summary>
		/// Binds eight root columns of another grid to the VCM fields by fixed position: 0
		/// PRODUCT_CODE, 1 EXCHANGE, 2 VCM_UPPER_PRICE, 3 PRODUCT_NAME, 4 VCM_REFERENCE_PRICE, 5
		/// and 6 the cooling-off start and end times, 7 VCM_LOWER_PRICE. The grid must already have
		/// at least eight root columns, or the indexer fails.
		/// </summary>
		public static void initVcmGrid(UIGrid a_grid) {
			// DataMember ties the column to the table field, while Key is the name that
			// setSortOrder and setColumnsVisible look up.
			a_grid.RootTable.Columns[0].DataMember = "PRODUCT_CODE";
			a_grid.RootTable.Columns[0].Key = "PRODUCT_CODE";
			a_grid.RootTable.Columns[0].ExtendedProperties.Add("FIELD_ALIAS", "PRODUCT_CODE");
			a_grid.RootTable.Columns[0].ExtendedProperties.Add("FIELD_NAME", "PRODUCT_CODE");
			a_grid.RootTable.Columns[0].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[0].ExtendedProperties.Add("COLUMN_TYPE", "STRING");
			a_grid.RootTable.Columns[3].DataMember = "PRODUCT_NAME";
			a_grid.RootTable.Columns[3].Key = "PRODUCT_NAME";
			a_grid.RootTable.Columns[3].ExtendedProperties.Add("FIELD_ALIAS", "PRODUCT_NAME");
			a_grid.RootTable.Columns[3].ExtendedProperties.Add("FIELD_NAME", "PRODUCT_NAME");
			a_grid.RootTable.Columns[3].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[3].ExtendedProperties.Add("COLUMN_TYPE", "STRING");
			a_grid.RootTable.Columns[1].DataMember = "EXCHANGE";
			a_grid.RootTable.Columns[1].Key = "EXCHANGE";
			a_grid.RootTable.Columns[1].ExtendedProperties.Add("FIELD_ALIAS", "EXCHANGE");
			a_grid.RootTable.Columns[1].ExtendedProperties.Add("FIELD_NAME", "EXCHANGE");
			a_grid.RootTable.Columns[1].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[1].ExtendedProperties.Add("COLUMN_TYPE", "STRING");
			// The cooling-off times are tagged TIME and the three prices DECIMAL, matching the
			// decimal DataType given to only the price columns of tableData.
			a_grid.RootTable.Columns[5].DataMember = "COOLING_OFF_START_TIME";
			a_grid.RootTable.Columns[5].Key = "COOLING_OFF_START_TIME";
			a_grid.RootTable.Columns[5].ExtendedProperties.Add("FIELD_ALIAS", "COOLING_OFF_START_TIME");
			a_grid.RootTable.Columns[5].ExtendedProperties.Add("FIELD_NAME", "COOLING_OFF_START_TIME");
			a_grid.RootTable.Columns[5].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[5].ExtendedProperties.Add("COLUMN_TYPE", "TIME");
			a_grid.RootTable.Columns[6].DataMember = "COOLING_OFF_END_TIME";
			a_grid.RootTable.Columns[6].Key = "COOLING_OFF_END_TIME";
			a_grid.RootTable.Columns[6].ExtendedProperties.Add("FIELD_ALIAS", "COOLING_OFF_END_TIME");
			a_grid.RootTable.Columns[6].ExtendedProperties.Add("FIELD_NAME", "COOLING_OFF_END_TIME");
			a_grid.RootTable.Columns[6].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[6].ExtendedProperties.Add("COLUMN_TYPE", "TIME");
			a_grid.RootTable.Columns[2].DataMember = "VCM_UPPER_PRICE";
			a_grid.RootTable.Columns[2].Key = "VCM_UPPER_PRICE";
			a_grid.RootTable.Columns[2].ExtendedProperties.Add("FIELD_ALIAS", "VCM_UPPER_PRICE");
			a_grid.RootTable.Columns[2].ExtendedProperties.Add("FIELD_NAME", "VCM_UPPER_PRICE");
			a_grid.RootTable.Columns[2].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[2].ExtendedProperties.Add("COLUMN_TYPE", "DECIMAL");
			a_grid.RootTable.Columns[4].DataMember = "VCM_REFERENCE_PRICE";
			a_grid.RootTable.Columns[4].Key = "VCM_REFERENCE_PRICE";
			a_grid.RootTable.Columns[4].ExtendedProperties.Add("FIELD_ALIAS", "VCM_REFERENCE_PRICE");
			a_grid.RootTable.Columns[4].ExtendedProperties.Add("FIELD_NAME", "VCM_REFERENCE_PRICE");
			a_grid.RootTable.Columns[4].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[4].ExtendedProperties.Add("COLUMN_TYPE", "DECIMAL");
			a_grid.RootTable.Columns[7].DataMember = "VCM_LOWER_PRICE";
			a_grid.RootTable.Columns[7].Key = "VCM_LOWER_PRICE";
			a_grid.RootTable.Columns[7].ExtendedProperties.Add("FIELD_ALIAS", "VCM_LOWER_PRICE");
			a_grid.RootTable.Columns[7].ExtendedProperties.Add("FIELD_NAME", "VCM_LOWER_PRICE");
			a_grid.RootTable.Columns[7].ExtendedProperties.Add("VISIBLE", 1);
			a_grid.RootTable.Columns[7].ExtendedProperties.Add("COLUMN_TYPE", "DECIMAL");
		}

		/// <summary>
		/// Reads the server name and port from the config keys with _VCM appended, for example
		/// BROADCAST_SERVER_PORT_VCM, then connects. int.Parse throws if the port value is not a
		/// whole number, and no connection is attempted then.
		/// </summary>
		public override void initializeUI() {
			broadcastReceiver.broadcastServerName = ConfigurationManager.Instance.getValue("BROADCAST_SERVER_NAME" + "_VCM");
			broadcastReceiver.broadcastPort = int.Parse(ConfigurationManager.Instance.getValue("BROADCAST_SERVER_PORT" + "_VCM"));
			this.initBroadcastReceiver();
		}

		/// <summary>
		/// Connects with whatever server name and port the receiver already holds; initializeUI
		/// fills them in first.
		/// </summary>
		public void initBroadcastReceiver() {
			broadcastReceiver.connect();
		}

		/// <summary>
		/// The receiver is disposed on both the disposing and the finalizer paths, while the
		/// designer components are released only when disposing is true.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			broadcastReceiver.Dispose();
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lib.ui.control.TableHeaderTag tableHeaderTag1 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag1 = new lib.ui.control.DataColumnTag();
			lib.ui.control.TableHeaderTag tableHeaderTag2 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag2 = new lib.ui.control.DataColumnTag();
			lib.ui.control.TableHeaderTag tableHeaderTag3 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag3 = new lib.ui.control.DataColumnTag();
			lib.ui.control.TableHeaderTag tableHeaderTag4 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag4 = new lib.ui.control.DataColumnTag();
			lib.ui.control.TableHeaderTag tableHeaderTag5 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag5 = new lib.ui.control.DataColumnTag();
			lib.ui.control.TableHeaderTag tableHeaderTag6 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag6 = new lib.ui.control.DataColumnTag();
			lib.ui.control.TableHeaderTag tableHeaderTag7 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag7 = new lib.ui.control.DataColumnTag();
			lib.ui.control.TableHeaderTag tableHeaderTag8 = new lib.ui.control.TableHeaderTag();
			lib.ui.control.DataColumnTag dataColumnTag8 = new lib.ui.control.DataColumnTag();
			Janus.Windows.GridEX.GridEXLayout gridData_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewVcm));
			this.gridData = new lib.ui.control.UIGrid();
			this.gsVcmUpperPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsVcmLowerPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsProductCode = new lib.ui.control.UIGridColumnStyle();
			this.gsVcmReferencePrice = new lib.ui.control.UIGridColumnStyle();
			this.gsExchange = new lib.ui.control.UIGridColumnStyle();
			this.gsProductName = new lib.ui.control.UIGridColumnStyle();
			this.gsCoolingOffStartTime = new lib.ui.control.UIGridColumnStyle();
			this.gsCoolingOffEndTime = new lib.ui.control.UIGridColumnStyle();
			this.contextMenu = new lib.ui.control.UIContextMenu();
			this.mnuFilterOrder = new System.Windows.Forms.MenuItem();
			this.dataSet = new System.Data.DataSet();
			this.tableData = new System.Data.DataTable();
			this.colProductCode = new System.Data.DataColumn();
			this.colExchange = new System.Data.DataColumn();
			this.colProductName = new System.Data.DataColumn();
			this.colVcmUpperPrice = new System.Data.DataColumn();
			this.colVcmReferencePrice = new System.Data.DataColumn();
			this.colVcmLowerPrice = new System.Data.DataColumn();
			this.colCoolingOffStartTime = new System.Data.DataColumn();
			this.colCoolingOffEndTime = new System.Data.DataColumn();
			this.colProductId = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.AlternatingColors = true;
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(179)), ((System.Byte)(204)));
			this.gridData.AlternatingRowFormatStyle.ForeColor = System.Drawing.Color.White;
			this.gridData.AlternatingRowFormatStyle.Themed = false;
			dataColumnTag1.ColumnName = "PRODUCT_CODE";
			dataColumnTag1.ColumnProfile = "productCode";
			tableHeaderTag1.Column = dataColumnTag1;
			tableHeaderTag1.GridStyle = this.gsProductCode;
			tableHeaderTag1.IsCommaNumberBar = false;
			tableHeaderTag1.IsDecimalMarked = false;
			tableHeaderTag1.Name = null;
			tableHeaderTag1.TagName = "TableHeaderTag";
			tableHeaderTag1.TotalColumn = -1;
			dataColumnTag2.ColumnName = "EXCHANGE";
			dataColumnTag2.ColumnProfile = "exchange";
			tableHeaderTag2.Column = dataColumnTag2;
			tableHeaderTag2.GridStyle = this.gsExchange;
			tableHeaderTag2.IsCommaNumberBar = false;
			tableHeaderTag2.IsDecimalMarked = false;
			tableHeaderTag2.Name = null;
			tableHeaderTag2.TagName = "TableHeaderTag";
			tableHeaderTag2.TotalColumn = -1;
			dataColumnTag3.ColumnName = "PRODUCT_NAME";
			dataColumnTag3.ColumnProfile = "productName";
			tableHeaderTag3.Column = dataColumnTag3;
			tableHeaderTag3.GridStyle = this.gsProductName;
			tableHeaderTag3.IsCommaNumberBar = false;
			tableHeaderTag3.IsDecimalMarked = false;
			tableHeaderTag3.Name = null;
			tableHeaderTag3.TagName = "TableHeaderTag";
			tableHeaderTag3.TotalColumn = -1;
			dataColumnTag4.ColumnName = "VCM_UPPER_PRICE";
			dataColumnTag4.ColumnProfile = "vcmUpperPrice";
			tableHeaderTag4.Column = dataColumnTag4;
			tableHeaderTag4.GridStyle = this.gsVcmUpperPrice;
			tableHeaderTag4.IsCommaNumberBar = false;
			tableHeaderTag4.IsDecimalMarked = false;
			tableHeaderTag4.Name = null;
			tableHeaderTag4.TagName = "TableHeaderTag";
			tableHeaderTag4.TotalColumn = -1;
			dataColumnTag5.ColumnName = "VCM_REFERENCE_PRICE";
			dataColumnTag5.ColumnProfile = "vcmReferencePrice";
			tableHeaderTag5.Column = dataColumnTag5;
			tableHeaderTag5.GridStyle = this.gsVcmReferencePrice;
			tableHeaderTag5.IsCommaNumberBar = false;
			tableHeaderTag5.IsDecimalMarked = false;
			tableHeaderTag5.Name = null;
			tableHeaderTag5.TagName = "TableHeaderTag";
			tableHeaderTag5.TotalColumn = -1;
			dataColumnTag6.ColumnName = "VCM_LOWER_PRICE";
			dataColumnTag6.ColumnProfile = "vcmLowerPrice";
			tableHeaderTag6.Column = dataColumnTag6;
			tableHeaderTag6.GridStyle = this.gsVcmLowerPrice;
			tableHeaderTag6.IsCommaNumberBar = false;
			tableHeaderTag6.IsDecimalMarked = false;
			tableHeaderTag6.Name = null;
			tableHeaderTag6.TagName = "TableHeaderTag";
			tableHeaderTag6.TotalColumn = -1;
			dataColumnTag7.ColumnName = "COOLING_OFF_START_TIME";
			dataColumnTag7.ColumnProfile = "coolingOffStartTime";
			tableHeaderTag7.Column = dataColumnTag7;
			tableHeaderTag7.GridStyle = this.gsCoolingOffStartTime;
			tableHeaderTag7.IsCommaNumberBar = false;
			tableHeaderTag7.IsDecimalMarked = false;
			tableHeaderTag7.Name = null;
			tableHeaderTag7.TagName = "TableHeaderTag";
			tableHeaderTag7.TotalColumn = -1;
			dataColumnTag8.ColumnName = "COOLING_OFF_END_TIME";
			dataColumnTag8.ColumnProfile = "coolingOffEndTime";
			tableHeaderTag8.Column = dataColumnTag8;
			tableHeaderTag8.GridStyle = this.gsCoolingOffEndTime;
			tableHeaderTag8.IsCommaNumberBar = false;
			tableHeaderTag8.IsDecimalMarked = false;
			tableHeaderTag8.Name = null;
			tableHeaderTag8.TagName = "TableHeaderTag";
			tableHeaderTag8.TotalColumn = -1;
			this.gridData.BandTags.AddRange(new object[] {
															 tableHeaderTag1,
															 tableHeaderTag2,
															 tableHeaderTag3,
															 tableHeaderTag4,
															 tableHeaderTag5,
															 tableHeaderTag6,
															 tableHeaderTag7,
															 tableHeaderTag8});
			this.gridData.CallHandler = null;
			this.gridData.CurrentCellDroppedDown = false;
			this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridData.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
			this.gridData.FilterRowFormatStyle.BackColor = System.Drawing.Color.LightYellow;
			this.gridData.FilterRowFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.gridData.FilterRowFormatStyle.Themed = false;
			this.gridData.FilterRowSeparator = Janus.Windows.GridEX.FilterRowSeparator.DoubleLine;
			this.gridData.FormatStyle.BackColor = System.Drawing.Color.White;
			this.gridData.FormatStyle.ForeColor = System.Drawing.Color.Black;
			this.gridData.FormatStyle.Themed = false;
			this.gridData.GroupByBoxVisible = false;
			this.gridData.ImageList = lib.ui.resource.Image.Instance.imlist_gridEx;
			this.gridData.Location = new System.Drawing.Point(0, 0);
			this.gridData.LogicalGrouping = false;
			this.gridData.Name = "gridData";
			this.gridData.RecordNavigator = true;
			this.gridData.SearchMode = Janus.Windows.GridEX.ModeType.Disabled;
			this.gridData.SelectedLightInactiveFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(44)), ((System.Byte)(52)));
			this.gridData.SelectedLightInactiveFormatStyle.ForeColor = System.Drawing.Color.White;
			this.gridData.SelectedLightInactiveFormatStyle.Themed = false;
			this.gridData.ShowEmptyField = false;
			this.gridData.Size = new System.Drawing.Size(440, 245);
			this.gridData.SortKeys.AddRange(new Janus.Windows.GridEX.GridEXSortKey[] {
																						 new Janus.Windows.GridEX.GridEXSortKey(2, System.ComponentModel.ListSortDirection.Descending)});
			this.gridData.SortStyleKey = ((Janus.Windows.GridEX.SortStyleKey)((Janus.Windows.GridEX.SortStyleKey.HideColumnNoTag | Janus.Windows.GridEX.SortStyleKey.ContextMenu)));
			this.gridData.TabIndex = 1;
			this.gridData.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			gridData_Layout_0.ColumnFilterRowButtonsFormatStyle.BackColor = System.Drawing.Color.Beige;
			gridData_Layout_0.ColumnFilterRowButtonsFormatStyle.ForeColor = System.Drawing.Color.Black;
			gridData_Layout_0.ColumnFilterRowButtonsFormatStyle.Themed = false;
			gridData_Layout_0.DeletedRecordsFormatStyle.BackColor = System.Drawing.Color.Gray;
			gridData_Layout_0.DeletedRecordsFormatStyle.ForeColor = System.Drawing.Color.Transparent;
			gridData_Layout_0.DeletedRecordsFormatStyle.Themed = false;
			gridData_Layout_0.InvalidValueFormatStyle.BackColor = System.Drawing.Color.LightYellow;
			gridData_Layout_0.InvalidValueFormatStyle.ForeColor = System.Drawing.Color.Red;
			gridData_Layout_0.InvalidValueFormatStyle.Themed = false;
			gridData_Layout_0.Key = "gridLayoutVcm";
			gridData_Layout_0.TotalRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(179)), ((System.Byte)(204)));
			gridData_Layout_0.TotalRowFormatStyle.ForeColor = System.Drawing.Color.White;
			gridData_Layout_0.TotalRowFormatStyle.Themed = false;
			this.gridData.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
																					   gridData_Layout_0});
			this.gridData.TotalRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(179)), ((System.Byte)(204)));
			this.gridData.TotalRowFormatStyle.ForeColor = System.Drawing.Color.White;
			this.gridData.TotalRowFormatStyle.Themed = false;
			resources.ApplyResources(this.gridData, "gridData");
			this.gridData.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_FormattingRow);
			this.gridData.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridData_EditingCell);
			this.gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_LoadingRow);
			this.gridData.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gridData_ApplyingFilter);
			this.gridData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridData_MouseDown);
			this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);
			// 
			// gsVcmUpperPrice
			// 
			resources.ApplyResources(this.gsVcmUpperPrice, "gsVcmUpperPrice");
			this.gsVcmUpperPrice.Key = "gsVcmUpperPrice";
			this.gsVcmUpperPrice.NumberFormat = lib.ui.UIConst.NUMBER_FORMAT_PRICE;
			this.gsVcmUpperPrice.Visible = true;
			this.gsVcmUpperPrice.Width = 75;
			this.gsVcmUpperPrice.Tag = null;
			this.gsVcmUpperPrice.VisibleInColumnChooser = true;
			// 
			// gsVcmLowerPrice
			// 
			resources.ApplyResources(this.gsVcmLowerPrice, "gsVcmLowerPrice");
			this.gsVcmLowerPrice.Key = "gsVcmLowerPrice";
			this.gsVcmLowerPrice.NumberFormat = lib.ui.UIConst.NUMBER_FORMAT_PRICE;
			this.gsVcmLowerPrice.Visible = true;
			this.gsVcmLowerPrice.Width = 75;
			this.gsVcmLowerPrice.Tag = null;
			this.gsVcmLowerPrice.VisibleInColumnChooser = true;
			// 
			// gsProductCode
			// 
			resources.ApplyResources(this.gsProductCode, "gsProductCode");
			this.gsProductCode.Key = "gsProductCode";
			this.gsProductCode.Tag = null;
			this.gsProductCode.VisibleInColumnChooser = true;
			// 
			// gsVcmReferencePrice
			// 
			resources.ApplyResources(this.gsVcmReferencePrice, "gsVcmReferencePrice");
			this.gsVcmReferencePrice.Key = "gsVcmReferencePrice";
			this.gsVcmReferencePrice.NumberFormat = lib.ui.UIConst.NUMBER_FORMAT_PRICE;
			this.gsVcmReferencePrice.Visible = true;
			this.gsVcmReferencePrice.Width = 75;
			this.gsVcmReferencePrice.Tag = null;
			this.gsVcmReferencePrice.VisibleInColumnChooser = true;
			// 
			// gsExchange
			// 
			resources.ApplyResources(this.gsExchange, "gsExchange");
			this.gsExchange.Key = "gsExchange";
			this.gsExchange.NumberFormat = lib.ui.UIConst.NUMBER_FORMAT_PRICE;
			this.gsExchange.Tag = null;
			this.gsExchange.VisibleInColumnChooser = true;
			this.gsExchange.Width = 75;
			// 
			// gsProductName
			// 
			resources.ApplyResources(this.gsProductName, "gsProductName");
			this.gsProductName.Key = "gsProductName";
			this.gsProductName.NumberFormat = lib.ui.UIConst.NUMBER_FORMAT_PRICE;
			this.gsProductName.Tag = null;
			this.gsProductName.VisibleInColumnChooser = true;
			this.gsProductName.Width = 75;
			// 
			// gsCoolingOffStartTime
			// 
			resources.ApplyResources(this.gsCoolingOffStartTime, "gsCoolingOffStartTime");
			this.gsCoolingOffStartTime.Key = "gsCoolingOffStartTime";
			this.gsCoolingOffStartTime.NumberFormat = lib.ui.UIConst.NUMBER_FORMAT_PRICE_3;
			this.gsCoolingOffStartTime.Visible = true;
			this.gsCoolingOffStartTime.Width = 75;
			this.gsCoolingOffStartTime.Tag = null;
			this.gsCoolingOffStartTime.VisibleInColumnChooser = true;
			// 
			// gsCoolingOffEndTime
			// 
			resources.ApplyResources(this.gsCoolingOffEndTime, "gsCoolingOffEndTime");
			this.gsCoolingOffEndTime.Key = "gsCoolingOffEndTime";
			this.gsCoolingOffEndTime.NumberFormat = lib.ui.UIConst.NUMBER_FORMAT_PRICE_3;
			this.gsCoolingOffEndTime.Visible = true;
			this.gsCoolingOffEndTime.Width = 75;
			this.gsCoolingOffEndTime.Tag = null;
			this.gsCoolingOffEndTime.VisibleInColumnChooser = true;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mnuFilterOrder});
			resources.ApplyResources(this.contextMenu, "contextMenu");
			this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
			// 
			// mnuFilterOrder
			// 
			this.mnuFilterOrder.Index = 0;
			resources.ApplyResources(this.mnuFilterOrder, "mnuFilterOrder");
			this.mnuFilterOrder.Click += new System.EventHandler(this.mnuItem_Click);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "ViewVcm";
			this.dataSet.Namespace = "";
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableData});
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.colExchange,
																			 this.colProductName,
																			 this.colVcmUpperPrice,
																			 this.colVcmReferencePrice,
																			 this.colVcmLowerPrice,
																			 this.colCoolingOffStartTime,
																			 this.colProductCode,
																			 this.colProductId,
																			 this.colCoolingOffEndTime});
			this.tableData.TableName = "Table";
			// 
			// colProductCode
			// 
			this.colProductCode.ColumnName = "PRODUCT_CODE";
			// 
			// colExchange
			// 
			this.colExchange.ColumnName = "EXCHANGE";
			// 
			// colProductName
			// 
			this.colProductName.ColumnName = "PRODUCT_NAME";
			// 
			// colVcmUpperPrice
			// 
			this.colVcmUpperPrice.Caption = "VCM_UPPER_PRICE";
			this.colVcmUpperPrice.ColumnName = "VCM_UPPER_PRICE";
			this.colVcmUpperPrice.DataType = typeof(decimal);
			// 
			// colVcmReferencePrice
			// 
			this.colVcmReferencePrice.ColumnName = "VCM_REFERENCE_PRICE";
			this.colVcmReferencePrice.DataType = typeof(decimal);
			// 
			// colVcmLowerPrice
			// 
			this.colVcmLowerPrice.Caption = "VCM_LOWER_PRICE";
			this.colVcmLowerPrice.ColumnName = "VCM_LOWER_PRICE";
			this.colVcmLowerPrice.DataType = typeof(decimal);
			// 
			// colCoolingOffStartTime
			// 
			this.colCoolingOffStartTime.ColumnName = "COOLING_OFF_START_TIME";
			// 
			// colProductId
			// 
			this.colProductId.ColumnName = "PRODUCT_ID";
			// 
			// colCoolingOffEndTime
			// 
			this.colCoolingOffEndTime.ColumnName = "COOLING_OFF_END_TIME";
			// 
			// ViewVcm
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gridData});
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prefixes the message with the runtime type name, so a subclass logs under its own class
		/// name rather than ViewVcm.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param) {
			ConsoleUI.debugOut(this.GetType().Name + "." + a_msg, a_param);
		}

		/// <summary>
		/// Each time the grid formats a row, the raw row is wrapped with groupRow and afterLoad
		/// runs on it.
		/// </summary>
		private void gridData_FormattingRow(object sender, RowLoadEventArgs e) {
			UIGridRow row = gridData.groupRow(e.Row);
			row.afterLoad();
		}

		/// <summary>
		/// Passes the receiver's event on with the original sender; when nothing is subscribed, the
		/// event is simply dropped. The two handlers below follow the same pattern.
		/// </summary>
		private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e) {
			if (this.Reconnected != null) {
				this.Reconnected(sender, e);
			}
		}

		private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e) {
			if (this.Reconnecting != null) {
				this.Reconnecting(sender, e);
			}
		}

		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e) {
			if (this.Disconnected != null) {
				this.Disconnected(sender, e);
			}
		}

		/// <summary>
		/// The getter returns the live table. The setter merges the incoming rows into it rather
		/// than replacing it.
		/// </summary>
		public DataTable dataTable {
			get {return tableData;}
			set {
				// BeginLoadData turns off notifications, index upkeep and constraints until
				// EndLoadData at the end, so the merge, the style rebuild and the filter step run
				// as one batch.
				tableData.BeginLoadData();
				// FROM_ROW and TO_ROW are added to the caller's table, not to tableData, so the
				// table passed in is changed. Merge then carries them into tableData as new
				// columns the first time they appear.
				DataColumnCollection dc = value.Columns;
				if (dc.Contains("FROM_ROW") == false) {
					dc.Add("FROM_ROW", typeof(int));
				}
				if (dc.Contains("TO_ROW") == false) {
					dc.Add("TO_ROW", typeof(int));
				}
				// Merge matches rows by primary key; where the table has none, each incoming row
				// is appended.
				tableData.Merge(value);
				// Grid column styles are rebuilt from the incoming columns on every assignment,
				// including the FROM_ROW and TO_ROW columns added above.
				UIGridColumnStyle.createGridColumnStyles(gridData, value.Columns, tableData, UIConst.GridColumnIndex.PRODUCT_CODE);
				// With a filter row active, the filters are removed; otherwise the current filter
				// is run again so rows that just arrived are filtered like the rest.
				if (gridData.FilterMode != FilterMode.None) {
					gridData.RemoveFilters();
				} else {
					gridData.RefreshFilter();
				}
				tableData.EndLoadData();
			}
		}

		/// <summary>
		/// Rows.Clear removes the rows outright and AcceptChanges commits the table, so it ends
		/// empty with no pending changes.
		/// </summary>
		public void clearAllRows() {
			tableData.Rows.Clear();
			tableData.AcceptChanges();
		}

		/// <summary>
		/// The first event argument is cast to string and parsed from CSV using this type map: the
		/// three prices become decimal, QUOTE_TIME becomes long, and other fields stay as parsed. A
		/// first argument that is not a string throws InvalidCastException at the cast.
		/// </summary>
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e) {
			HybridDictionary list_param_type = new HybridDictionary();
			list_param_type.Add("VCM_UPPER_PRICE", typeof(decimal));
			list_param_type.Add("VCM_REFERENCE_PRICE", typeof(decimal));			
			list_param_type.Add("VCM_LOWER_PRICE", typeof(decimal));
			list_param_type.Add("QUOTE_TIME", typeof(long));
			VCMInfo vcm = new VCMInfo(Util.csvToHashtable((string) e.args[0], list_param_type));
			if (this.VcmReceived != null) {
				this.VcmReceived(sender, new VcmEventArgs(vcm));
			}
		}

		/// <summary>
		/// Replaces all sort keys with the given column keys, each sorted descending, in array
		/// order. For example, {"VCM_UPPER_PRICE","PRODUCT_CODE"} sorts by upper price, then by
		/// product code. A null or empty array leaves the grid unsorted.
		/// </summary>
		public void setSortOrder(string[] a_sort_columns) {
			GridEXSortKeyCollection skc = gridData.RootTable.SortKeys;
			skc.Clear();
			int len = a_sort_columns == null ? 0 : a_sort_columns.Length;
			for (int i = 0; i < len; i++) {
				skc.Add(gridData.RootTable.Columns[a_sort_columns[i]], Janus.Windows.GridEX.SortOrder.Descending);
			}
			// Updates the header arrows to match the new keys.
			gridData.SetSortIndicators();
		}

		private void gridData_LoadingRow(object sender, RowLoadEventArgs e) {
			if (this.LoadingRow != null) {
				this.LoadingRow(sender, e);
			}
		}

		/// <summary>
		/// An unchanged filter is not sent again through this overload.
		/// </summary>
		public void setFilter(lib.streaming.StreamingFilter a_filter) {
			this.setFilter(a_filter, false);
		}

		/// <summary>
		/// If the new filter equals the current one, it is sent again only when a_refresh_filter is
		/// true. Otherwise null selects an all-VCM client filter, and the new filter is always sent
		/// with refreshFilter.
		/// </summary>
		public void setFilter(lib.streaming.StreamingFilter a_filter, bool a_refresh_filter) {
			if ((broadcastReceiver.filter != null) && broadcastReceiver.filter.Equals(a_filter)) {
				if (a_refresh_filter == true) {
					broadcastReceiver.refreshFilter();
				}
				return;
			}
			if (a_filter == null) {
				// The default filter is built on each call from the receiver's sessionId as it
				// stands at that moment.
				broadcastReceiver.filter = StreamingFilter.createInstance(BroadcastReceiver.ClientSide.CLIENT, "VCM", obmeno.pricefeed.VCM.VCM_FILTER_ALL, broadcastReceiver.sessionId, null);
			} else {
				broadcastReceiver.filter = a_filter;
			}
			broadcastReceiver.refreshFilter();
		}

		/// <summary>
		/// Closes the current receiver, builds a fresh one with the same four handlers, then
		/// re-reads the config and connects through initializeUI. Subscribers to the view's own
		/// events keep working, because they never attached to the receiver.
		/// </summary>
		public void reconnectSocketConnector() {
			broadcastReceiver.close();
			broadcastReceiver = EncryptedBroadcastReceiver.createInstance();
			broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(broadcastReceiver_MessageReceived);
			broadcastReceiver.Reconnected += new BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnected);
			broadcastReceiver.Reconnecting += new BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnecting);
			broadcastReceiver.Disconnected += new BroadcastReceiverEventHandler(this.broadcastReceiver_Disconnected);
			initializeUI();
		}

		/// <summary>
		/// Shows exactly the root columns whose Key appears in the GRID_VCM_COLUMNS configuration
		/// list and hides all the others. For example, a list of PRODUCT_CODE and EXCHANGE leaves
		/// two columns visible.
		/// </summary>
		public void setColumnsVisible(string a_columns) {
			int len = gridData.RootTable.Columns.Count;
			if (a_columns == null) {
				a_columns = "";
			}
			ArrayList a_columns_list = new ArrayList(ConfigurationManager.Instance.ListProperties["GRID_VCM_COLUMNS"]);
			for (int i = 0; i < len; i++) {
				if (a_columns_list.Contains(gridData.RootTable.Columns[i].Key)) {
					gridData.RootTable.Columns[i].Visible = true;
				} else {
					gridData.RootTable.Columns[i].Visible = false;
				}
			}
		}

		/// <summary>
		/// The filter item is unchecked on every press and checked only for a right-click on a
		/// column header, so its state always reflects the most recent press.
		/// </summary>
		private void gridData_MouseDown(object sender, MouseEventArgs e) {
			GridArea area = this.gridData.HitTest(e.X, e.Y);
			this.mnuFilterOrder.Checked = false;
			if (e.Button == MouseButtons.Right) {
				if (area == GridArea.ColumnHeader) {
					this.mnuFilterOrder.Checked = true;
				}
			}
		}

		private void gridData_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e) {
			if (this.EditingCell != null) {
				this.EditingCell(sender, e);
			}
		}

		private void gridData_RowClick(object sender, MouseEventArgs e) {
			if (this.RowClick != null) {
				this.RowClick(sender, e);
			}
		}

		/// <summary>
		/// Inserts the item at a_index, so 0 places it ahead of mnuFilterOrder. Its clicks go to
		/// mnuItem_Click, which raises ContextMenuFunctionClicked with a_func_key unless the key
		/// equals the filter-row command.
		/// </summary>
		public ContextMenuItem addContextMenuFunction(string a_func_key, string a_text, int a_index) {
			ContextMenuItem menu = new ContextMenuItem(a_func_key, a_text);
			this.contextMenu.MenuItems.Add(a_index, menu);
			menu.Click += new EventHandler(this.mnuItem_Click);
			return menu;
		}

		private void contextMenu_Popup(object sender, EventArgs e) {
			if (this.ContextMenuPopup != null) {
				this.ContextMenuPopup(sender, e);
			}
		}

		/// <summary>
		/// Switches between no filter row and automatic filtering, but only while mnuFilterOrder's
		/// Tag holds the filter-row command; otherwise the call does nothing.
		/// </summary>
		public void toggleFilterOrderRow() {
			if (UIConst.COMMAND_FILTER_ROW.Equals(this.mnuFilterOrder.Tag)) {
				this.gridData.FilterMode = (this.gridData.FilterMode == FilterMode.None) ? FilterMode.Automatic : FilterMode.None;
			}
		}

		/// <summary>
		/// An item tagged with the filter-row command toggles filtering here; any other item's Tag
		/// is cast to string and sent to hosts. A Tag that is not a string throws at the cast.
		/// </summary>
		private void mnuItem_Click(object sender, EventArgs e) {
			MenuItem menu_item = (MenuItem) sender;
			if (UIConst.COMMAND_FILTER_ROW.Equals(menu_item.Tag)) {
				this.gridData.FilterMode = (this.gridData.FilterMode == FilterMode.None) ? FilterMode.Automatic : FilterMode.None;
			} else {
				if (this.ContextMenuFunctionClicked != null) {
					this.ContextMenuFunctionClicked(sender, new ContextMenuFunctionEventArgs((string) menu_item.Tag));
				}
			}
		}

		/// <summary>
		/// Keeps its function key both in contextMenuFunction and in Tag, because mnuItem_Click
		/// reads Tag. It also remembers its first text, so resetText can undo a label changed
		/// later, for example during ContextMenuPopup.
		/// </summary>
		public class ContextMenuItem : MenuItem {

			private string _contextMenuFunction;
			private string _text;

			public string contextMenuFunction {
				get {return _contextMenuFunction;}
			}

			public void resetText() {
				this.Text = _text;
			}

			public ContextMenuItem(string a_func, string a_text) {
				_contextMenuFunction = a_func;
				this.Text = a_text;
				_text = a_text;
				this.Tag = a_func;
			}
		}

		/// <summary>
		/// Carries the clicked item's function key to ContextMenuFunctionClicked handlers.
		/// </summary>
		public class ContextMenuFunctionEventArgs : EventArgs {

			private string _contextMenuFunction;

			public string contextMenuFunction {
				get {return _contextMenuFunction;}
			}

			public ContextMenuFunctionEventArgs(string a_func) {
				_contextMenuFunction = a_func;
			}
		}

		/// <summary>
		/// Wraps one parsed VCMInfo and inherits Cancel from CancelEventArgs.
		/// </summary>
		public class VcmEventArgs : System.ComponentModel.CancelEventArgs {

			private VCMInfo _vcm;

			public VCMInfo vcm {
				get {return _vcm;}
			}

			public VcmEventArgs(VCMInfo a_Vcm) {
				_vcm = a_Vcm;
			}
		}

		/// <summary>
		/// The getter reports true whatever is assigned, because the setter keeps nothing.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove {
			get {return true;}
			set {}
		}

		/// <summary>
		/// Exposes the inner grid so hosts can work on it directly.
		/// </summary>
		public UIGrid grid {
			get { return this.gridData; }
		}

		public bool upPushed;
		public bool downPushed;
	
		/// <summary>
		/// Passes the sending grid to the static rowApplyFilterGrid, which other grids can also
		/// call.
		/// </summary>
		private void gridData_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e) {
			ViewVcm.rowApplyFilterGrid((Janus.Windows.GridEX.GridEX) sender, e);
		}

		public static void rowApplyFilterGrid(Janus.Windows.GridEX.GridEX a_grid, System.ComponentModel.CancelEventArgs e) {
		}
	}
}

#pragma warning disable
namespace obmeno.ui
{
    using System.Threading;
    using lib.camp;
    using lib.ui.form;

    /// <summary>
    /// A form view that hosts one ViewVcm filling its area and turns each received VCM message into
    /// a grid row.
    /// </summary>
    public class ViewVcmBook : UIFunctionFormView
    {
        public ViewVcmBook()
        {
            init();
        }

        private void init()
        {
            debugOut(@"init()");
            InitializeComponent();
        }
        /// <summary>
        /// The order is base setup, then the inner view reads its config and connects, then
        /// setFilter(null) installs the all-VCM filter, so the filter goes out only after the
        /// connect call.
        /// </summary>
        public override void initializeUI()
        {
            debugOut(base.name, @"initializeUI()");
            base.initializeUI();
            viewVcm.initializeUI();
            viewVcm.setFilter(null);
        }
        protected override void Dispose(bool disposing)
        {
            this.debugOut(@"Dispose(bool disposing)");
            base.Dispose(disposing);
        }
        /// <summary>
        /// Protected so subclasses can reach the hosted view, as ViewVcmJournal does in
        /// tbFilter_ActionPerformed.
        /// </summary>
        protected ViewVcm viewVcm;

        private void InitializeComponent()
        {
            this.viewVcm = new ViewVcm();
            this.viewVcm.Dock = DockStyle.Fill;
            // the book opens as large as the list it hosts (ViewVcm's gridData)
            this.Size = new System.Drawing.Size(440, 245);
            this.viewVcm.VcmReceived += new ViewVcm.VcmEventHandler(this.viewVcm_VcmReceived);
            this.viewVcm.Disconnected += new BroadcastReceiverEventHandler(this.viewVcm_Disconnected);
            this.viewVcm.Reconnected += new BroadcastReceiverEventHandler(this.viewVcm_Reconnected);
            this.viewVcm.Reconnecting += new BroadcastReceiverEventHandler(this.viewVcm_Reconnecting);
            this.Controls.Add(this.viewVcm);
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        private void handleDisconnected(BroadcastReceiverEventArgs e)
        {
        }
        /// <summary>
        /// Hands the event arguments to handleDisconnected and drops the sender.
        /// </summary>
        private void viewVcm_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
            handleDisconnected(e);
        }
        private void viewVcm_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }
        private void viewVcm_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
        }
        protected virtual void refreshBook()
        {
        }
        /// <summary>
        /// The base rule accepts every row; ViewVcmJournal overrides it with a price-quote check.
        /// </summary>
        protected virtual bool isJournalOrder(DataRow a_row)
        {
            return true;
        }
        public override void setMiscSettings(string a_setting)
        {
        }
        public override string getMiscSettings()
        {
            return null;
        }
        private void taskReconnect_ActionPerformed(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lists each trigger that comes in as a row of the view, under its field names.
        /// </summary>
        private void viewVcm_VcmReceived(object sender, ViewVcm.VcmEventArgs e)
        {
            // If the event arrives on another thread, the method queues itself on the UI thread
            // with BeginInvoke and returns at once, so the grid is only touched on the UI thread
            // and the raising thread is not blocked.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate { viewVcm_VcmReceived(sender, e); }));
                return;
            }
            // Clone copies only the schema, including FROM_ROW and TO_ROW once an earlier merge
            // has added them, so the new row has every current column and no data.
            DataTable l_table = viewVcm.dataTable.Clone();
            DataRow l_row = l_table.NewRow();
            foreach (DataColumn l_column in l_table.Columns)
            {
                // Each column is looked up by name in the VCMInfo. A null or empty-string value
                // leaves the cell DBNull, so a message without PRODUCT_NAME adds a row with that
                // cell blank.
                object l_value = e.vcm.getValue(l_column.ColumnName);
                if (l_value != null && !"".Equals(l_value))
                {
                    // The DataRow indexer converts the value to the column's type, for example
                    // into decimal for the price columns, and throws if it cannot.
                    l_row[l_column] = l_value;
                }
            }
            l_table.Rows.Add(l_row);
            // Assigning through the setter merges this one-row table into the view's table.
            viewVcm.dataTable = l_table;
        }
    }

    public partial class ViewVcmJournal : ViewVcmBook
    {
        public ViewVcmJournal()
        {
        }

        private void init()
        {
            debugOut(@"init()");
        }
        public override void initializeUI()
        {
            debugOut(base.name, @"initializeUI()");
            base.initializeUI();
        }
        public void setProductFilter(String a_exchange, String a_product_code)
        {
        }
        private void setSettingEffective()
        {
        }
        protected override void Dispose(bool disposing)
        {
            this.debugOut(@"Dispose(bool disposing)");
            base.Dispose(disposing);
        }
        /// <summary>
        /// The main window's quote connection, whose last quotes the code journal check reads.
        /// </summary>
        private PriceQuoteConnector priceQuoteServer
        {
            // The active main form is cast to MainForm on every access. The cast throws if that
            // form is of another type, and the member access throws NullReferenceException if no
            // form is active.
            get { return ((MainForm)lib.ui.appform.UIMainForm.activeMainForm).priceQuoteConnector; }
        }

        private void InitializeComponent()
        {
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        /// <summary>
        /// refreshBook runs on a background thread, so the UI stays responsive and the thread does
        /// not keep the process alive. Any grid work inside refreshBook has to be marshalled to the
        /// UI thread.
        /// </summary>
        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
            Thread lt_thrd = new Thread(new ThreadStart(this.refreshBook));
            lt_thrd.IsBackground = true;
            lt_thrd.Start();
        }
        private void getDataRef(object sender, PriceQuoteReceiverEventArgs e)
        {
        }
        protected override void refreshBook()
        {
        }
        /// <summary>
        /// Decides whether a row still counts as a journal order and, as a side effect, rewrites
        /// the row's CodeAvailable, State and StateName. A null row, or a failed function-login
        /// check, returns false without touching anything.
        /// </summary>
        protected override bool isJournalOrder(DataRow a_row)
        {
            if (a_row == null || isFunctionLogin() == false)
            {
                return false;
            }
            // Rows not flagged as journal skip the quote lookup entirely and fall to the final
            // branch.
            bool lt_is_journal = ValueUtility.valueToBoolean(a_row["IsJournal"]);
            if (lt_is_journal == true)
            {
                String lt_exchange_code = ValueUtility.valueToString(a_row["ExchangeCode"]);
                String lt_product_code = ValueUtility.valueToString(a_row["ProductCode"]);
                String lt_hoga_type = ValueUtility.valueToString(a_row["HogaType"]);

                PriceQuote lt_quote = null;
                lt_quote = priceQuoteServer.getPriceQuote(lt_exchange_code, lt_product_code, 5);
                // When no quote is found, the row is treated as out of price: it is marked
                // unavailable, cancelled by the system, and no longer counted as journal.
                if (lt_quote != null)
                {
                    double lt_bid = lt_quote.getAccurateBidPrice();
                    double lt_ask = lt_quote.getAccurateOfferPrice();
                    double lt_code_price = 0;
                    String lt_code_side = "";

                    // Hoga type B is checked as a buy against the row's AskPrice. Every other type
                    // is checked as a sell against BidPrice, though only B and S reach the price
                    // test below.
                    if (String.Compare(lt_hoga_type, OrderHogaType.B.name, true) == 0)
                    {
                        lt_code_price = ValueUtility.valueToDouble(a_row["AskPrice"]);
                        lt_code_side = OrderSide.BUY.name;
                    }
                    else
                    {
                        lt_code_price = ValueUtility.valueToDouble(a_row["BidPrice"]);
                        lt_code_side = OrderSide.SELL.name;
                    }

                    // Only types B and S are price-tested; any other type counts as available.
                    if (String.Compare(lt_hoga_type, OrderHogaType.B.name, true) == 0 ||
                        String.Compare(lt_hoga_type, OrderHogaType.S.name, true) == 0)
                    {
                        /*
                         * Code Journal Side - used for code journal
                         * Bid Price     - curBid, 
                         * Offer Price   - curAsk,
                         * Code Side     - CS
                         * 
                         * CS == S
                         * 1. curAsk > BidPice, out of price
                         * 2. curAsk <= OfferPrice, activate
                         * 
                         * CS == B
                         * 1. curBid < OfferPrice, out of price
                         * 2. curBid >= BidPrice, activate
                         */
                        if ((String.Compare(lt_code_side, OrderSide.BUY.name, true) == 0 &&
                              (lt_bid < lt_code_price))
                            ||
                            (String.Compare(lt_code_side, OrderSide.SELL.name, true) == 0 &&
                              (lt_ask > lt_code_price))
                            )
                        {
                            // Out of price. For example, with type B, AskPrice 100 and a current
                            // bid of 99, 99 < 100 cancels the row. With type S, BidPrice 100 and a
                            // current ask of 101, 101 > 100 cancels it.
                            a_row["CodeAvailable"] = "N";
                            a_row["State"] = OrderStateCode.CancelledSys.code;
                            a_row["StateName"] = OrderStateCode.CancelledSys.description;
                            lt_is_journal = false;
                        }
                        else
                        {
                            // Within price, for example a type B row with the bid at or above
                            // AskPrice, the row stays journal and available.
                            a_row["CodeAvailable"] = "Y";
                            if (ValueUtility.valueToString(a_row["State"]) == OrderStateCode.CancelledSys.code)
                            {
                                // A row the system had cancelled is restored to J / JN.B once the
                                // price is acceptable again, so repeated checks can flip a row
                                // both ways.
                                a_row["State"] = "J";
                                a_row["StateName"] = "JN.B";
                            }
                        }
                    }
                    else
                    {
                        a_row["CodeAvailable"] = "Y";
                        if (ValueUtility.valueToString(a_row["State"]) == OrderStateCode.CancelledSys.code)
                        {
                            a_row["State"] = "J";
                            a_row["StateName"] = "JN.B";
                        }
                    }
                }
                else
                {
                    a_row["CodeAvailable"] = "N";
                    a_row["State"] = OrderStateCode.CancelledSys.code;
                    a_row["StateName"] = OrderStateCode.CancelledSys.description;
                    lt_is_journal = false;
                }
            }
            else
            {
                // Non-journal rows are always marked available and return false. A
                // system-cancelled row that has an order number is shown as JN.B instead.
                a_row["CodeAvailable"] = "Y";
                if (ValueUtility.valueToString(a_row["State"]) == OrderStateCode.CancelledSys.code &&
                    ValueUtility.isEmpty(a_row["OrderNumber"]) == false)     // Server send journal as JN.B
                {
                    a_row["State"] = "J";
                    a_row["StateName"] = "JN.B";
                }
            }
            // The result is true only for a journal row that has a quote and, for type B or S,
            // passed the price test.
            return lt_is_journal;
        }
        public override void setMiscSettings(string a_setting)
        {
        }
        public override string getMiscSettings()
        {
            return null;
        }
        private void tbClientInfo_ActionPerformed(object sender, EventArgs e)
        {
        }
        private void viewVcm_VcmReceived(object sender, ViewVcm.VcmEventArgs e)
        {
        }
        private void viewVcm_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }
        private void viewVcm_RowClick(object sender, MouseEventArgs e)
        {
        }
        private void viewVcm_ContextMenuFunctionClicked(object sender, ViewVcm.ContextMenuFunctionEventArgs e)
        {
        }
        private void viewVcm_ContextMenuPopup(object sender, EventArgs e)
        {
        }
        private void viewVcm_VcmUpdated(object sender, ViewVcm.VcmEventArgs e)
        {
        }
        private void viewVcm_FormKeyDown(object sender, KeyEventArgs e)
        {
        }
        private void viewVcm_VcmAcceptChange(object sender, EventArgs e)
        {
        }
        private void ensureRowVisisble()
        {
        }
        private void tbFilter_ActionPerformed(object sender, EventArgs e)
        {
            // This acts only when the inner view's mnuFilterOrder carries the filter-row command
            // Tag.
            viewVcm.toggleFilterOrderRow();
        }
        private void tbDown_ActionPerformed(object sender, EventArgs e)
        {
        }
        private void tbUp_ActionPerformed(object sender, EventArgs e)
        {
        }
    }
}
#pragma warning restore
