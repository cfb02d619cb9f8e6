
namespace obmeno.constant
{
	/// <summary>
	/// Date formats of the values sent with order requests.
	/// </summary>
	public static class ObmenoFormat
	{
		public const string FORMAT_DATE_TIME_TIMESTAMP = "yyyy-MM-dd HH:mm:ss.fff";
	}
}
