using System;
using System.Collections;
using System.Data;
using lib.service;
using lib.util;
using lib.data;
using mts.user;
using obmeno.order;
using mts.product;
using mts.setting;
using mts.company;
using obmeno.streaming;
using obmeno.pricefeed;

namespace lib.proxy
{

    /// <summary>
    /// Trading Engine Bridge Initial file.
    /// </summary>
    /// <remarks>
    /// This bridge here call the Trading Engine Object. 
    /// when the system start, the obj is the real implement (TradingEngineImpl)
    /// but under the HK/SH case, this object is the proxy (TradingEngineProxyImpl)
    /// This Trick is for the under the offine case, the HK/SH team can still trade
    /// without Connection to TMS.
    /// When the host connect to the TMS, means the situstion is all well, 
    /// It will Replace The Proxy to Impl.
    /// </remarks>
    public class TradingEngineBridgeImpl : ITradingEngine, IService
    {
        #region private variable
        /// <summary>
        /// Every call below forwards to this engine; it is set once in the constructor and there is
        /// no null check, so a null host fails on the first call.
        /// </summary>
        private ITradingEngine host = null;
        #endregion
        #region init and release
        /// <summary>
        /// The argument is cast, not checked, so an object that is not an ITradingEngine throws
        /// InvalidCastException here rather than on first use.
        /// </summary>
        public TradingEngineBridgeImpl(object a_host) { host = (ITradingEngine)a_host; }
        #endregion
        #region private medhod
        /// <summary>
        /// Routes debug output through the shared library logger with this bridge as the source.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }
        //
        #endregion
        #region public method
        public void connectServerService() { }
        #endregion


        #region ITradingEngine Members

        /// <summary>
        /// Get Cacc Orders
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>``
        /// <returns>Data Table</returns>
        public virtual DataTable getCaccOrders(string a_cacc_id)
        {
            // Each member of this region passes its arguments and result through unchanged; any
            // validation or exception comes from the host.
            return host.getCaccOrders(a_cacc_id);
        }

        /// <summary>
        /// Get Cacc Outstanding Orders
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getCaccOutstandOrders(string a_cacc_id)
        {
            return host.getCaccOutstandOrders(a_cacc_id);
        }

        /// <summary>
        /// Get Cacc Portfolio Outstanding Orders
        /// </summary>
        /// <param name="a_current_order">current order</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getCaccPortfolioOSOrders(DataRow a_current_order)
        {
            // This overload looks up outstanding portfolio orders from an existing order row; the
            // next overload takes the same keys as separate values.
            return host.getCaccPortfolioOSOrders(a_current_order);
        }

        /// <summary>
        /// Get Cacc Portfolio Outstanding Orders
        /// </summary>
        /// <param name="a_site_id">site id</param>
        /// <param name="a_cacc_id">cacc id</param>
        /// <param name="a_order_qty">order qty</param>
        /// <param name="a_product_id">product id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getCaccPortfolioOSOrders(string a_site_id, string a_cacc_id, 
            int a_order_qty, string a_product_id)
        {
            // Same query as the row-based overload, with site, account, quantity and product given
            // directly.
            return host.getCaccPortfolioOSOrders(a_site_id, a_cacc_id, a_order_qty, a_product_id);
        }

        /// <summary>
        /// cancel all cacc orders
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        public virtual void cancelAllCaccOrders(string a_cacc_id)
        {
            host.cancelAllCaccOrders(a_cacc_id);
        }

        /// <summary>
        /// Get External Order By Id
        /// </summary>
        /// <param name="a_order_id">order id</param>
        /// <returns>order data set</returns>
        public virtual DSOrders getExternalOrderById(string a_order_id)
        {
            return host.getExternalOrderById(a_order_id);
        }

        /// <summary>
        /// Get External Orders By No
        /// </summary>
        /// <param name="a_order_no">order no</param>
        /// <returns>order data set</returns>
        public virtual DSOrders getExternalOrderByNo(string a_order_no)
        {
            return host.getExternalOrderByNo(a_order_no);
        }

