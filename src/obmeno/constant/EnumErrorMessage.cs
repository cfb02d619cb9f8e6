
namespace obmeno.constant
{
	/// <summary>
	/// The errors a view reports.
	/// </summary>
	public enum EnumErrorMessage
	{
		ERROR_CONNECTION_SERVER_FAIL
	}
}
