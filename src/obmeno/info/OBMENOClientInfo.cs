namespace obmeno.info
{
	/// <summary>
	/// The name some screens give MTSClientInfo (the client session's lookups and settings): the same
	/// class, so OBMENOClientInfo.X is MTSClientInfo.X.
	/// </summary>
	public class OBMENOClientInfo : MTSClientInfo
	{
	}
}