        /// <summary>
        /// Cancel External Order
        /// </summary>
        /// <param name="a_order">cancel info</param>
        /// <returns>cancelled qty</returns>
        public virtual decimal cancelExternalOrder(OrderCancelInfo a_order)
        {
            // Returns the cancelled quantity reported by the host.
            return host.cancelExternalOrder(a_order);
        }

        /// <summary>
        /// validate cacc cash upload
        /// </summary>
        /// <param name="a_upload_table"></param>
        /// <returns></returns>
        public virtual DataTable validateCaccCashUpload(DataTable a_upload_table)
        {
            // Checks an upload table without applying it; uploadCaccCash applies it.
            return host.validateCaccCashUpload(a_upload_table);
        }

        /// <summary>
        /// upload cacc cash
        /// </summary>
        /// <param name="a_upload_table"></param>
        /// <param name="a_noApprovalRequired"></param>
        public virtual string uploadCaccCash(DataTable a_upload_table, bool a_noApprovalRequired)
        {
            // The flag is passed on as given; whether approval is skipped is decided by the host.
            return host.uploadCaccCash(a_upload_table, a_noApprovalRequired);
        }

        /// <summary>
        /// Upload Batch Orders
        /// </summary>
        /// <param name="a_table">upload table</param>
        public virtual void uploadBatchOrders(DataTable a_table)
        {
            host.uploadBatchOrders(a_table);
        }

        /// <summary>
        /// Send Pending Batch Orders
        /// </summary>
        public virtual void sendPendingBatchOrders()
        {
            // Takes no arguments, so which pending batch orders are sent is decided entirely by
            // the host.
            host.sendPendingBatchOrders();
        }

        /// <summary>
        /// Input Batch Orders Mapping
        /// </summary>
        /// <param name="a_table">upload table</param>
        public virtual string inputBatchOrdersMapping(DataTable a_table)
        {
            return host.inputBatchOrdersMapping(a_table);
        }

        /// <summary>
        /// get trade volume
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <param name="a_product_code">product code</param>
        /// <param name="a_create_user">create user</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getTradeVolmue(string a_cacc_id, string a_product_code, string a_create_user)
        {
            // The method name is kept as spelled in ITradingEngine; renaming it here alone breaks
            // the interface.
            return host.getTradeVolmue(a_cacc_id, a_product_code, a_create_user);
        }

        /// <summary>
        /// update order ref.
        /// </summary>
        /// <param name="a_info">the OrderUpdateInfo</param>
        public virtual void updateOrderRef(OrderUpdateInfo a_info)
        {
            host.updateOrderRef(a_info);
        }

        /// <summary>
        /// TE send as there are margin call account changes.
        /// </summary>
        /// <param name="a_table">the table lib.script.TableMarginCall_3</param>
        public virtual void sendMarginCall(DataTable a_table)
        {
            host.sendMarginCall(a_table);
        }

        /// <summary>
        /// Send ipo application.
        /// </summary>
        /// <param name="a_ipo_id">ipo id</param>
        /// <param name="a_add_list">the list with IPOApOrderListRow - application orders 
        /// which would be added in application orders maintanance.</param>
        /// <param name="a_delete_list">the list with IPOApOrderListRow - application orders 
        /// which would be delete in application orders maintanance.</param>
        /// <param name="a_validate_new">if checking when send new apps.</param>
        public virtual void sendIPOApp(string a_ipo_id,
            System.Collections.IList a_add_list,
            System.Collections.IList a_delete_list,
            bool a_validate_new)
        {
            // Both lists are untyped and passed on as they are; their row types are described in
            // the summary above.
            host.sendIPOApp(a_ipo_id, a_add_list, a_delete_list, a_validate_new);
        }

        /// <summary>
        /// Release ipo hold.
        /// </summary>
        /// <param name="a_ipo_id">ipo id</param>
        /// <param name="a_release_list">the list with lib.script.IPOApOrderList_2Row - 
        /// the orders which need to release.</param>
        public virtual void releaseIPOHold(string a_ipo_id,
            System.Collections.IList a_release_list)
        {
            // Passed through with the IPO id; the list rows are not checked here.
            host.releaseIPOHold(a_ipo_id, a_release_list);
        }

