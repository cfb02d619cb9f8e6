/*
 * A Windows Forms control that shows client orders in a grid bound to one DataTable keyed by
 * cacc_order_id, kept current by full reloads and by live broadcast messages. Retrieve and the
 * dataTable setter replace the table's content through DataSet.Merge, while
 * broadcastReceiver_MessageReceived updates, adds or deletes one row per message. Each time the
 * grid loads a row, it fills the unbound link and status cells from order_status and the quantity
 * columns. The link click handlers check the selected row again before they call the trading
 * engine or open a dialog. initializeUI must run before messages are handled, because it attaches
 * the shared socket connector and sets the view sort that row lookups depend on.
 */
using System; 
using System.Collections;
using System.Data;
using lib.data;
using lib.info;
using lib.service;
using lib.ui.util;
using lib.util;
using lib.ui.form;
using lib.ui.control;
using lib.ui.events;
using lib.exception;
using obmeno.info;
using obmeno.streaming;
using lib.streaming;
using obmeno.order;

namespace obmeno.ui
{

    /// <summary>
    /// ViewClOrders 的摘要描述。
    /// </summary> 
    public class ViewClOrders : lib.ui.control.UIView
    {
        /// <summary>
        /// Connection events of the broadcast receiver, raised again by the three forwarding
        /// handlers below with this view as the sender and the receiver's arguments unchanged.
        /// </summary>
        public event lib.streaming.BroadcastReceiverEventHandler Disconnected;
        public event lib.streaming.BroadcastReceiverEventHandler Reconnected;
        public event lib.streaming.BroadcastReceiverEventHandler Reconnecting;
        /// <summary>
        /// Raised once for each live message before the table is touched. The same ClOrderEventArgs
        /// instance is later passed to ClOrderUpdated, so both events share one args object.
        /// </summary>
        public event ClOrderEventHandler ClOrderReceived;
        public event ClOrderEventHandler ClOrderUpdated;
        /// <summary>
        /// Raised for every grid row click. The sender is the grid, not this view, because
        /// gridData_RowClick passes its own sender through.
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler RowClick;
        private lib.ui.control.UIGrid gridData;
        /// <summary>
        /// Holds only tableData. Merge, Clear and AcceptChanges are called on this set rather than
        /// on the table.
        /// </summary>
        private System.Data.DataSet dataSet;
        /// <summary>
        /// Bound to the grid and keyed by cacc_order_id. The designer schema has no acknowledged
        /// column, yet LoadingRow and the ack handler read it, so it must come from a merged
        /// result; DataSet.Merge adds missing columns by default.
        /// </summary>
        private System.Data.DataTable tableData;
        System.Data.DataColumn dataColumn1;
        System.Data.DataColumn dataColumn2;
        System.Data.DataColumn dataColumn3;
        System.Data.DataColumn dataColumn4;
        System.Data.DataColumn dataColumn5;
        System.Data.DataColumn dataColumn6;
        System.Data.DataColumn dataColumn7;
        System.Data.DataColumn dataColumn8;
        System.Data.DataColumn dataColumn9;
        System.Data.DataColumn dataColumn10;
        System.Data.DataColumn dataColumn11;
        /// <summary>
        /// Each style links a grid column, by key, to its header text and display format. Keys
        /// match data column names, or unbound keys such as func_ack that LoadingRow fills.
        /// </summary>
        private lib.ui.control.UIGridColumnStyle gsOrderNo;
        private lib.ui.control.UIGridColumnStyle gsClientAcc;
        private lib.ui.control.UIGridColumnStyle gsBS;
        private lib.ui.control.UIGridColumnStyle gsProduct;
        private lib.ui.control.UIGridColumnStyle gsType;
        private lib.ui.control.UIGridColumnStyle gsPrice;
        private lib.ui.control.UIGridColumnStyle gsQty;
        private lib.ui.control.UIGridColumnStyle gsOsQty;
        private lib.ui.control.UIGridColumnStyle gsSentQty;
        private lib.ui.control.UIGridColumnStyle gsExecQty;
        private lib.ui.control.UIGridColumnStyle gsCreateTime;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private lib.ui.control.UIGridColumnStyle gsFuncAck;
        private lib.ui.control.UIGridColumnStyle gsFuncSend;
        private lib.ui.control.UIGridColumnStyle gsCRAction;
        /// <summary>
        /// Source of live order messages. It gets its socket connector only in
        /// initBroadcastReceiver, so it has no connection before initializeUI.
        /// </summary>
        private lib.streaming.BroadcastReceiver broadcastReceiver;
        private System.Data.DataColumn dataColumn14;
        /// <summary>
        /// Maps a cacc_order_id string to its ViewClOrderJournalSend. Entries are overwritten when
        /// the stored view has been disposed.
        /// </summary>
        private System.Collections.IDictionary sendForms = new System.Collections.Hashtable();
        private lib.ui.control.UIGridColumnStyle gsFuncAccept;
        private System.Data.DataColumn dataColumn15;
        private lib.ui.control.UIGridColumnStyle gsCaccRef4;
        private lib.ui.control.UIContextMenu contextMenu;
        private lib.ui.control.UIGridColumnStyle gsBloombergStatus;

