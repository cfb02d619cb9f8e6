using System;
using System.Collections;
using System.Data;
using lib.data;
using lib.service;
using mts.company;
using obmeno.pricefeed;
using obmeno.streaming;

namespace obmeno.order
{
	/// <summary>
	/// The trading engine of the server (MTSServiceNames.TradingEngine): the orders, trades, positions,
	/// cash and stock movements and trade allocations of the client accounts. A call that the engine
	/// refuses throws the engine's exception (obmeno.exception).
	/// </summary>
	public interface ITradingEngine
	{
		DataTable getCaccOrders(string a_cacc_id);
		DataTable getCaccOutstandOrders(string a_cacc_id);
		DataTable getCaccPortfolioOSOrders(DataRow a_current_order);
		DataTable getCaccPortfolioOSOrders(string a_site_id, string a_cacc_id, int a_order_qty, string a_product_id);
		void cancelAllCaccOrders(string a_cacc_id);
		DSOrders getExternalOrderById(string a_order_id);
		DSOrders getExternalOrderByNo(string a_order_no);
		decimal cancelExternalOrder(OrderCancelInfo a_order);
		DataTable validateCaccCashUpload(DataTable a_upload_table);
		string uploadCaccCash(DataTable a_upload_table, bool a_noApprovalRequired);
		void uploadBatchOrders(DataTable a_table);
		void sendPendingBatchOrders();
		string inputBatchOrdersMapping(DataTable a_table);
		DataTable getTradeVolmue(string a_cacc_id, string a_product_code, string a_create_user);
		void updateOrderRef(OrderUpdateInfo a_info);
		void sendMarginCall(DataTable a_table);
		void sendIPOApp(string a_ipo_id, IList a_add_list, IList a_delete_list, bool a_validate_new);
		void releaseIPOHold(string a_ipo_id, IList a_release_list);
		void sendIPOApp(IPOOrderInputInfo a_ipo_info);
		DataTable acknowledgeIPOApp(IPOOrderInputInfo a_ipo_info);
		bool isHoliday(string a_exchange, DateTime a_date);
		decimal getMaxBuyQty(string a_cacc_id, string a_channel, string a_exchange, string a_product_code, decimal a_price);
		decimal getMaxBuyQty(string a_cacc_id, string a_channel, string a_exchange, string a_product_code, decimal a_price, decimal a_amt);
		decimal getMaxSellQty(string a_cacc_id, string a_exchange, string a_product_code);
		PriceWarning checkPriceSpread(string a_channel, string a_bs, string a_exchange, string a_product_code, decimal a_price);
		PriceWarning checkPriceSpread(string a_channel, string a_bs, string a_exchange, decimal a_decimal_denom, string a_pscode, string a_sub_type, decimal a_price, PriceFeedData a_mktprice);
		int getPriceSpreadCount(decimal a_decimal_denom, string a_ps_code, decimal a_price1, decimal a_price2);
		DSOrders getOrderById(string a_order_id);
		DSOrders getOrderByNo(string a_order_no);
		DataTable getOrderJournalOrders(OrderJournalFilter a_filter);
		DSOrders getApprovalJournalOrders(OrderApprovalJournalFilter a_filter);
		DataTable getTradeJournalTrades(TradeJournalFilter a_filter);
		DataTable getOrderExecutions(string a_order_id);
		DataTable getOrderExecutionsDetail(string a_order_id);
		DataTable getOrderAmendments(string a_order_id);
		DataTable getUserManagedAE(string a_user);
		DataTable getUserManagedCacc(string a_user);
		DataTable getMarginCallCacc(string a_user);
		DataTable getMarginCallCacc_Ccy(string a_user);
		DataTable getAssManageJournal(string a_user);
		DataTable getPortfolioAll(string a_cacc_id);
		DataTable getPortfolio(string a_cacc_id);
		DataTable getPortfolioEquity(string a_cacc_id);
		DataTable getPortfolioFutureOption(string a_cacc_id);
		DataTable getCashPosition(string a_cacc_id);
		DataTable getCaccTrades(string a_cacc_id);
		DataTable getCaccTradesPosition(string a_cacc_id);
		DataSet getCaccOtherInfo(string a_cacc_id);
		Hashtable getCaccTradingEngineData(string a_cacc_id, string[] a_datas);
		OrderReturnInfo placeOrder(OrderInputInfo a_order);
		OrderReturnInfo updateOrder(OrderUpdateInfo a_order);
		OrderReturnInfo cancelOrder(OrderCancelInfo a_order);
		void cancelOrderGroup(string a_group_order_no, string a_cacc_id, string a_ip);
		void approveOrder(OrderApprovalInfo a_info);
		void rejectOrder(OrderApprovalInfo a_info);
		void acknowledgeOrder(string a_order_id);
		void unacknowledgeOrder(string a_order_id);
		void dayEndCancelOrders(string a_routing_id, DateTime a_end_time, bool a_cancel_pex);
		void dayEndCancelOrdersByExchange(string a_exchange, DateTime a_end_time, bool a_cancel_pex);
		void dayEndCancelOrders(DataTable a_table, bool a_cancel_all);
		CaccCashMoveInfo[] insertCaccCash(CaccCashMoveInfo a_info);
		CaccCashMoveInfo[] insertCaccCashByBatch(CaccCashMoveInfo[] a_infos);
		void approveCaccCash(string a_id, Transaction a_other_tran);
		void approveCaccCash(string a_id, Transaction a_other_tran, string[] a_allowed_status);
		void rejectCaccCash(string a_id, Transaction a_other_tran, string a_reject_reason);
		void rejectCaccCash(string a_id, Transaction a_other_tran, string[] a_allowed_status, string a_reject_reason);
		void rejectExternalCaccCashByFile(string a_file_name, Transaction a_other_tran, string a_reject_reason);
		void insertCaccProduct(CaccProductMoveInfo a_info);
		void insertCaccProductByBatch(CaccProductMoveInfo[] a_infos);
		void approveCaccProduct(string a_id, Transaction a_other_tran);
		void approveCaccProduct(string a_id, Transaction a_other_tran, string[] a_allowed_status);
		void rejectCaccProduct(string a_id, Transaction a_other_tran, string a_reject_reason);
		void rejectCaccProduct(string a_id, Transaction a_other_tran, string[] a_allowed_status, string a_reject_reason);
		void insertTradeAllocation(CaccTradeAllocInfo a_info);
		void cancelTradeAllocation(CaccTradeAllocInfo[] a_info);
		void updateTradeAllocation(CaccTradeAllocInfo a_info);
		void approveTradeAllocation(string a_alloc_id, string a_remark);
		void rejectTradeAllocation(string a_alloc_id, string a_remark);
		void acknowledgeTradeAllocation(string a_alloc_id);
		void unacknowledgeTradeAllocation(string a_alloc_id);
	}
}