        /// <summary>
        /// Send ipo application.
        /// </summary>
        /// <param name="a_ipo_info">the IPOOrderInfo</param>
        public virtual void sendIPOApp(IPOOrderInputInfo a_ipo_info)
        {
            host.sendIPOApp(a_ipo_info);
        }

        /// <summary>
        /// Send ipo application.
        /// </summary>
        /// <param name="a_ipo_info">the IPOOrderInfo</param>
        /// <returns>DataTable</returns>
        public virtual DataTable acknowledgeIPOApp(IPOOrderInputInfo a_ipo_info)

        {
            // Same input type as sendIPOApp, but this call returns a table from the host.
            return host.acknowledgeIPOApp(a_ipo_info);
        }

        /// <summary>
        /// Check if it is holiday or not of the given date.
        /// </summary>
        /// <param name="a_exchange">exchange code.</param>
        /// <param name="a_date">the date.</param>
        /// <returns>boolean value if it is holiday.</returns>
        public virtual bool isHoliday(string a_exchange, DateTime a_date)
        {
            return host.isHoliday(a_exchange, a_date);
        }

        /// <summary>
        /// Get Max Buy Qty
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <param name="a_channel">channel</param>
        /// <param name="a_exchange">exhcnage code</param>
        /// <param name="a_product_code">product code</param>
        /// <param name="a_price">price</param>
        /// <returns>lot size</returns>
        public virtual decimal getMaxBuyQty(string a_cacc_id, string a_channel, string a_exchange,
            string a_product_code, decimal a_price)
        {
            // This overload has no amount; the next one adds an amount limit.
            return host.getMaxBuyQty(a_cacc_id, a_channel, a_exchange, a_product_code, a_price);
        }

        /// <summary>
        /// Gets the Max BuyQty.
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <param name="a_channel">channel</param>
        /// <param name="a_exchange">Exchange Code</param>
        /// <param name="a_product_code">product code</param>
        /// <param name="a_price">price</param>
        /// <param name="a_amt">amt</param>
        /// <returns>max buy qty</returns>
        public virtual decimal getMaxBuyQty(string a_cacc_id, string a_channel, string a_exchange,
            string a_product_code, decimal a_price, decimal a_amt)
        {
            // Adds an amount to the same inputs as the overload above.
            return host.getMaxBuyQty(a_cacc_id, a_channel, a_exchange, a_product_code, a_price, a_amt);
        }

        /// <summary>
        /// Get Max Sell Qty
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <param name="a_exchange">exchange code</param>
        /// <param name="a_product_code">product code</param>
        /// <returns>long</returns>
        public virtual decimal getMaxSellQty(string a_cacc_id, string a_exchange,
            string a_product_code)
        {
            return host.getMaxSellQty(a_cacc_id, a_exchange, a_product_code);
        }

        /// <summary>
        /// Price spread check by product code; the host returns the PriceWarning for this price.
        /// </summary>
        public virtual PriceWarning checkPriceSpread(string a_channel, string a_bs, string a_exchange,
            string a_product_code, decimal a_price)
        {
            return host.checkPriceSpread(a_channel, a_bs, a_exchange, a_product_code, a_price);
        }

        /// <summary>
        /// Overload taking the spread code, sub type, decimal denominator and a market price
        /// directly instead of a product code.
        /// </summary>
        public virtual PriceWarning checkPriceSpread(string a_channel, string a_bs, string a_exchange,
            decimal a_decimal_denom, string a_pscode, string a_sub_type,
            decimal a_price, PriceFeedData a_mktprice)
        {
            return host.checkPriceSpread(a_channel, a_bs, a_exchange, a_decimal_denom,
                                         a_pscode, a_sub_type, a_price, a_mktprice);
        }


        /// <summary>
        /// Count of spread steps between the two prices, as computed by the host.
        /// </summary>
        public virtual int getPriceSpreadCount(decimal a_decimal_denom, string a_ps_code, decimal a_price1, decimal a_price2)
        {
            return host.getPriceSpreadCount(a_decimal_denom, a_ps_code, a_price1, a_price2);
        }

