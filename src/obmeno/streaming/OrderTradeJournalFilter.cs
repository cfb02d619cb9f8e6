/*
 * Serializable streaming filter with public order and trade filter fields; its filter method
 * accepts every message without consulting either.
 */
using System;

using lib.streaming;

namespace obmeno.streaming
{
  [Serializable]
  public class OrderTradeJournalFilter : StreamingFilter
  {
    public OrderJournalFilter orderFilter;
    public TradeJournalFilter tradeFilter;

    public OrderTradeJournalFilter()
      : base()
    {
      // pass
    }

    public override bool filter(StreamingMessage a_obj)
    {
      return (true);
    }
  }
}
