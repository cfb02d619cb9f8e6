namespace obmeno.common.constant
{
	/// <summary>The operation a record is sent for.</summary>
	public class MTSConstants
	{
		public const string OP_INSERT = "I";
		public const string OP_UPDATE = "U";
	}
}