        /// <summary>
        /// Get Order By Id
        /// </summary>
        /// <param name="a_order_id">order id</param>
        /// <returns>order data set</returns>
        public virtual DSOrders getOrderById(string a_order_id)
        {
            return host.getOrderById(a_order_id);
        }

        /// <summary>
        /// Get Order By No
        /// </summary>
        /// <param name="a_order_no">order no</param>
        /// <returns>order data set</returns>
        public virtual DSOrders getOrderByNo(string a_order_no)
        {
            return host.getOrderByNo(a_order_no);
        }

        /// <summary>
        /// Get Order Journal Orders
        /// </summary>
        /// <param name="a_filter">a_filter</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getOrderJournalOrders(OrderJournalFilter a_filter)
        {
            return host.getOrderJournalOrders(a_filter);
        }

        /// <summary>
        /// Get Approval Journal Orders
        /// </summary>
        /// <param name="a_filter">a_filter</param>
        /// <returns>Data Table</returns>
        public virtual DSOrders getApprovalJournalOrders(OrderApprovalJournalFilter a_filter)
        {
            // Unlike the other journal queries this returns an order data set, not a table.
            return host.getApprovalJournalOrders(a_filter);
        }

        /// <summary>
        /// Get Trade Journal Trades
        /// </summary>
        /// <param name="a_filter">a_filter</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getTradeJournalTrades(TradeJournalFilter a_filter)
        {
            return host.getTradeJournalTrades(a_filter);
        }

        /// <summary>
        /// Get Order Executions
        /// </summary>
        /// <param name="a_order_id">order id</param>
        /// <returns>order executions</returns>
        public virtual DataTable getOrderExecutions(string a_order_id)
        {
            return host.getOrderExecutions(a_order_id);
        }

        /// <summary>
        /// Get Order Executions Detail
        /// </summary>
        /// <param name="a_order_id">order id</param>
        /// <returns>order executions</returns>
        public virtual DataTable getOrderExecutionsDetail(string a_order_id)
        {
            return host.getOrderExecutionsDetail(a_order_id);
        }

        /// <summary>
        /// Get Order Amendments
        /// </summary>
        /// <param name="a_order_id">order id</param>
        /// <returns>order amendment</returns>
        public virtual DataTable getOrderAmendments(string a_order_id)
        {
            return host.getOrderAmendments(a_order_id);
        }

        /// <summary>
        /// Get User Managed AE
        /// </summary>
        /// <param name="a_user">User Login Id</param>
        /// <returns>Accout Executive Data Table</returns>
        public virtual DataTable getUserManagedAE(string a_user)
        {
            return host.getUserManagedAE(a_user);
        }

        /// <summary>
        /// Get User Managed Cacc
        /// </summary>
        /// <param name="a_user">user login id</param>
        /// <returns>Cacc Data Table</returns>
        public virtual DataTable getUserManagedCacc(string a_user)
        {
            return host.getUserManagedCacc(a_user);
        }

        /// <summary>
        /// Margin call accounts visible to the given user.
        /// </summary>
        public virtual DataTable getMarginCallCacc(string a_user)
        {
            return host.getMarginCallCacc(a_user);
        }

        /// <summary>
        /// Per-currency variant of getMarginCallCacc.
        /// </summary>
        public virtual DataTable getMarginCallCacc_Ccy(string a_user)
        {
            // The extra semicolon is an empty statement and has no effect.
            return host.getMarginCallCacc_Ccy(a_user); ;
        }


        /// <summary>
        /// Passes the user id through; the journal content is produced by the host.
        /// </summary>
        public virtual DataTable getAssManageJournal(string a_user)
        {
            return host.getAssManageJournal(a_user);
        }
        /// <summary>
        /// Get Portfolio All
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getPortfolioAll(string a_cacc_id)
        {
            return host.getPortfolioAll(a_cacc_id);
        }