        /// <summary>
        /// Serialised to XML by getMiscSettings and read back by setMiscSettings.
        /// </summary>
        public class Setting
        {
            /// <summary>
            /// Column layout text produced by the grid's getColumnSettings and given back to
            /// populateColumnSettings.
            /// </summary>
            public string gridColumns;
        }   
        
        /// <summary>
        /// Carries the received order rows. Setting Cancel from a ClOrderReceived handler removes
        /// the order from this view rather than applying it.
        /// </summary>
        public class ClOrderEventArgs : System.ComponentModel.CancelEventArgs
        {
            public System.Data.DataTable order = null;

            public ClOrderEventArgs(System.Data.DataTable a_data)
            {
                this.order = a_data;
            }

            /// <summary>The order's (first) row, or null when the order has none.</summary>
            public ClOrderRow Row
            {
                // Every read builds a new ClOrderRow wrapper around Rows[0], so two reads return
                // different wrapper objects over the same row.
                get { return (this.order == null || this.order.Rows.Count == 0) ? null : new ClOrderRow(this.order.Rows[0]); }
            }
        }

        public delegate void ClOrderEventHandler(object sender, ClOrderEventArgs e);
 
        /// <summary>
        /// 必需的設計器變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ViewClOrders()
        {
            // Builds the grid, table, column styles and receiver and wires their events. No socket
            // connection is made here; that happens in initializeUI.
            InitializeComponent();
        }


        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer support - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridData = new lib.ui.control.UIGrid();
            this.contextMenu = new lib.ui.control.UIContextMenu();
            this.tableData = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.gsFuncAccept = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsFuncAck = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsFuncSend = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsOrderNo = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsClientAcc = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBS = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProduct = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsType = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPrice = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsOsQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsSentQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsExecQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCreateTime = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCRAction = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCaccRef4 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBloombergStatus = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataSet = new System.Data.DataSet();
            this.broadcastReceiver = new lib.streaming.BroadcastReceiver(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            gridData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>cacc_orders</Caption><Columns Collection=\"t" +
                "rue\"><Column0 ID=\"func_accept\"><Bound>False</Bound><Caption>accept</Caption><Key>fun" +
                "c_accept</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"fun" +
                "c_ack\"><Bound>False</Bound><Caption>ack</Caption><Key>func_ack</Key><Position>1<" +
                "/Position><Width>87</Width></Column1><Column2 ID=\"func_send\"><Bound>False</Bound" +
                "><Caption>send</Caption><Key>func_send</Key><Position>2</Position><Width>54</Width" +
                "></Column2><Column3 ID=\"cacc_order_no\"><Caption>cacc_order_no</Caption><DataMemb" +
                "er>cacc_order_no</DataMember><Key>cacc_order_no</Key><Position>3</Position><Width" +
                ">64</Width></Column3><Column4 ID=\"cr_action_code\"><Caption>cr_action_code</Capti" +
                "on><DataMember>cr_action_code</DataMember><Key>cr_action_code</Key><Position>4</Po" +
                "sition><Width>53</Width></Column4><Column5 ID=\"client_acc_id\"><Caption>client_acc" +
                "_id</Caption><DataMember>client_acc_id</DataMember><Key>client_acc_id</Key><Positi" +
                "on>5</Position><Width>75</Width></Column5><Column6 ID=\"bs_flag\"><Caption>bs_flag</" +
                "Caption><DataMember>bs_flag</DataMember><Key>bs_flag</Key><Position>6</Position><W" +
                "idth>34</Width></Column6><Column7 ID=\"product_id\"><Caption>product_id</Caption><D" +
                "ataMember>product_id</DataMember><Key>product_id</Key><Position>7</Position><Width>" +
                "73</Width></Column7><Column8 ID=\"order_type\"><Caption>order_type</Caption><DataMemb" +
                "er>order_type</DataMember><Key>order_type</Key><Position>8</Position><Width>21</Width" +
                "></Column8><Column9 ID=\"price\"><Caption>price</Caption><DataMember>price</DataMembe" +
                "r><FormatString>c</FormatString><Key>price</Key><Position>9</Position><TextAlignment" +
                ">Far</TextAlignment><Width>54</Width></Column9><Column10 ID=\"qty\"><Caption>qty</Caption><Dat" +
                "aMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>10</" +
                "Position><TextAlignment>Far</TextAlignment><Width>62</Width></Column10><Column11 I" +
                "D=\"outstand_qty\"><Caption>outstand_qty</Caption><DataMember>outstand_qty</DataMember><" +
                "FormatString>c</FormatString><Key>outstand_qty</Key><Position>11</Position><TextAl" +
                "ignment>Far</TextAlignment><Width>65</Width></Column11><Column12 ID=\"sent_qty\"><Cap" +
                "tion>sent_qty</Caption><DataMember>sent_qty</DataMember><FormatString>c</FormatStr" +
                "ing><Key>sent_qty</Key><Position>12</Position><TextAlignment>Far</TextAlignment><Width" +
                ">65</Width></Column12><Column13 ID=\"exec_qty\"><Caption>exec_qty</Caption><DataMemb" +
                "er>exec_qty</DataMember><FormatString>c</FormatString><Key>exec_qty</Key><Position>" +
                "13</Position><TextAlignment>Far</TextAlignment><Width>65</Width></Column13><Column14 " +
                "ID=\"create_time\"><Caption>create_time</Caption><DataMember>create_time</DataMember><Defa" +
                "ultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><For" +
                "matString>d</FormatString><Key>create_time</Key><Position>14</Position></Column14><Col" +
                "umn15 ID=\"cacc_ref4\"><Caption>cacc_ref4</Caption><DataMember>cacc_ref4</DataMember><Ke" +
                "y>cacc_ref4</Key><Position>15</Position><Visible>False</Visible></Column15><Column16" +
                " ID=\"bloomberg_status\"><Bound>False</Bound><Caption>Bloomberg Status</Caption><Key>blo" +
                "omberg_status</Key><Position>16</Position><Visible>False</Visible></Column16></Columns>" +
                "<GroupCondition ID=\"\" /><Key>cacc_orders</Key></RootTable></GridEXLayoutData>";
            this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridData.Font = new System.Drawing.Font("PMingLiU", 9F);
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowDelete = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.EntireRow;
            this.gridData.gridAttribute.columnAutoResize = false;
            this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsFuncAccept,
            this.gsFuncAck,
            this.gsFuncSend,
            this.gsOrderNo,
            this.gsClientAcc,
            this.gsBS,
            this.gsProduct,
            this.gsType,
            this.gsPrice,
            this.gsQty,
            this.gsOsQty,
            this.gsSentQty,
            this.gsExecQty,
            this.gsCreateTime,
            this.gsCRAction,
            this.gsCaccRef4,
            this.gsBloombergStatus});
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(676, 272);
            this.gridData.TabIndex = 1;
            this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridData.ContextMenu = this.contextMenu;
            this.gridData.DataSource = this.tableData;
            this.gridData.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_FormattingRow);
            this.gridData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridData_MouseDown);
            this.gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_LoadingRow);
            this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);
            // 
            // tableData
            // 
            this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15});
            this.tableData.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "cacc_order_id"}, true)});
            this.tableData.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn14};
            this.tableData.TableName = "cacc_orders";
            this.dataColumn1.ColumnName = "cacc_order_no";
            this.dataColumn2.ColumnName = "client_acc_id";
            this.dataColumn3.ColumnName = "bs_flag";
            this.dataColumn4.ColumnName = "product_id";
            this.dataColumn5.ColumnName = "order_type";
            this.dataColumn6.ColumnName = "price";
            this.dataColumn6.DataType = typeof(decimal);
            this.dataColumn7.ColumnName = "qty";
            this.dataColumn7.DataType = typeof(decimal);
            this.dataColumn8.ColumnName = "outstand_qty";
            this.dataColumn8.DataType = typeof(decimal);
            this.dataColumn9.ColumnName = "sent_qty";
            this.dataColumn9.DataType = typeof(decimal);
            this.dataColumn10.ColumnName = "exec_qty";
            this.dataColumn10.DataType = typeof(decimal);
            this.dataColumn11.ColumnName = "create_time";
            this.dataColumn11.DataType = typeof(System.DateTime);
            this.dataColumn12.ColumnName = "cr_action_code";
            this.dataColumn13.ColumnName = "order_status";
            this.dataColumn14.AllowDBNull = false;
            this.dataColumn14.ColumnName = "cacc_order_id";
            this.dataColumn15.ColumnName = "cacc_ref4";
            // 
            // gsFuncAccept
            // 
            this.gsFuncAccept.editStyle = lib.ui.control.UIGridColumnEditStyle.Link;
            this.gsFuncAccept.headerText = "=Btn.Accept";
            this.gsFuncAccept.key = "func_accept";
            this.gsFuncAccept.LinkClicked += new lib.ui.events.UIGridCellEventHandler(this.gsFuncAccept_LinkClicked);
            // 
            // gsFuncAck
            // 
            this.gsFuncAck.editStyle = lib.ui.control.UIGridColumnEditStyle.Link;
            this.gsFuncAck.headerText = "=Btn.Reply";
            this.gsFuncAck.key = "func_ack";
            this.gsFuncAck.LinkClicked += new lib.ui.events.UIGridCellEventHandler(this.gsFuncAck_LinkClicked);
            // 
            // gsFuncSend
            // 
            this.gsFuncSend.editStyle = lib.ui.control.UIGridColumnEditStyle.Link;
            this.gsFuncSend.headerText = "=Btn.Send";
            this.gsFuncSend.key = "func_send";
            this.gsFuncSend.LinkClicked += new lib.ui.events.UIGridCellEventHandler(this.gsFuncSend_LinkClicked);
            // 
            // gsOrderNo
            // 
            this.gsOrderNo.headerText = "=OrderNo";
            this.gsOrderNo.key = "cacc_order_no";
            // 
            // gsClientAcc
            // 
            this.gsClientAcc.headerText = "=ClientAcc";
            this.gsClientAcc.key = "client_acc_id";
            // 
            // gsBS
            // 
            this.gsBS.headerText = "=B/S";
            this.gsBS.key = "bs_flag";
            // 
            // gsProduct
            // 
            this.gsProduct.headerText = "=Product";
            this.gsProduct.key = "product_id";
            // 
            // gsType
            // 
            this.gsType.headerText = "=Type";
            this.gsType.key = "order_type";
            // 
            // gsPrice
            // 
            this.gsPrice.dataType = lib.info.DataType.Float;
            this.gsPrice.decimalPlaces = -1;
            this.gsPrice.headerText = "=Price";
            this.gsPrice.key = "price";
            // 
            // gsQty
            // 
            this.gsQty.dataType = lib.info.DataType.Float;
            this.gsQty.decimalPlaces = -1;
            this.gsQty.headerText = "=Qty";
            this.gsQty.key = "qty";
            // 
            // gsOsQty
            // 
            this.gsOsQty.dataType = lib.info.DataType.Float;
            this.gsOsQty.decimalPlaces = -1;
            this.gsOsQty.headerText = "=OutstandQty";
            this.gsOsQty.key = "outstand_qty";
            // 
            // gsSentQty
            // 
            this.gsSentQty.dataType = lib.info.DataType.Float;
            this.gsSentQty.decimalPlaces = -1;
            this.gsSentQty.headerText = "=QueuedQty";
            this.gsSentQty.key = "sent_qty";
            // 
            // gsExecQty
            // 
            this.gsExecQty.dataType = lib.info.DataType.Float;
            this.gsExecQty.decimalPlaces = -1;
            this.gsExecQty.headerText = "=ExecQty";
            this.gsExecQty.key = "exec_qty";
            // 
            // gsCreateTime
            // 
            this.gsCreateTime.dataType = lib.info.DataType.DateTime;
            this.gsCreateTime.formatString = "G";
            this.gsCreateTime.headerText = "=InputTime";
            this.gsCreateTime.key = "create_time";
            // 
            // gsCRAction
            // 
            this.gsCRAction.editStyle = lib.ui.control.UIGridColumnEditStyle.Link;
            this.gsCRAction.headerText = "[Btn.Cancel]?";
            this.gsCRAction.key = "cr_action_code";
            this.gsCRAction.LinkClicked += new lib.ui.events.UIGridCellEventHandler(this.gsCRAction_LinkClicked);
            // 
            // gsCaccRef4
            // 
            this.gsCaccRef4.headerText = "[Reference]4";
            this.gsCaccRef4.key = "cacc_ref4";
            // 
            // gsBloombergStatus
            // 
            this.gsBloombergStatus.headerText = "Bloomberg [Status]";
            this.gsBloombergStatus.key = "bloomberg_status";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
            // 
            // broadcastReceiver
            // 
            this.broadcastReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_MessageReceived);
            this.broadcastReceiver.Reconnected += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnected);
            this.broadcastReceiver.Disconnected += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_Disconnected);
            this.broadcastReceiver.Reconnecting += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnecting);
            // 
            // ViewClOrders
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gridData});
            this.Name = "ViewClOrders";
            this.Size = new System.Drawing.Size(676, 272);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Pairs with setMiscSettings, and only the grid column layout is saved.
        /// </summary>
        public string getMiscSettings()
        {
            Setting m_setting = new Setting();
            m_setting.gridColumns = this.gridData.getColumnSettings();
            return Library.toXml(m_setting);
        }

        /// <summary>
        /// A null or unreadable setting string leaves the current column layout unchanged.
        /// </summary>
        public void setMiscSettings(string a_setting)
        {
            Setting m_setting = (Setting)Library.readObjectFromXml(a_setting, typeof(Setting),null);

            if (m_setting != null)
            {
                this.gridData.populateColumnSettings(m_setting.gridColumns);
            }
        }

        /// <summary>
        /// Reloads today's orders for the logged-on user. The result is renamed to this table's
        /// name before the merge; without that, Merge would add a second table instead of filling
        /// this one.
        /// </summary>
        private void taskRefresh_ActionPerformed(object sender, System.EventArgs e)
        {
            ParameterRow m_params = new ParameterRow();
            m_params.addParameter("user", ClientInfo.CurrentLogonUser);
            m_params.addParameter("today", ClientLib.getServerSysDate());
            // Runs the named query "ViewClOrders.GetOrders" with the user and date parameters
            // above.
            DataTable m_result = ClientInfo.CurrentDBEngine.retrieveTable("ViewClOrders.GetOrders", m_params);
            m_result.TableName = this.tableData.TableName;
            // Clears existing rows first so orders missing from the new result do not linger.
            // Merge on its own would only add or update rows by primary key.
            this.tableData.Clear();
            // Merge finds tableData through the matching TableName. No AcceptChanges follows here,
            // unlike the dataTable setter, so merged rows keep the row states they had in
            // m_result.
            this.dataSet.Merge(m_result);
        }

        #region action
        private void gsFuncAck_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
        {
            try
            {
                // Works on the grid's selected row, not on a row taken from e.
                DataRow m_row = this.gridData.getSelectedRow();

                // Acknowledging applies only to orders that have been accepted (not New) and are
                // not yet acknowledged. This matches the case where the ack column shows text.
                if( m_row != null && m_row["order_status"].ToString()!=OrderStatus.New && m_row["acknowledged"].ToString() != "Y" )
                {
                    if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.Ask",new string[]{"=Btn.AcknowledgeOrder"}),System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The wait cursor is set only after the user confirms, so it is not shown
                        // while the dialog is open. The finally block resets it on every path,
                        // including a declined confirm.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; 
                        // The engine is looked up from ObjectRepository on each click rather than
                        // held in a field.
                        IClTradingEngine m_order_engine = (IClTradingEngine)ObjectRepository.getServerService(MTSServiceNames.ClientOrderTradingEngine);
                        // The grid row is not changed here. The displayed values change only when
                        // a reload or a live message updates the table.
                        m_order_engine.acknowledgeClOrder(m_row["cacc_order_id"].ToString());
                        ClientLib.showMessage(this, ClientInfo.msg("Msg.ActionCompleted", new string[]{"=Btn.AcknowledgeOrder"}));
                    }
                }

            }
            catch (System.Exception exc)
            {
                ClientLib.errHandle(this, exc);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void gsFuncAccept_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
        {
            try
            {
                // Same pattern as the ack handler, but guarded on the New status alone.
                DataRow m_row = this.gridData.getSelectedRow();

                // Accept applies only to orders still in New status. After acceptance the row
                // leaves New and the accept link clears on the next load.
                if( m_row != null && m_row["order_status"].ToString()==OrderStatus.New )
                {
                    if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.Ask",new string[]{"=Btn.Accept"}),System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; 
                        IClTradingEngine m_order_engine = (IClTradingEngine)ObjectRepository.getServerService(MTSServiceNames.ClientOrderTradingEngine);
                        // The order is identified by its cacc_order_id string.
                        m_order_engine.acceptClOrder(m_row["cacc_order_id"].ToString());
                        ClientLib.showMessage(this, ClientInfo.msg("Msg.ActionCompleted", new string[]{"=Btn.Accept"}));
                    }
                }

            }
            catch (System.Exception exc)
            {
                ClientLib.errHandle(this, exc);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void gsFuncSend_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
        {
            try
            {
                // Unlike accept and ack, the wait cursor is set before the guard and before any
                // dialog.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; 
                DataRow m_row = this.gridData.getSelectedRow();

                // Same condition that decides whether the send link is shown. A click on a blank
                // send cell still lands here, so the check is repeated.
                if(m_row!=null 
                        && m_row["order_status"].ToString()!=OrderStatus.New
                        && (Library.toDecimal(m_row["outstand_qty"])-Library.toDecimal(m_row["sent_qty"]))>0)
                {
                    // Keeps one send form per order id, so a second click reuses the open form
                    // instead of opening another. A form that was closed and disposed is replaced
                    // with a fresh one built from the current row.
                    ViewClOrderJournalSend m_view = (ViewClOrderJournalSend)this.sendForms[m_row["cacc_order_id"].ToString()];
                    if( UILib.isDisposedView(m_view) )
                    {
                        m_view = new ViewClOrderJournalSend();
                        // setData runs only when a view is created, so a reused view is not given
                        // the row's newer values here.
                        m_view.setData(m_row);
                        this.sendForms[m_row["cacc_order_id"].ToString()] = m_view;
                    }

                    UILib.showSingleDialog(m_view);
                }

            }
            catch (System.Exception exc)
            {
                ClientLib.errHandle(this, exc);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void gsCRAction_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; 
                DataRow m_row = this.gridData.getSelectedRow();

                if (m_row != null)
                {
                    // Only rows whose cr_action_code is the cancel code open the cancel dialog.
                    // Other codes do nothing.
                    if (m_row["cr_action_code"].ToString() == OrderActionCode.Cancel)
                    {
                        // A new cancel view is built on each click, unlike the send forms, which
                        // are cached by order id.
                        ViewClOrderCancel m_view = new ViewClOrderCancel();
                        m_view.caccOrderId = m_row["cacc_order_id"].ToString();
                        // Modal with this control as owner, so the handler returns only after the
                        // dialog closes.
                        m_view.ShowDialog(this);
                    }
                }
                else
                {
                    // Reached when no row is selected. The exception goes straight to the catch
                    // below, so the user sees the error message.
                    throw new AppException("Error.OrderNotFound");
                }

            }
            catch (System.Exception exc)
            {
                ClientLib.errHandle(this, exc);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion action

        /// <summary>
        /// Fills the unbound columns (accept, ack, send, Bloomberg status) each time the grid loads
        /// a row. The values come from order_status, acknowledged and the quantity columns. The
        /// rules for which links show here must match the guards in the matching click handlers.
        /// </summary>
        private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            try
            {
                // Grid rows with no bound data row are left as they are.
                if( e.Row != null && e.Row.DataRow != null )
                {
                    // The grid is bound to tableData, so each bound row arrives as a DataRowView.
                    System.Data.DataRowView row = (System.Data.DataRowView)e.Row.DataRow;
                    // A DBNull value turns into an empty string through ToString, so a missing
                    // flag counts as not acknowledged.
                    string acknowledged = row["acknowledged"].ToString();
                    string order_status = row["order_status"].ToString();
                    // The ack column is blank for new or already acknowledged orders. Otherwise it
                    // shows a "done" text when nothing is outstanding, and the acknowledge link
                    // when quantity is still outstanding.
                    if (acknowledged == "Y" || order_status == OrderStatus.New)
                    {
                        e.Row.Cells["func_ack"].Value = string.Empty;                    
                    }
                    else if (Library.toDecimal(e.Row.Cells["outstand_qty"].Value) == 0)
                    {
                        e.Row.Cells["func_ack"].Value = ClientInfo.msg("ViewClOrders.AcknowledgeDone");                                         
                    }
                    else
                    {
                        e.Row.Cells["func_ack"].Value = ClientInfo.msg("Lookup.ORDER_ACTION.Acknowledge");                                         
                    }

                    // Send shows only when outstanding quantity exceeds what is already sent. For
                    // example, outstanding 100 with 60 sent leaves 40 and shows the link. With 100
                    // sent nothing is left and the cell is blank.
                    if (order_status == OrderStatus.New 
                            || (Library.toDecimal(e.Row.Cells["outstand_qty"].Value) - Library.toDecimal(e.Row.Cells["sent_qty"].Value) <= 0 ) )
                    {
                        e.Row.Cells["func_send"].Value = string.Empty;                    
                    }
                    else
                    {
                        e.Row.Cells["func_send"].Value = ClientInfo.msg("Btn.Send");    
                    }

                    // The accept link appears only for New orders, the same condition the accept
                    // handler checks.
                    if (order_status == OrderStatus.New )
                    {
                        e.Row.Cells["func_accept"].Value = ClientInfo.msg("Btn.Accept");                                         
                    }
                    else
                    {
                        e.Row.Cells["func_accept"].Value = string.Empty;                    
                    }

                    // Status is derived from quantities once an order is past New. Outstanding
                    // above 0 gives WORKING. With outstanding 0: exec 0 gives CANCELLED, exec
                    // equal to qty gives FILLED, and any other positive exec gives PARTFILL, e.g.
                    // qty 100 with exec 40.
                    if (order_status == OrderStatus.New)
                    {
                        // A New order shows SENT whatever its quantities are.
                        e.Row.Cells["bloomberg_status"].Value = "SENT";
                    }
                    else
                    {
                        decimal outStandQty = Library.toDecimal(e.Row.Cells["outstand_qty"].Value);
                        decimal execQty     = Library.toDecimal(e.Row.Cells["exec_qty"].Value);
                        decimal qty         = Library.toDecimal(e.Row.Cells["qty"].Value);

                        // Example: qty 100, outstanding 0, exec 100 gives FILLED. Exec 0 gives
                        // CANCELLED. Outstanding 20 with exec 80 gives WORKING, because
                        // outstanding is tested first.
                        if (outStandQty == 0)
                        {
                            if (execQty > 0)
                            {
                                if (qty == execQty)
                                {
                                    e.Row.Cells["bloomberg_status"].Value = "FILLED";
                                }
                                else
                                {
                                    e.Row.Cells["bloomberg_status"].Value = "PARTFILL";
                                }
                            }
                            else
                            {
                                e.Row.Cells["bloomberg_status"].Value = "CANCELLED";
                            }
                        }
                        else
                        {
                            e.Row.Cells["bloomberg_status"].Value = "WORKING";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown, so cells set before the failure keep their values and
                // the grid goes on loading.
                Library.errHandle(this, ex);
            }
        }

        /// <summary>
        /// Order matters here. The receiver is connected before the sort is set, so a message could
        /// arrive before FindRows has its sort key.
        /// </summary>
        public override void initializeUI()
        {
            // The base initialisation runs first, before the receiver is connected.
            base.initializeUI();
            this.initBroadcastReceiver();
            // This sort key must stay the column whose value the message handler passes to
            // FindRows. Changing one means changing the other.
            this.tableData.DefaultView.Sort = "cacc_order_id";

            // contextMenu is initialised before its items are merged into the menu that
            // createDefaultContextMenu returns.
            this.contextMenu.initializeUI();
            System.Windows.Forms.ContextMenu gridContextMenu = this.grid.createDefaultContextMenu();
            gridContextMenu.MergeMenu(this.contextMenu);
        }

        /// <summary>
        /// Shares the main form's socket connector, so this view gets no separate connection.
        /// UIMainForm.activeMainForm must exist when initializeUI runs.
        /// </summary>
        private void initBroadcastReceiver()
        {
            this.broadcastReceiver.socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
            // Connects the shared connector if it is not already connected. The receiver listens
            // through that connection.
            this.broadcastReceiver.socketReceiver.ensureConnected();
        }

        private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }

        private void broadcastReceiver_Reconnected(object sender, lib.streaming.BroadcastReceiverEventArgs e)
        {
            // Raised only when someone has subscribed. The sender is replaced with this view.
            if (this.Reconnected != null)
            {
                this.Reconnected(this, e);
            }
        }

        private void broadcastReceiver_Reconnecting(object sender, lib.streaming.BroadcastReceiverEventArgs e)
        {
            if (this.Reconnecting != null)
            {
                this.Reconnecting(this, e);
            }
        }

        private void broadcastReceiver_Disconnected(object sender, lib.streaming.BroadcastReceiverEventArgs e)
        {
            if (this.Disconnected != null)
            {
                this.Disconnected(this, e);
            }
        }

        /// <summary>
        /// Applies one live order message to the table. Only the first row of the message is read,
        /// so a message must carry a single order. A handler of ClOrderReceived can set Cancel to
        /// have the order removed from this view instead of updated or added.
        /// </summary>
        private void broadcastReceiver_MessageReceived(object sender, lib.streaming.BroadcastReceiverEventArgs e)
        {
            try
            {
                // A message of any other type fails this cast, and the catch below handles the
                // error.
                ClOrderJournalMessage m_message = (ClOrderJournalMessage)e.data;
                // The args hold the message's own table, not a copy. A ClOrderReceived handler
                // that edits it changes what is copied into the grid.
                ClOrderEventArgs m_evt_arg = new ClOrderEventArgs(m_message.data);
                if (this.ClOrderReceived != null)
                {
                    this.ClOrderReceived(this, m_evt_arg);
                }

                // FindRows works against DefaultView, which initializeUI sorts by cacc_order_id.
                // Without that sort FindRows throws, so initializeUI must run before messages
                // arrive.
                if (!m_evt_arg.Cancel)
                {
                    //update data
                    System.Data.DataRowView[] m_rows = this.tableData.DefaultView.FindRows(m_message.data.Rows[0]["cacc_order_id"].ToString());
                    // With cacc_order_id as the primary key there is at most one match. The loop
                    // copies the message's first row into each match.
                    if (m_rows != null && m_rows.Length > 0)
                    {
                        foreach (System.Data.DataRowView m_row in m_rows)
                        {
                            Library.copyDataRow(m_message.data.Rows[0], m_row.Row);
                        }
                    }
                    else
                    {
                        // No row with this id exists yet, so the order is new to this screen. The
                        // sound plays only here, never for updates to rows already shown.
                        System.Data.DataRow m_new_row = this.tableData.NewRow();
                        Library.copyDataRow(m_message.data.Rows[0], m_new_row);
                        this.tableData.Rows.Add(m_new_row);
                        ClientLib.playSound(null);
                    }
                }
                else
                {
                    //remove row
                    foreach (System.Data.DataRowView m_row in this.tableData.DefaultView.FindRows(m_message.data.Rows[0]["cacc_order_id"].ToString()))
                    {
                        // When no row matches, nothing is deleted, yet AcceptChanges and
                        // ClOrderUpdated below still run.
                        m_row.Delete();
                    }
                }
                // Commits every pending change so deleted rows leave the table for good and
                // updated rows no longer count as modified. ClOrderUpdated is raised after this,
                // so its listeners see the committed state.
                this.dataSet.AcceptChanges();
                if (this.ClOrderUpdated != null)
                {
                    this.ClOrderUpdated(this, m_evt_arg);
                }
            }
            catch (System.Exception exc)
            {
                // A failure skips AcceptChanges and ClOrderUpdated, so pending edits from this
                // message stay uncommitted.
                ClientLib.errHandle(this, exc);
            }
        }

        public System.Data.DataTable dataTable
        {
            get
            {
                // Returns the live bound table, so changes made through it show in the grid at
                // once.
                return this.tableData;
            }
            // Replaces the whole content with the given table, which is renamed to match this
            // table so Merge fills it. The passed table's TableName is changed as a side effect.
            // AcceptChanges leaves every row unmodified afterwards.
            set
            {
                // Clears the rows of every table in the set before the merge.
                this.dataSet.Clear();
                value.TableName = this.tableData.TableName;
                this.dataSet.Merge(value);
                this.dataSet.AcceptChanges();
            }
        }

        public void setFilter(StreamingFilter a_filter)
        {
            // Uses the two-argument overload with refresh set to true.
            this.setFilter(a_filter, true);
        }

        public void setFilter(StreamingFilter a_filter,bool a_refresh_filter)
        {
            // The filter is handled entirely by the broadcast receiver.
            this.broadcastReceiver.setFilter(a_filter,a_refresh_filter);
        }

        public void reconnectSocketConnector()
        {
            // The connector belongs to the main form, so this reconnects it for everything that
            // uses it, not only this view.
            this.broadcastReceiver.socketReceiver.reconnect();
        }

        private void gridData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Passes presses inside the grid on as this control's MouseDown, so listeners on the
            // view see them.
            this.OnMouseDown(e);
        }

        /// <summary>
        /// A double click outside the accept, ack and send columns opens the order enquiry. Clicks
        /// on those link columns are excluded so a link click does not also open details. RowClick
        /// is passed on for every click, single or double.
        /// </summary>
        private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Clicks > 1)
            {
                // Uses the selected row rather than the row under the pointer. The pointer is used
                // only to find the column.
                DataRow m_selected_row = this.grid.getSelectedRow();
                if (m_selected_row != null)
                {
                    string m_column_name = this.grid.getColumnNameFromPoint(e.X, e.Y);
                    if( m_column_name!="func_ack" && m_column_name!="func_send" && m_column_name!="func_accept")
                    {
                        ViewClOrderEnquiry m_view = new ViewClOrderEnquiry();
                        m_view.retrieveOrderById(m_selected_row["cacc_order_id"].ToString());
                        // The enquiry is shown modally, owned by the form that contains this
                        // control.
                        UIFunctionForm form = UIFunctionForm.createDialog(m_view);
                        form.ShowDialog(ClientLib.findForm(this));
                    }
                }
            }
            if (this.RowClick != null)
            {
                this.RowClick(sender, e);
            }
        }

        /// <summary>
        /// Exposes the same grid instance that the handlers here use.
        /// </summary>
        public UIGrid grid
        {
            get
            {
                return this.gridData;
            }
        }

        /// <summary>The data set of the client orders.</summary>
        public System.Data.DataSet DataSet
        {
            // Exposes the live set. A caller that merges or clears it changes what this view
            // shows.
            get { return this.dataSet; }
        }

        /// <summary>Reloads today's orders (as the refresh task does).</summary>
        public void Retrieve()
        {
            // Calls the refresh handler directly with this view as the sender and empty event
            // args.
            this.taskRefresh_ActionPerformed(this, System.EventArgs.Empty);
        }
    }
}
