namespace lib.ui
{
	/// <summary>
	/// Codes of the condition direction selector: the market price moves to the trigger from below
	/// (buy), from above (sell), or equals it.
	/// </summary>
	public class UIConstAdapter
	{
		public const string CDIR_CODE_BUY = "B";
		public const string CDIR_CODE_SELL = "S";
		public const string CDIR_CODE_EQ = "E";
	}
}
