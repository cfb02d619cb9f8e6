namespace obmeno.ui.constant
{
	/// <summary>
	/// The dictionaries (code tables) of the CRS screens.
	/// </summary>
	public class DictionaryConstant
	{
		/// <summary>The CRS entity types (the taxpayer types FI, ACTIVE_NFE, PASSIVE_NFE).</summary>
		public const string CRS_ENTITY_TYPE = "TAXPAYER_TYPE";
		/// <summary>The reasons a CRS record gives no TIN (A, B, C).</summary>
		public const string CRS_NO_TIN_REASON = "CRS_NO_TIN_REASON";
		/// <summary>The subtypes of an active NFE.</summary>
		public const string CRS_Active_NFE = "CRS_ACTIVE_NFE";
	}
}
