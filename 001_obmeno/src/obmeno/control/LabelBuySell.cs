namespace obmeno.control
{
	/// <summary>
	/// Shows the buy/sell flag of an order (bs_flag: B buy, S sell) as its text from the system lookup (code group BUY_SELL).
	/// </summary>
	public class LabelBuySell : LabelSysLookup
	{
		protected override string lookupCondition
		{
			get { return "BUY_SELL"; }
		}
	}
}
