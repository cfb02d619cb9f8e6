/*
 * Hosts a price-quote view that forwards live trades to the MetaServer interface, using the
 * exchange's contract codes translated to MetaServer codes. On load it reads today's contracts
 * from the database and builds the product-id mapping and the grid rows. It then restarts the
 * server and subscribes the receiver to each contract. Incoming quotes turn cumulative volume into
 * per-trade volume and reach sendTrade, which posts each trade under two suffixed codes. AfterExit
 * stops the server again.
 */
using lib.data;
using lib.ui.appform;
using lib.util;
using obmeno.pricefeed;
using obmeno.ui.command;
using obmeno.ui.interfaces.metaserver;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using System.Drawing;
using System.Windows.Forms;

namespace obmeno.ui {
    /// <summary>
    /// A price-quote view whose receiver is subscribed in Load and whose quotes arrive in
    /// receiver_MessageReceived.
    /// </summary>
    public class ViewExMetastockConnector : obmeno.ui.ViewPriceQuote {
        private System.ComponentModel.IContainer components;
        private lib.ui.control.UIGrid gridMapping;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tableMapping;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private lib.ui.control.UILabel lblStatus;
        private lib.ui.control.UIButton btnSend;
        /// <summary>
        /// Maps product_id strings to MappingInfo. Load fills it and the quote handler and
        /// sendTrade read it; ids not in it are never sent.
        /// </summary>
        private IDictionary mapping = new Hashtable();

        public ViewExMetastockConnector()
            : base() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to the library debug output with this view as the source.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }

        public override void initializeUI() {
            base.initializeUI();
        }
        /// <summary>
        /// Shuts the server down when the view exits, mirroring the start in Load.
        /// </summary>
        private void ViewExMetastockConnector_AfterExit(object sender, EventArgs e) {

            int o_error_code = 0;

            int result = obmeno.ui.interfaces.metaserver.MetaServerAPI.StopServer(out o_error_code);
            logError("stop", result, o_error_code);

        }
        /// <summary>
        /// Builds the mapping before registering product ids, so every quote the receiver delivers
        /// can already be matched.
        /// </summary>
        private void ViewExMetastockConnector_Load(object sender, EventArgs e) {
            DateTime time = UIMainForm.activeMainForm.serverClock.getServerTime();
            DateTime date = time.Date;


            ParameterRow row = new ParameterRow();
            row.addParameter("today", date);

            // Only the date part of server time goes in as "today".
            DataTable table = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewExMetastockConnector.GetContracts", row);
            foreach (DataRow r in table.Rows) { 
                string code = r["product_code"].ToString();
                // Throws if a product code is shorter than three characters.
                string headCode = code.Substring(0, 3);
                // Odd expiry months give 1 and even months give 2. March gives 2 - (3 % 2) = 1,
                // and April gives 2 - (4 % 2) = 2.
                int contractMonth = 2 - (lib.util.Library.toDateTime(r["expiry_date"]).Month % 2);
                string contractId = r["product_id"].ToString();

                // For example, code "ABCX" with a March expiry maps to "ABCC1".
                string mappingCode = headCode + "C" + contractMonth;

                // A repeated product_id replaces the earlier mapping, but it still adds a second
                // grid row.
                mapping[contractId] = new MappingInfo(mappingCode);

                DataRow mappingRow = tableMapping.NewRow();
                mappingRow["product_code"] = code;
                mappingRow["mapping_code"] = mappingCode;
                tableMapping.Rows.Add(mappingRow);

            }
            // Marks the rows as unchanged, since the grid is read-only.
            tableMapping.AcceptChanges();

            int error_code = 0;
            // Stopping first lets a server left running be restarted. A failure here only updates
            // the status label and does not stop the start.
            int result = MetaServerAPI.StopServer(out error_code);
            logError("stop", result, error_code);
            // Needs the view to be hosted on a form, because FindForm returns null otherwise.
            result = MetaServerAPI.StartServer(this.FindForm().Handle, out error_code);
            logError("start", result, error_code);


            foreach (DataRow r in table.Rows) {
                string contractId = r["product_id"].ToString();
                receiver.registerProductId(new string[] { contractId });

            }

        }


        /// <summary>
        /// Replays today's stored ticks through sendTrade. Each tick keeps its own time unless
        /// sendTrade moves it to the current time.
        /// </summary>
        private void sendHistorialData() {
            DateTime time = UIMainForm.activeMainForm.serverClock.getServerTime();
            DateTime date = time.Date;


            ParameterRow row = new ParameterRow();
            row.addParameter("today", date);
            // Unlike "today", this parameter is the full server timestamp.
            row.addParameter("read_time", UIMainForm.activeMainForm.serverClock.getServerTime());

            DataTable table = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewExMetastockConnector.GetTicks", row);

            debugOut("send historical tick data to metastock, cnt = " + table.Rows.Count);


            foreach (DataRow r in table.Rows) {

                debugOut("send historical tick data to metastock");

                sendTrade(r["product_id"].ToString(),
                    lib.util.Library.toDateTime(r["create_time"]),
                    lib.util.Library.toInt(r["price"]),
                    lib.util.Library.toInt(r["qty"]),
                    r["bs_type"].ToString()
                );

            }

        }

