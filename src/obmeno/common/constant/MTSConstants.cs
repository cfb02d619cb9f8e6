namespace obmeno.common.constant
{
	/// <summary>The operation a record is sent for.</summary>
	public class MTSConstants
	{
		public const string OP_INSERT = "I";
		public const string OP_UPDATE = "U";
		/// <summary>The flag for no.</summary>
		public const string FLAG_FALSE = "0";
		/// <summary>The system parameter of the message batch the desks list.</summary>
		public const string BSSUBBATCH = "bs_sub_batch";
	}
}
