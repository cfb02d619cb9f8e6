namespace lib.local.@enum
{
	/// <summary>
	/// The zone of the system a client runs in: the trading zone (DEFAULT) or the zone of the client
	/// management system (CMS), which takes the interface files from the other.
	/// </summary>
	public enum SystemZone
	{
		DEFAULT,
		CMS
	}
}
