namespace obmeno.order
{
	/// <summary>
	/// The buy/sell filter of a journal setting (column bs_flag): the buy/sell flags of the orders shown, comma
	/// separated (obmeno.streaming.JournalFilter); All leaves it empty, which filters nothing.
	/// </summary>
	public class OrderJournal_BSFlag
	{
		public const string All = "";
	}
}
