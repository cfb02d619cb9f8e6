using System;
using System.Data;

namespace obmeno.streaming
{
	/// <summary>
	/// Chooses the orders that an order journal shows (see JournalFilter).
	/// </summary>
	[Serializable]
	public class OrderJournalFilter : JournalFilter
	{
		public OrderJournalFilter()
			: base()
		{
		}

		public bool isJournalOrder(bool a_checkSetting, DataRow a_order)
		{
			return isJournalRow(a_checkSetting, a_order);
		}
	}
}