        public virtual DataTable getPortfolio(string a_cacc_id)
        {
            return host.getPortfolio(a_cacc_id);
        }

        /// <summary>
        /// Get Portfolio Equity
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getPortfolioEquity(string a_cacc_id)
        {
            return host.getPortfolioEquity(a_cacc_id);
        }

        /// <summary>
        /// Get Portfolio Future Option
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getPortfolioFutureOption(string a_cacc_id)
        {
            return host.getPortfolioFutureOption(a_cacc_id);
        }

        /// <summary>
        /// Get Cash Position
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getCashPosition(string a_cacc_id)
        {
            return host.getCashPosition(a_cacc_id);
        }

        /// <summary>
        /// Get Cacc Trades
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getCaccTrades(string a_cacc_id)
        {
            return host.getCaccTrades(a_cacc_id);
        }

        /// <summary>
        /// Get Cacc Trades Position
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Table</returns>
        public virtual DataTable getCaccTradesPosition(string a_cacc_id)
        {
            return host.getCaccTradesPosition(a_cacc_id);
        }

        /// <summary>
        /// Get Cacc Other Infomation
        /// </summary>
        /// <param name="a_cacc_id">cacc id</param>
        /// <returns>Data Set</returns>
        public virtual DataSet getCaccOtherInfo(string a_cacc_id)
        {
            return host.getCaccOtherInfo(a_cacc_id);
        }

        /// <summary>
        /// Get cacc trading engine data
        /// </summary>
        /// <param name="a_cacc_id">cacc_id</param>
        /// <param name="a_datas">data to retrieve
        /// data[0] = position
        /// data[1] = JournalDataByDate
        /// data[2] = Orders
        /// data[3] = Orders outstanding
        /// </param>
        /// <returns></returns>
        public virtual Hashtable getCaccTradingEngineData(string a_cacc_id, string[] a_datas)
        {
            // The host reads which parts to return from a_datas; the keys of the returned table
            // depend on the host.
            return host.getCaccTradingEngineData(a_cacc_id, a_datas);
        }

        /// <summary>
        /// Place Order
        /// </summary>
        /// <param name="a_order">order input info</param>
        /// <returns>order return info</returns>
        public virtual OrderReturnInfo placeOrder(OrderInputInfo a_order)
        {
            return host.placeOrder(a_order);
        }

        /// <summary>
        /// Update Order
        /// </summary>
        /// <param name="a_order">order update info</param>
        /// <returns>order return info</returns>
        public virtual OrderReturnInfo updateOrder(OrderUpdateInfo a_order)
        {
            return host.updateOrder(a_order);
        }

        /// <summary>
        /// Cancel Order
        /// </summary>
        /// <param name="a_order">order cancel info</param>
        /// <returns>order return info</returns>
        public virtual OrderReturnInfo cancelOrder(OrderCancelInfo a_order)
        {
            return host.cancelOrder(a_order);
        }

        /// <summary>
        /// Cancel Order Groupp
        /// </summary>
        /// <param name="a_group_order_no">group order no</param>
        /// <param name="a_cacc_id">cacc id</param>
        /// <param name="a_ip">ip</param>
        public virtual void cancelOrderGroup(string a_group_order_no, string a_cacc_id, string a_ip)
        {
            // The caller IP is forwarded with the group cancel.
            host.cancelOrderGroup(a_group_order_no, a_cacc_id, a_ip);
        }

        /// <summary>
        /// Approve Order
        /// </summary>
        /// <param name="a_info">OrderApprovalInfo</param>
        public virtual void approveOrder(OrderApprovalInfo a_info)
        {
            host.approveOrder(a_info);
        }

        /// <summary>
        /// reject order
        /// </summary>
        /// <param name="a_info">OrderApprovalInfo</param>
        public virtual void rejectOrder(OrderApprovalInfo a_info)
        {
            host.rejectOrder(a_info);
        }

        /// <summary>
        /// acknowledge order
        /// </summary>
        /// <param name="a_order_id">order id</param>
        public virtual void acknowledgeOrder(string a_order_id)
        {
            host.acknowledgeOrder(a_order_id);
        }

