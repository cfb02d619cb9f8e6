using System;
using System.Data;

namespace obmeno.streaming
{
	/// <summary>
	/// Chooses the trades that a trade journal shows (see JournalFilter).
	/// </summary>
	[Serializable]
	public class TradeJournalFilter : JournalFilter
	{
		public TradeJournalFilter()
			: base()
		{
		}

		public bool isJournalTrade(DataRow a_trade)
		{
			return isJournalRow(true, a_trade);
		}
	}
}
