
namespace obmeno.constant
{
	/// <summary>
	/// The parts of an order API request and reply.
	/// </summary>
	public static class Constants
	{
		public const string COMPONENT_HEADER = "header";
		public const string COMPONENT_RET_BODY = "body";
		public const string COMPONENT_RET_REASON = "reason";
	}
}