        /// <summary>
        /// A nonzero a_has_error means failure. The label shows only the latest call's outcome, so
        /// a later success hides an earlier error.
        /// </summary>
        private void logError(string a_func, int a_has_error, int a_err_code) {
            if (a_has_error != 0) {
                debugOut(a_func + " Error = " + MetaServerAPI.getMessage(a_err_code));
                this.lblStatus.Text = a_func + " Error = " + MetaServerAPI.getMessage(a_err_code);
            } else {
                this.lblStatus.Text = a_func + " = OK";
            }
        }


        /// <summary>
        /// Sends only quotes that carry a last price and belong to a mapped contract.
        /// </summary>
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
            PriceQuoteData data = e.data;

            string price = data.getValue(PQField.LastPrice);
            if (lib.util.Library.isEmpty(price)) {
                return;
            }
            

            string lastvol = data.getValue(PQField.LastVol);
            int vol;
            if (lib.util.Library.isEmpty(lastvol)) {
                // An empty volume counts as 0, so sendTrade skips it unless a running total was
                // stored before.
                vol = 0;
            } else {
                vol = (int)lib.util.Library.fromShortFormString(lastvol);
            }

            // Quotes for unmapped products are dropped without touching any state.
            if (mapping.Contains(data.product_id)) {

                MappingInfo m = (MappingInfo)mapping[data.product_id];

                // LastVol is treated as a running total, and its change since the previous quote
                // is what gets sent as volume. The first quote for a contract sends the full
                // total, because lastVol starts at 0. If the total falls, the change is negative.
                int volumeChange = vol - m.lastVol;

                // The stored total is updated before the completeness check. A complete snapshot
                // therefore resets the total without sending anything.
                m.lastVol = vol;


                // Only quotes that are not complete snapshots become trades.
                if (!data.isCompleteData()) {

                    sendTrade(data.product_id, lib.util.Library.toDateTime(data.getValue(PQField.LocalTime)), lib.util.Library.toInt(price), volumeChange, null);

                }

            }

        }

        /// <summary>
        /// Skips unmapped ids and trades with a zero price or zero volume. A negative volume change
        /// still passes.
        /// </summary>
        private void sendTrade(string a_product_id, DateTime a_time, int a_last, int a_last_vol, string a_type) {

            if (mapping.Contains(a_product_id)) {

                MappingInfo info = (MappingInfo)mapping[a_product_id];
                string mappingCode = info.mappingCode;

                int last = a_last;
                int last_vol = a_last_vol;

                if (last != 0 && last_vol != 0) {

                    DateTime time = a_time;

                    DateTime now = UIMainForm.activeMainForm.serverClock.getServerTime();
                    // A tick dated before today's server date is moved to now. A tick from
                    // yesterday at 15:00, seen today at 09:30, is sent at 09:30 today; earlier
                    // times today stay as they are.
                    if (now.Date > time) {
                        time = now;
                    }
                    // ToUniversalTime converts Local and Unspecified times as local time. The time
                    // is sent to the second, so milliseconds are dropped.
                    time = time.ToUniversalTime();

                    int o_error_code = 0;
                    int result = 0;

                    debugOut("send to " + mappingCode + "M:" + last + ":" + last_vol + " for time " + time); // for monthly contract
                    // All price slots get the same last price, so each trade is a single-price
                    // bar.
                    result = MetaServerAPI.SendTrade(mappingCode + "M", last, last, last, last, 0, last,
                                            1, last_vol, last_vol,
                                            (ushort)time.Year, (ushort)time.Month, (ushort)time.Day, (ushort)time.Hour,
                                            (ushort)time.Minute, (ushort)time.Second, out o_error_code);
                    logError("sendTrade", result, o_error_code);

                    debugOut("send to " + mappingCode + "N:" + last + ":" + last_vol + " for time " + time); // for nearest contract
                    // Reuses o_error_code, so each logError call reports the call just before it.
                    result = MetaServerAPI.SendTrade(mappingCode + "N", last, last, last, last, 0, last,
                                            1, last_vol, last_vol,
                                            (ushort)time.Year, (ushort)time.Month, (ushort)time.Day, (ushort)time.Hour,
                                            (ushort)time.Minute, (ushort)time.Second, out o_error_code);
                    logError("sendTrade", result, o_error_code);

                } else {
                    debugOut("ignore send as last_price = " + last + " and last_vol = " + last_vol);
                }



            } else {
                debugOut("no mapping found for " + a_product_id);
            }
        }

        private void btnSend_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Posts one fixed price and volume at the current UTC time under two hard-coded codes.
        /// Since result is reassigned, logError sees only the second call.
        /// </summary>
        private void sendTestData() {
            DateTime now = UIMainForm.activeMainForm.serverClock.getServerTime();

            now = now.ToUniversalTime();

            int o_error_code = 0;
            int result = 0;


            int price = 21000;
            int vol = 1;

            result = MetaServerAPI.SendTrade("HSIC1M",
                price, price, price, price, 0, price,
                1, vol, vol,
                (ushort)now.Year, (ushort)now.Month, (ushort)now.Day, (ushort)now.Hour, (ushort)now.Minute, (ushort)now.Second, out o_error_code);

            result = MetaServerAPI.SendTrade("HSIC1B",
                price, price, price, price, 0, price,
                1, vol, vol,
                (ushort)now.Year, (ushort)now.Month, (ushort)now.Day, (ushort)now.Hour, (ushort)now.Minute, (ushort)now.Second, out o_error_code);

            logError("sendTrade", result, o_error_code);




        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only when disposing is true, while the base class
            // is disposed in both cases.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
        Janus.Windows.GridEX.GridEXLayout gridMapping_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewExMetastockConnector));
        this.gridMapping = new lib.ui.control.UIGrid();
        this.dataSet = new System.Data.DataSet();
        this.tableMapping = new System.Data.DataTable();
        this.dataColumn1 = new System.Data.DataColumn();
        this.dataColumn2 = new System.Data.DataColumn();
        this.lblStatus = new lib.ui.control.UILabel();
        this.btnSend = new lib.ui.control.UIButton();
        this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
        ((System.ComponentModel.ISupportInitialize)(this.gridMapping)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tableMapping)).BeginInit();
        this.SuspendLayout();
        // 
        // gridMapping
        // 
        this.gridMapping.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
        this.gridMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.gridMapping.DataMember = "mapping";
        this.gridMapping.DataSource = this.dataSet;
        gridMapping_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
        this.gridMapping.DesignTimeLayout = gridMapping_DesignTimeLayout;
        this.gridMapping.gridAttribute.allowAddNew = false;
        this.gridMapping.gridAttribute.allowDelete = false;
        this.gridMapping.gridAttribute.allowEdit = false;
        this.gridMapping.gridAttribute.showRowHeaders = false;
        this.gridMapping.Location = new System.Drawing.Point(13, 35);
        this.gridMapping.Name = "gridMapping";
        this.gridMapping.Size = new System.Drawing.Size(210, 203);
        this.gridMapping.TabIndex = 1;
        // 
        // dataSet
        // 
        this.dataSet.DataSetName = "NewDataSet";
        this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                    this.tableMapping});
        // 
        // tableMapping
        // 
        this.tableMapping.Columns.AddRange(new System.Data.DataColumn[] {
                    this.dataColumn1,
                    this.dataColumn2});
        this.tableMapping.TableName = "mapping";
        // 
        // dataColumn1
        // 
        this.dataColumn1.ColumnName = "product_code";
        // 
        // dataColumn2
        // 
        this.dataColumn2.ColumnName = "mapping_code";
        // 
        // lblStatus
        // 
        this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.lblStatus.Location = new System.Drawing.Point(57, 9);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(166, 23);
        this.lblStatus.TabIndex = 2;
        this.lblStatus.Text = "Status :";
        this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnSend
        // 
        this.btnSend.imageSize = new System.Drawing.Size(24, 24);
        this.btnSend.Location = new System.Drawing.Point(13, 6);
        this.btnSend.Name = "btnSend";
        this.btnSend.Size = new System.Drawing.Size(38, 28);
        this.btnSend.TabIndex = 3;
        this.btnSend.Text = "Send";
        this.btnSend.UseVisualStyleBackColor = true;
        this.btnSend.Visible = false;
        this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
        // 
        // ViewExMetastockConnector
        // 
        this.Controls.Add(this.btnSend);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.gridMapping);
        this.Name = "ViewExMetastockConnector";
        this.Size = new System.Drawing.Size(235, 256);
        this.Controls.SetChildIndex(this.gridMapping, 0);
        this.Controls.SetChildIndex(this.lblStatus, 0);
        this.Controls.SetChildIndex(this.btnSend, 0);
        this.Load += new System.EventHandler(this.ViewExMetastockConnector_Load);
        this.AfterExit += new System.EventHandler(this.ViewExMetastockConnector_AfterExit);
        ((System.ComponentModel.ISupportInitialize)(this.gridMapping)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tableMapping)).EndInit();
        this.ResumeLayout(false);
    }
		#endregion

        /// <summary>
        /// Per-contract state keyed by product_id. lastVol starts at 0 and holds the last
        /// cumulative volume seen, which turns the next quote into a volume change.
        /// </summary>
        public class MappingInfo {
            public string mappingCode;
            public int lastVol;

            public MappingInfo(string a_code) {
                mappingCode = a_code;
            }
        }
    }
}
