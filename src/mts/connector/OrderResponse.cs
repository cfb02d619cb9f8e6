namespace mts.connector
{
	/// <summary>The answer of a request to the trading server (ViewMainMTS.chkConnection).</summary>
	public class OrderResponse
	{
	}
}
