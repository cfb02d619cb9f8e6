namespace lib.streaming
{
	/// <summary>Reads the messages of the price feed's link, framed as the data messages are.</summary>
	public class CalnoDorMessageSocketReader : DataMessageSocketReader
	{
	}
}
