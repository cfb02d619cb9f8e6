using System;

namespace obmeno.pricefeed
{
	/// <summary>
	/// The list fields of a price quote: price depth, order depth and trade ticker, each a list of
	/// PriceQuoteData entries (PRICE, VOLUME, NUMBER_OF_ORDERS ...). Their values follow those of
	/// PQField so that PQMapping can look both up by number; names of one list share a value.
	/// </summary>
	public enum PQFieldList
	{
		BID = 1001,
		PD_Bid = BID,
		PD_bid = BID,
		pd_bid = BID,
		PDBid = BID,
		PriceDepthBid = BID,
		BidDepth = BID,
		BidPriceDepth = BID,
		pq_pd_bid = BID,
		Pri_Bid = BID,
		BuyPriceList = BID,
		tradelist = BID,
		ASK = 1002,
		PD_Ask = ASK,
		PD_ask = ASK,
		pd_ask = ASK,
		PDAsk = ASK,
		PriceDepthAsk = ASK,
		AskDepth = ASK,
		AskPriceDepth = ASK,
		pq_pd_ask = ASK,
		Pri_Sell = ASK,
		SellPriceList = ASK,
		buylist = ASK,
		OrderDepthBid = 1003,
		ODBid = OrderDepthBid,
		od_bid = OrderDepthBid,
		pq_od_bid = OrderDepthBid,
		OrderDepthAsk = 1004,
		ODAsk = OrderDepthAsk,
		od_ask = OrderDepthAsk,
		pq_od_ask = OrderDepthAsk,
		TradeTicker = 1005,
		pq_ticker = TradeTicker,
		td_list = TradeTicker,
		BEST_2ND_PRICE = 1006,
		BEST_3RD_PRICE = 1007,
		LV_2 = 1008
	}
}
