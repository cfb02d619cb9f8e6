namespace lib.remote
{
	/// <summary>Where a service runs: in the client's process or on the server.</summary>
	public enum ImplType
	{
		Local,
		Remote
	}
}
