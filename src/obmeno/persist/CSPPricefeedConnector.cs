namespace obmeno.persist
{
	/// <summary>The price feed connector of the server's price service; debugMode turns on the debug lines of its timers.</summary>
	public class CSPPricefeedConnector
	{
		public static bool debugMode = false;
	}
}