        /// <summary>
        /// unacknowledge order
        /// </summary>
        /// <param name="a_order_id">order_id</param>
        public virtual void unacknowledgeOrder(string a_order_id)
        {
            host.unacknowledgeOrder(a_order_id);
        }

        /// <summary>
        /// Day End Cancel Order - By Order Reference
        /// </summary>
        /// <param name="a_routing_id">routing id</param>
        /// <param name="a_end_time">end time</param>
        /// <param name="a_cancel_pex">cancel pex flag</param>
        public virtual void dayEndCancelOrders(string a_routing_id, DateTime a_end_time, bool a_cancel_pex)
        {
            // Day end cancel by routing id; the overloads below cancel by exchange or by an
            // explicit table.
            host.dayEndCancelOrders(a_routing_id, a_end_time, a_cancel_pex);
        }

        /// <summary>
        /// Day End Cancel Order - By Exchange Code
        /// </summary>
        /// <param name="a_exchange">exchange</param>
        /// <param name="a_end_time">end time</param>
        /// <param name="a_cancel_pex">cancel pex flag</param>
        public virtual void dayEndCancelOrdersByExchange(string a_exchange, DateTime a_end_time, bool a_cancel_pex)
        {
            host.dayEndCancelOrdersByExchange(a_exchange, a_end_time, a_cancel_pex);
        }

        /// <summary>
        /// Overload taking a table of orders and a cancel-all flag instead of a routing id.
        /// </summary>
        public virtual void dayEndCancelOrders(DataTable a_table, bool a_cancel_all)
        {
            host.dayEndCancelOrders(a_table, a_cancel_all);
        }

        /// <summary>
        /// Insert Cacc Cash Movement
        /// </summary>
        /// <param name="a_info">cacc cash move info</param>
        /// <returns>result</returns>
        public virtual CaccCashMoveInfo[] insertCaccCash(CaccCashMoveInfo a_info)
        {
            // A single movement can yield several result records, so an array comes back.
            return host.insertCaccCash(a_info);
        }

        /// <summary>
        /// Insert Cacc Cash Movement by batch
        /// </summary>
        /// <param name="a_infos">cacc cash move info array</param>
        public virtual CaccCashMoveInfo[] insertCaccCashByBatch(CaccCashMoveInfo[] a_infos)
        {
            // Batch form of insertCaccCash; results are returned as an array as for the single
            // insert.
            return host.insertCaccCashByBatch(a_infos);
        }

        /// <summary>
        /// Approve Cacc Cash
        /// </summary>
        /// <param name="a_id">cacc cash transaction id</param>
        public virtual void approveCaccCash(string a_id, Transaction a_other_tran)
        {
            // The other transaction is handed to the host with the approval.
            host.approveCaccCash(a_id, a_other_tran);
        }

        /// <summary>
        /// Adds a list of allowed statuses to the approval call.
        /// </summary>
        public virtual void approveCaccCash(string a_id, Transaction a_other_tran, string[] a_allowed_status)
        {
            host.approveCaccCash(a_id, a_other_tran, a_allowed_status);
        }

        /// <summary>
        /// Reject Cacc Cash
        /// </summary>
        /// <param name="a_id">cacc cash transaction id</param>
        public virtual void rejectCaccCash(string a_id, Transaction a_other_tran, string a_reject_reason)
        {
            // The reject reason is forwarded unchanged.
            host.rejectCaccCash(a_id, a_other_tran, a_reject_reason);
        }

        /// <summary>
        /// Adds allowed statuses to the reject call.
        /// </summary>
        public virtual void rejectCaccCash(string a_id, Transaction a_other_tran, string[] a_allowed_status, string a_reject_reason)
        {
            host.rejectCaccCash(a_id, a_other_tran, a_allowed_status, a_reject_reason);
        }

        /// <summary>
        /// Rejects external cash movements identified by a file name rather than by id.
        /// </summary>
        public virtual void rejectExternalCaccCashByFile(string a_file_name, Transaction a_other_tran, string a_reject_reason)
        {
            host.rejectExternalCaccCashByFile(a_file_name, a_other_tran, a_reject_reason);
        }

