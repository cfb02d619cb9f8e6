namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Ids of the list and delta fields MsgConstants asks about. AGP (5) and MDV (154) are the ids MsgConstants.TagFieldMap's comments name;
	/// no file gives the others: they are the project's own, above the ids in use.
	/// </summary>
	public class FieldInfo
	{
		public const int FIELD_AGP = 5;
		public const int FIELD_MDV = 154;
		public const int FIELD_BNP = 901;
		public const int FIELD_BNV = 902;
		public const int FIELD_BNT = 903;
		public const int FIELD_BOP = 904;
		public const int FIELD_BOV = 905;
		public const int FIELD_BOT = 906;
		public const int FIELD_MDP = 907;
		public const int FIELD_MDT = 908;
		public const int FIELD_MDV_L = 909;
		public const int FIELD_TUBL = 910;
	}
}
