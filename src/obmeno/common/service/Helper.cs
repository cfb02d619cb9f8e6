namespace obmeno.common.service
{
	/// <summary>
	/// Names shared by the trading screens: the name of their log.
	/// </summary>
	public class Helper
	{
		public const string TRADING_LOG = "TRADING";
	}
}