        /// <summary>
        /// Insert Cacc Product
        /// </summary>
        /// <param name="a_info">cacc product move info</param>
        public virtual void insertCaccProduct(CaccProductMoveInfo a_info)
        {
            // Stock movement counterpart of insertCaccCash; returns nothing.
            host.insertCaccProduct(a_info);
        }

        /// <summary>
        /// Insert Cacc Product
        /// </summary>
        /// <param name="a_info">cacc product move info</param>
        public virtual void insertCaccProductByBatch(CaccProductMoveInfo[] a_infos)
        {
            // Batch form of insertCaccProduct.
            host.insertCaccProductByBatch(a_infos);
        }

        /// <summary>
        /// Approve Cacc Product
        /// </summary>
        /// <param name="a_id">cacc product transaction id</param>
        public virtual void approveCaccProduct(string a_id, Transaction a_other_tran)
        {
            host.approveCaccProduct(a_id, a_other_tran);
        }

        /// <summary>
        /// Adds allowed statuses to the product approval call.
        /// </summary>
        public virtual void approveCaccProduct(string a_id, Transaction a_other_tran, string[] a_allowed_status)
        {
            host.approveCaccProduct(a_id, a_other_tran, a_allowed_status);
        }

        /// <summary>
        /// Reject Cacc Product
        /// </summary>
        /// <param name="a_id">cacc product transaction id</param>
        public virtual void rejectCaccProduct(string a_id, Transaction a_other_tran, string a_reject_reason)
        {
            host.rejectCaccProduct(a_id, a_other_tran, a_reject_reason);
        }

        /// <summary>
        /// Adds allowed statuses to the product reject call.
        /// </summary>
        public virtual void rejectCaccProduct(string a_id, Transaction a_other_tran, string[] a_allowed_status, string a_reject_reason)
        {
            host.rejectCaccProduct(a_id, a_other_tran, a_allowed_status, a_reject_reason);
        }

        /// <summary>
        /// 插入分配配对
        /// </summary>
        /// <param name="a_info"></param>
        public virtual void insertTradeAllocation(CaccTradeAllocInfo a_info)
        {
            // Inserts a trade allocation pairing.
            host.insertTradeAllocation(a_info);
        }

        /// <summary>
        /// 刪除分配配对(只允許刪除剛建立未被批核過的)
        /// </summary>
        /// <param name="a_info"></param>
        public virtual void cancelTradeAllocation(CaccTradeAllocInfo[] a_info)
        {
            // The summary says only newly created, not yet approved allocations may be removed;
            // that rule is left to the host.
            host.cancelTradeAllocation(a_info);
        }

        /// <summary>
        /// 修改分配配對(只允許被退回的)
        /// </summary>
        /// <param name="a_info"></param>
        public virtual void updateTradeAllocation(CaccTradeAllocInfo a_info)
        {
            // The summary says only returned allocations may be changed; that rule is left to the
            // host.
            host.updateTradeAllocation(a_info);
        }

        /// <summary>
        /// Approval carries a remark, as the reject call does.
        /// </summary>
        public virtual void approveTradeAllocation(string a_alloc_id, string a_remark)
        {
            host.approveTradeAllocation(a_alloc_id, a_remark);
        }

        /// <summary>
        /// Reject with a remark, mirroring approveTradeAllocation.
        /// </summary>
        public virtual void rejectTradeAllocation(string a_alloc_id, string a_remark)
        {
            host.rejectTradeAllocation(a_alloc_id, a_remark);
        }

        //確認未知配對
        public virtual void acknowledgeTradeAllocation(string a_alloc_id)
        {
            // Confirms an unknown allocation pairing.
            host.acknowledgeTradeAllocation(a_alloc_id);
        }

        /// <summary>
        /// Reverses acknowledgeTradeAllocation.
        /// </summary>
        public virtual void unacknowledgeTradeAllocation(string a_alloc_id)
        {
            host.unacknowledgeTradeAllocation(a_alloc_id);
        }

        #endregion
    }
}
