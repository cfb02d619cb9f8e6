namespace obmeno.info
{
	/// <summary>
	/// The name some screens give MTSInfo (the codes and formats of the trading system): the same
	/// class, so OBMENOInfo.X is MTSInfo.X.
	/// </summary>
	public class OBMENOInfo : MTSInfo
	{
	}
}
