
namespace obmeno.constant
{
	/// <summary>
	/// The detail codes of the errors a view reports (EM119: the reconnect request could not be sent).
	/// </summary>
	public enum EnumErrorMessageDetail
	{
		EM119
	}
}
