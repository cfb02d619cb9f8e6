/*
 * Connects the order queue to an IB socket and turns IB market data into price quotes. On start it
 * loads the trade references already stored for the exchange, opens the socket, requests contract
 * details and executions, subscribes market data, and then arms two queue distributors. New orders
 * get an exchange order number from the wrapper, which is reported to the order flow manager
 * before the order is placed as a limit order; change requests are either cancelled on the socket
 * or rejected. Callbacks through the IBMsgProcessor methods forward order actions and skip trades
 * seen before, using the trades table, while ticks are matched to products through the ticks table
 * and merged per product into a keyed queue that a worker pushes to the price quote connector.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using lib.data;
using lib.events;
using lib.exception;
using lib.info;
using lib.queue;
using lib.service;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.util;
using mts.cache;
using obmeno.interfaces.ib;
using obmeno.interfaces.ib.lib;
using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui.interfaces.ib {
     public class ViewIBOrderProcess : UIFunctionFormView, IBMsgProcessor {
          /// <summary>
          /// Created in InitializeComponent and handed to the socket as its callback target; it
          /// also supplies the nextOrderId and nextTickId counters used for order and market data
          /// ids.
          /// </summary>
          private obmeno.interfaces.ib.GTSWrapper wrapper;
          /// <summary>
          /// Used as a set of exchange trade references: values are always null and only the keys
          /// matter, so an execution reported again is not applied twice.
          /// </summary>
          private Hashtable trades = new Hashtable();
          private obmeno.interfaces.ib.lib.EClientSocket ibSocket;
          /// <summary>
          /// Maps each market data tick id to the product id it was requested for, so processIBTick
          /// can resolve incoming ticks.
          /// </summary>
          private Hashtable ticks = new Hashtable();
          /// <summary>
          /// Keyed queue holding the pending PriceQuoteData per product id; its worker runs
          /// updatePriceQuote for each item.
          /// </summary>
          private lib.util.KeyItemProcess pqProcess;
          private lib.queue.QueueDistributor orderDistributor;
          /// <summary>
          /// Security type set on every contract built for orders and market data; connectIB takes
          /// sec_type from its table instead.
          /// </summary>
          private string DefaultIBSecType = "FUT";
          /// <summary>
          /// Client id put on placed orders and on the execution filter; connectIB passes a literal
          /// 1 to eConnect rather than this field.
          /// </summary>
          private int IBClientId = 1;
          private System.ComponentModel.IContainer components = null;
          /// <summary>
          /// Both filters are built once, with the user logged on when the view is constructed, and
          /// are reused each time a distributor is re-armed.
          /// </summary>
          private obmeno.queue.OrderProcessCRFilter crFilter = new obmeno.queue.OrderProcessCRFilter(lib.info.ClientInfo.CurrentLogonUser);
          private obmeno.queue.OrderProcessFilter orderFilter = new obmeno.queue.OrderProcessFilter(lib.info.ClientInfo.CurrentLogonUser);
          private lib.ui.control.UIGroupBox uiGroupBox2;
          private lib.ui.control.UIButton btnGetOrder;
          private lib.ui.control.UILabel uiLabel6;
          private lib.ui.control.UILabel uiLabel1;
          private lib.ui.control.UILabel uiLabel2;
          private lib.ui.control.UITextBox txtServer;
          private lib.ui.control.UINumericTextBox txtPort;
          private lib.ui.control.UILabel txtStatus;
          private lib.queue.QueueDistributor crDistributor;
          private lib.ui.control.UITextBox txtExchange;
          private PriceQuoteConnector quoteConnector;

          public ViewIBOrderProcess() {
               // InitializeComponent must run first because init dereferences the wrapper and both
               // distributors that it creates.
               InitializeComponent();
               init();
          }

          private void init() {
               txtExchange.Text = "IB";
               // Lets the wrapper route IB messages back into this view through the IBMsgProcessor
               // methods.
               wrapper.processor = this;

               // Filters and readiness for these distributors are set later, in btnGetOrder_Click
               // and again after every handled message.
               orderDistributor.connect(obmeno.info.MTSServiceNames.OrderQueueManager);
               crDistributor.connect(obmeno.info.MTSServiceNames.OrderQueueManager);

               pqProcess = new KeyItemProcess(new WaitCallback(updatePriceQuote), false);
               pqProcess.start();
          }

          private void updatePriceQuote(object state) {
               // Runs on the pqProcess worker with the quote that processIBTick queued; if the
               // connector is down the quote is dropped with a debug message, not retried.
               PriceQuoteData a_quote = (PriceQuoteData)state;

               if (quoteConnector.isConnected()) {
                    quoteConnector.updatePriceQuote(a_quote);
               }
               else {
                    debugOut("PriceQuoteConnector is not connected, price quote update ignored for " + a_quote.product_id);
               }
          }

          public override void initializeUI() {
               base.initializeUI();
               // updatePriceQuote uses this field, so it relies on initializeUI having run before
               // any quote is queued.
               this.quoteConnector = ((MainForm)UIMainForm.activeMainForm).priceQuoteConnector;
               quoteConnector.ensureConnected();
          }

          /// <summary>
          /// Clean up any resources being used.
          /// </summary>
          protected override void Dispose(bool disposing) {
               // The socket and the worker are shut down whatever the disposing flag is, each in
               // its own try block, so a failure in one still lets the other and base.Dispose run.
               debugOut("dispose ib socket");
               try {
                    if (ibSocket != null) {
                         ibSocket.eDisconnect();
                    }
               }
               catch (Exception ex) {
                    Library.errHandle(this,ex);
               }

               debugOut("dispose key item process");
               try {
                    pqProcess.endProcess();
               }
               catch (Exception ex) {
                    Library.errHandle(this,ex);
               }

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
               this.components = new System.ComponentModel.Container();
               this.wrapper = new obmeno.interfaces.ib.GTSWrapper(this.components);
               this.orderDistributor = new lib.queue.QueueDistributor(this.components);
               this.crDistributor = new lib.queue.QueueDistributor(this.components);
               this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
               this.txtExchange = new lib.ui.control.UITextBox();
               this.txtPort = new lib.ui.control.UINumericTextBox();
               this.txtServer = new lib.ui.control.UITextBox();
               this.uiLabel2 = new lib.ui.control.UILabel();
               this.uiLabel1 = new lib.ui.control.UILabel();
               this.btnGetOrder = new lib.ui.control.UIButton();
               this.uiLabel6 = new lib.ui.control.UILabel();
               this.txtStatus = new lib.ui.control.UILabel();
               this.uiGroupBox2.SuspendLayout();
               this.SuspendLayout();
               // 
               // wrapper
               // 
               this.wrapper.ConnectionClosed += new lib.events.StateEventHandler(this.wrapper_ConnectionClosed);
               // 
               // orderDistributor
               // 
               this.orderDistributor.parentControl = this;
               this.orderDistributor.MessageDistributed += new lib.queue.QueueDistributor.QueueDistributorEventHandler(this.orderDistributor_MessageDistributed);
               // 
               // crDistributor
               // 
               this.crDistributor.parentControl = this;
               this.crDistributor.MessageDistributed += new lib.queue.QueueDistributor.QueueDistributorEventHandler(this.crDistributor_MessageDistributed);
               // 
               // uiGroupBox2
               // 
               this.uiGroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.txtExchange,
                                                                                          this.txtPort,
                                                                                          this.txtServer,
                                                                                          this.uiLabel2,
                                                                                          this.uiLabel1,
                                                                                          this.btnGetOrder,
                                                                                          this.uiLabel6});
               this.uiGroupBox2.Location = new System.Drawing.Point(16, 12);
               this.uiGroupBox2.Name = "uiGroupBox2";
               this.uiGroupBox2.Size = new System.Drawing.Size(284, 116);
               this.uiGroupBox2.TabIndex = 114;
               this.uiGroupBox2.TabStop = false;
               this.uiGroupBox2.Text = "Queue Order";
               // 
               // txtExchange
               // 
               this.txtExchange.Location = new System.Drawing.Point(92, 24);
               this.txtExchange.Name = "txtExchange";
               this.txtExchange.ReadOnly = true;
               this.txtExchange.Size = new System.Drawing.Size(48, 22);
               this.txtExchange.TabIndex = 111;
               this.txtExchange.Text = "";
               // 
               // txtPort
               // 
               this.txtPort.DecimalDigits = 0;
               this.txtPort.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Default;
               this.txtPort.Location = new System.Drawing.Point(92, 80);
               this.txtPort.Name = "txtPort";
               this.txtPort.Size = new System.Drawing.Size(48, 22);
               this.txtPort.TabIndex = 110;
               this.txtPort.Tag = "INPUT";
               this.txtPort.Text = "7496";
               this.txtPort.Value = ((System.Decimal)(7496));
               this.txtPort.WordWrap = false;
               // 
               // txtServer
               // 
               this.txtServer.Location = new System.Drawing.Point(92, 52);
               this.txtServer.Name = "txtServer";
               this.txtServer.Size = new System.Drawing.Size(180, 22);
               this.txtServer.TabIndex = 109;
               this.txtServer.Tag = "INPUT";
               this.txtServer.Text = "127.0.0.1";
               this.txtServer.Value = ((object)("127.0.0.1"));
               // 
               // uiLabel2
               // 
               this.uiLabel2.Location = new System.Drawing.Point(8, 80);
               this.uiLabel2.Name = "uiLabel2";
               this.uiLabel2.Size = new System.Drawing.Size(80, 16);
               this.uiLabel2.TabIndex = 108;
               this.uiLabel2.Text = "IB Port";
               // 
               // uiLabel1
               // 
               this.uiLabel1.Location = new System.Drawing.Point(8, 52);
               this.uiLabel1.Name = "uiLabel1";
               this.uiLabel1.Size = new System.Drawing.Size(80, 16);
               this.uiLabel1.TabIndex = 107;
               this.uiLabel1.Text = "IB Server";
               // 
               // btnGetOrder
               // 
               this.btnGetOrder.imageSize = new System.Drawing.Size(24, 24);
               this.btnGetOrder.Location = new System.Drawing.Point(192, 80);
               this.btnGetOrder.Name = "btnGetOrder";
               this.btnGetOrder.Size = new System.Drawing.Size(80, 23);
               this.btnGetOrder.TabIndex = 106;
               this.btnGetOrder.Tag = "INPUT";
               this.btnGetOrder.Text = "=Btn.Start";
               this.btnGetOrder.Click += new System.EventHandler(this.btnGetOrder_Click);
               // 
               // uiLabel6
               // 
               this.uiLabel6.Location = new System.Drawing.Point(8, 24);
               this.uiLabel6.Name = "uiLabel6";
               this.uiLabel6.Size = new System.Drawing.Size(80, 16);
               this.uiLabel6.TabIndex = 104;
               this.uiLabel6.Text = "=Exchange";
               // 
               // txtStatus
               // 
               this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                       | System.Windows.Forms.AnchorStyles.Left)
                                                                                       | System.Windows.Forms.AnchorStyles.Right)));
               this.txtStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
               this.txtStatus.Location = new System.Drawing.Point(16, 136);
               this.txtStatus.Name = "txtStatus";
               this.txtStatus.Size = new System.Drawing.Size(284, 52);
               this.txtStatus.TabIndex = 115;
               this.txtStatus.Text = "";
               this.txtStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
               // 
               // ViewIBOrderProcess
               // 
               this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                              this.txtStatus,
                                                                              this.uiGroupBox2});
               this.Name = "ViewIBOrderProcess";
               this.Size = new System.Drawing.Size(312, 200);
               this.uiGroupBox2.ResumeLayout(false);
               this.ResumeLayout(false);

          }
          #endregion

          private void debugOut( object a_msg, params object[] a_param) {
               Library.debugOut(this, a_msg, a_param);
          }

          private void orderDistributor_MessageDistributed(object sender, lib.queue.QueueDistributorEventArgs e) {
               // Handles one new order message; only the first orders row is used.
               DSOrders inOrders = (DSOrders)e.message.data;

               DSOrders.ordersRow o = inOrders.orders[0];

               // Generate Next Order ID
               string nextOrderId = wrapper.nextOrderId.ToString();

               // Update Exchange Order Number
               OrderAction a = new OrderAction();

               // The new exchange order number is reported to the order flow manager before the
               // order goes to IB, so later IB status callbacks, which processOrderAction looks up
               // by exchange order number, can be matched to this order.
               a.actionCode = OrderActionCode.ExchangeStatus;
               a.actionOrder.orders[0].order_id = o.order_id;
               a.actionOrder.orders[0].exch_order_no = nextOrderId;

               IOrderFlowManager afm = (IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
               afm.performOrderAction(a);

               // addOrder reads exch_order_no from this row and uses it as the IB order id, so it
               // must be set before that call.
               o.exch_order_no = nextOrderId;

               // Add Order For Processing
               addOrder(inOrders);

               // The filter is applied again and the distributor marked ready after every message,
               // using the same key that btnGetOrder_Click sets, for example "IB-ORDER".
               orderDistributor.setDistributionFilter(this.txtExchange.Value + "-ORDER", orderFilter, false); 
               orderDistributor.setReady(true);
          }

          private void crDistributor_MessageDistributed(object sender, lib.queue.QueueDistributorEventArgs e) {
               // Cancel requests are cancelled on the socket by exchange order number; every other
               // request code is rejected back to the order flow manager with the fixed reason
               // text.
               DSOrders inOrders = (DSOrders)e.message.data;

               DSOrders.ordersRow actionOrder = inOrders.orders[0];

               if (actionOrder.cr_action_code == OrderActionCode.Cancel) {
                    // cancelOrder converts this number to int, so a non-numeric value throws out
                    // of this handler before the distributor is re-armed.
                    cancelOrder(actionOrder.exch_order_no);
               }
               else {
                    OrderAction a = new OrderAction();
            
                    a.actionCode = OrderActionCode.RejectCR;
                    a.actionOrder.orders[0].order_id = actionOrder.order_id;
                    a.actionOrder.orders[0].cr_amend_id = actionOrder.cr_amend_id;
                    a.actionOrder.orders[0].reject_reason = "Update Order Is Not Allowed, To Update, Cancel It First And Input A New Order";
                    
                    IOrderFlowManager afm = (IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
                    afm.performOrderAction(a);
               }

               // Re-arms the request distributor with the "-CR" key, as for orders.
               crDistributor.setDistributionFilter(this.txtExchange.Value + "-CR", crFilter, false);
               crDistributor.setReady(true);
          }

          private void retrieveOldTrades(string a_exchange) {
               // Fills trades with the references of trades stored for this exchange on the
               // server's current date; blank references are skipped, and the set is cleared first
               // so each start reflects only that query.
               ParameterRow p = new ParameterRow();
               p.addParameter("exchange_code", a_exchange);
               p.addParameter("trade_date", ClientLib.getServerSysDate());

               DataTable ret = ClientInfo.CurrentDBEngine.retrieveTable("ViewIBOrderProcess.GetTrades", p);

               trades.Clear();
               foreach (DataRow row in ret.Rows) {
                    String trade_ref = row["exch_trade_ref"].ToString();
                    if (!Library.isEmpty(trade_ref)) {
                         trades[trade_ref] = null;
                    }
               }
          }

          /// <summary>
          /// Start sequence, in a fixed order: stored trades are loaded before connectIB requests
          /// executions, so replayed executions are checked against them, and the socket must exist
          /// before requestPriceFeed subscribes market data.
          /// </summary>
          private void btnGetOrder_Click(object sender, EventArgs e) {
               try {
                    Cursor.Current = Cursors.WaitCursor;

                    if (!Library.isEmpty(txtExchange.Value)){   
                         string exchangeString = (string)txtExchange.Value;

                         retrieveOldTrades(exchangeString);

                         connectIB();

                         requestPriceFeed();

                         // Disabling the button and the controls tagged INPUT keeps the server,
                         // port and start button from being used again while this connection is
                         // open.
                         btnGetOrder.Enabled = false;
                         Library.setControlsEnabled(this, "INPUT", false);

                         orderDistributor.setDistributionFilter(this.txtExchange.Value + "-ORDER", this.orderFilter, false); 
                         orderDistributor.setReady(true);

                         crDistributor.setDistributionFilter(this.txtExchange.Value + "-CR", this.crFilter, false); 
                         crDistributor.setReady(true);

                         ClientLib.showMessage(this, "Connection To Interactive Broker Is Ok");
                    }
                    else {
                         // An empty exchange code throws; the finally block only restores the
                         // cursor.
                         throw new AppException("Error.NullValue", "=ExchangeCode");
                    }
               }
               finally {
                    Cursor.Current = Cursors.Default;
               }
          }
          
          private void cancelOrder(string a_exch_order_no) {
               // The int here is the same id addOrder passed to placeOrder, taken from the stored
               // exchange order number.
               ibSocket.cancelOrder(Convert.ToInt32(a_exch_order_no));
          }

          private void addOrder(DSOrders a_order) {
               // Builds a limit order from the first row: exchange from exch_info_2, product code
               // as local symbol, DefaultIBSecType as security type.
               DSOrders.ordersRow oRow = a_order.orders[0];

               obmeno.interfaces.ib.lib.Contract c = new obmeno.interfaces.ib.lib.Contract();
               c.m_exchange = oRow["exch_info_2"].ToString();
               c.m_secType = DefaultIBSecType;
               c.m_localSymbol = oRow.product_code;

               obmeno.interfaces.ib.lib.Order o = new obmeno.interfaces.ib.lib.Order();
               o.m_clientId = this.IBClientId;
               // A flag that is neither Buy nor Sell leaves the action unset.
               if (oRow.bs_flag == BSFlag.Buy) {
                    o.m_action = "BUY";
               }
               else if (oRow.bs_flag == BSFlag.Sell) {
                    o.m_action = "SELL";
               }

               o.m_lmtPrice = Convert.ToDouble(oRow.price);
               // Convert.ToInt32 rounds a fractional quantity to the nearest even integer, for
               // example 2.5 becomes 2.
               o.m_totalQuantity = Convert.ToInt32(oRow.qty);
               o.m_orderType = "LMT";

               ibSocket.placeOrder(Convert.ToInt32(oRow.exch_order_no), c, o);
          }    

          /// <summary>
          /// Replaces the product, span and currency rows for one product in a single transaction,
          /// then drops the product from the common cache so its next lookup reloads it; errors are
          /// logged, not thrown.
          /// </summary>
          public void processProductMaster(ParameterRow a_param) {
               try {
                    Transaction trans = new Transaction();
 
                    // Adds sys_time to the caller's own parameter row, which every statement below
                    // shares.
                    a_param.addParameter("sys_time", ClientLib.getServerSysDateTime());

                    trans.addSqlStatement("ViewIBOrderProcess.DeleteProduct", a_param);
                    trans.addSqlStatement("ViewIBOrderProcess.AddProduct", a_param);

                    trans.addSqlStatement("ViewIBOrderProcess.DeleteSpanInfo", a_param);
                    trans.addSqlStatement("ViewIBOrderProcess.AddSpanInfo", a_param);

                    trans.addSqlStatement("ViewIBOrderProcess.AddCcy", a_param);

                    // Add Price Spread Info
                    ParameterRow p = new ParameterRow();

                    p.addParameter("ps_code", (string)a_param["ps_code"]);

                    p.addParameter("price", (string)a_param["ps_code"]);

                    p.addParameter("exchange_code", "IB");
                    
                    trans.addSqlStatement("ViewIBOrderProcess.AddPriceSpreadTable", p);

                    string productID = (string)a_param["product_id"];

                    // Nothing is written until this call, so the deletes and adds commit or fail
                    // together, and the cache entry is only removed after a successful commit.
                    ClientInfo.CurrentDBEngine.executeTransaction(trans);

                    ICommonCacheService ccs = (ICommonCacheService)ObjectRepository.getServerService(obmeno.info.MTSServiceNames.CommonCacheService);

                    ccs.removeProductCache(productID);
               }
               catch (Exception ex) {
                    Library.errHandle(this, ex);
               }
          }

          /// <summary>
          /// Subscribes market data for the products returned by the query, keeping at most
          /// price_feed_cnt of them for each consecutive run of rows with the same exch_info_1.
          /// </summary>
          public void requestPriceFeed() {
               ticks.Clear();
               ParameterRow p = new ParameterRow();

               p.addParameter("exchange_code", "IB");
               p.addParameter("expiry_date", ClientLib.getServerSysDate());

               DataTable t = ClientInfo.CurrentDBEngine.retrieveTable("ViewIBOrderProcess.GetPFProduct", p);
               
               string prodType = null;
               int pt_num = 0;
               foreach (DataRow row in t.Rows ) {
                    // The counter restarts whenever exch_info_1 differs from the previous row;
                    // with types A, A, A, B and price_feed_cnt 2 it goes 1, 2, 3, 1, so the third
                    // A is skipped and B is subscribed. A type that appears again after another
                    // type starts counting from 1 again.
                    if (prodType != row["exch_info_1"].ToString()) {
                         pt_num = 1;
                         prodType = row["exch_info_1"].ToString();
                    }
                    else {
                         pt_num++;
                    }

                    if (pt_num <= Library.toInt(row["price_feed_cnt"])) {
                         obmeno.interfaces.ib.lib.Contract c = new obmeno.interfaces.ib.lib.Contract();
                         c.m_exchange = row["exch_info_2"].ToString();
                         c.m_localSymbol = row["product_code"].ToString();
                         c.m_secType = this.DefaultIBSecType;

                         debugOut("request market data for " + row["product_code"] + " " + row["name"]);
                         // Each subscription takes a fresh tick id, and the mapping is stored
                         // before reqMktData so that ticks arriving right away can be resolved.
                         int tickID = wrapper.nextTickId;

                         ticks[tickID] = row["product_id"].ToString();

                         ibSocket.reqMktData(tickID, c, "162");
                    }
               }
          }

          /// <summary>
          /// Forwards an order action from IB after finding the server order by exchange order
          /// number; actions for unknown numbers are logged and dropped, and errors are logged
          /// rather than thrown.
          /// </summary>
          public void processOrderAction(OrderAction a_action) {
               try {
                   IOrderFlowManager afm = (IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);

                   DSOrders.ordersRow currentOrder = a_action.actionOrder.orders[0];
                   string exchange_order_no = currentOrder.exch_order_no;

                   DSOrders inOrders = afm.findOrderByExchangeNoAndOtherFieldValue(exchange_order_no, null, null);

                   if (inOrders == null) {
                        debugOut("Action Ignored : Order Not Found for exchange order no. :" + exchange_order_no);
                   }
                   else {
                        // get order id from server  
                        DSOrders.ordersRow mtsOrder = inOrders.orders[0];

                        // Copies the server's order id onto the action, since the action as
                        // received carries only the exchange order number.
                        currentOrder.order_id = mtsOrder.order_id;

                        if (a_action.actionCode == OrderActionCode.Exec) {
                             DSOrders.executed_tradesRow currentOrderTrade = a_action.actionOrder.executed_trades[0];

                             string exchange_trade_ref = currentOrderTrade["exch_trade_ref"].ToString();

                             string msg = exchange_trade_ref 
                                  + " for order_no " + mtsOrder.order_no
                                  + " product=" + mtsOrder.product_id
                                  + " price=" + a_action.actionOrder.executed_trades[0].price
                                  + " qty=" + a_action.actionOrder.executed_trades[0].qty;
                     

                             // A trade reference is recorded only after performOrderAction
                             // returns, so if that call throws, the trade is not marked and a
                             // later report of the same trade is tried again.
                             if (trades.ContainsKey(exchange_trade_ref)) {
                                  debugOut("Trade Ignored : Already Proccessed " + msg);
                             }
                             else {
                                  debugOut("Trade to Accept : " + msg);
                                  afm.performOrderAction(a_action);
                                  trades[exchange_trade_ref] = null;
                             }
                        }
                        else if (a_action.actionCode == OrderActionCode.ExchangeStatus) {
                             string msg = " for order_no " + mtsOrder.order_no 
                                  + " status=" + currentOrder.order_status
                                  + " osqty=" + Library.toDecimal(currentOrder["outstand_qty"]);

                             // A Queued report is not forwarded while the server order is already
                             // Queued or PartialExec; every other status is forwarded.
                             if (currentOrder.order_status == OrderStatus.Queued) {
                                  if (mtsOrder.order_status == OrderStatus.Queued 
                                       || mtsOrder.order_status == OrderStatus.PartialExec) {
                                       debugOut("Ignore Order Update : " + msg);
                                  }
                                  else {
                                       debugOut("Order Update : " + msg);
                                       afm.performOrderAction(a_action);
                                  }
                             }
                             else {
                                  debugOut("Order Update : " + msg);
                                  afm.performOrderAction(a_action);
                             }
                        }
                        else {
                             afm.performOrderAction(a_action);
                        }
                   }
               }
               catch (Exception ex) {
                    Library.errHandle(this, ex);
               }
          }

          /// <summary>
          /// Returns the first entry of the given price list, creating the list and the entry when
          /// missing, so repeated calls on the same quote update one shared entry.
          /// </summary>
          private obmeno.pricefeed.PriceQuoteData createPD1(obmeno.pricefeed.PriceQuoteData a_price, obmeno.pricefeed.PQFieldList a_pd_type) {
               IList pdList = a_price.getValueList(a_pd_type);

               if (pdList == null) {
                    pdList = new ArrayList();
                    a_price.setValueList(a_pd_type, pdList);
               }

               PriceQuoteData result = null;
               if (pdList.Count == 0) {
                    result = new PriceQuoteData();
                    pdList.Add(result);
               }
               else {
                    result = (PriceQuoteData)pdList[0];
               }

               return result;
          }
 
          public void processIBTick(IBTick a_tick) {
               try {
                    // Ticks whose id is not in the ticks table give no product id and are ignored.
                    string productID = (string)ticks[a_tick.tickId];

                    if (!Library.isEmpty(productID)) {
                         // The lock makes the fetch, update and re-add of the pending quote one
                         // step for all callers that lock pqProcess, so ticks for the same product
                         // are merged rather than lost.
                         lock (pqProcess) {
                              PriceQuoteData price = (PriceQuoteData)pqProcess.getKeyItem(productID);

                              // With no pending quote for the product, a new one is started;
                              // otherwise new fields are added to the quote still waiting in the
                              // queue.
                              if (price == null) {
                                   price = new PriceQuoteData();
                                   price.product_id = productID;
                              }

                              price.setValue(a_tick.field, a_tick.fieldValue);

                              // The four high and low ask and bid fields are also copied into
                              // level entries; for example a lowBidPriceLong of 100 sets BID_PRICE
                              // to 100 in the first BEST_2ND_PRICE entry.
                              switch (a_tick.field) {
                                   case PQField.highAskPriceLong:
                                        createPD1(price, PQFieldList.BEST_3RD_PRICE).setValue(PQField.ASK_PRICE, a_tick.fieldValue);
                                   break;
                                   case PQField.highBidPriceLong:
                                        createPD1(price, PQFieldList.BEST_3RD_PRICE).setValue(PQField.BID_PRICE, a_tick.fieldValue);
                                   break;
                                   case PQField.lowAskPriceLong:
                                        createPD1(price, PQFieldList.BEST_2ND_PRICE).setValue(PQField.ASK_PRICE, a_tick.fieldValue);
                                   break;
                                   case PQField.lowBidPriceLong:
                                        createPD1(price, PQFieldList.BEST_2ND_PRICE).setValue(PQField.BID_PRICE, a_tick.fieldValue);
                                   break;
                              }

                              pqProcess.addKeyItem(productID, price);
                         }
                    }
               }
               catch (Exception ex) {
                    Library.errHandle(this, ex);
               }
          }

          private void connectIB() {
               // A new socket is created on each call; the port text is converted with
               // Convert.ToInt32, so a non-numeric port throws before any request is sent.
               ibSocket = new obmeno.interfaces.ib.lib.EClientSocket(wrapper);
               ibSocket.eConnect(this.txtServer.Text, Convert.ToInt32(this.txtPort.Text), 1);

               // Requests contract details for each row of the contract table, using the sec_type
               // stored in that row.
               DataTable t = ClientInfo.CurrentDBEngine.retrieveTable("ViewIBOrderProcess.GetIBContract", null);

               foreach (DataRow row in t.Rows ) {
                    obmeno.interfaces.ib.lib.Contract c = new obmeno.interfaces.ib.lib.Contract();
                    c.m_secType = row["sec_type"].ToString();
                    c.m_exchange = row["exchange"].ToString();
                    c.m_symbol = row["symbol"].ToString();

                    debugOut("request product master update for sectype/exchange/symbol = " 
                         + c.m_secType + "/" + c.m_exchange + "/" + c.m_symbol);

                    ibSocket.reqContractDetails(c);
               }

               {
                    obmeno.interfaces.ib.lib.ExecutionFilter ef = new obmeno.interfaces.ib.lib.ExecutionFilter();
                    // Requests executions for IBClientId; btnGetOrder_Click loads trades before
                    // this call, so executions already stored are skipped when they come back.
                    ef.m_clientId = this.IBClientId;
                    ibSocket.reqExecutions(ef);
               }
          }

          private void wrapper_ConnectionClosed(object sender, StateEventArgs e) {
               // Only the status text changes; the start button and inputs stay disabled, so a new
               // connection needs the view to be restarted.
               txtStatus.Text = "Disconnected From Interactive Broker, Please Restart The Connector";
          }
     }
}
