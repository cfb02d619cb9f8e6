namespace obmeno.ui.client
{
	/// <summary>
	/// Data keys: the names of the retrieve parameters the screens set by constant.
	/// </summary>
	public static class dk
	{
		/// <summary>Transaction type of a stock movement, as a retrieve condition.</summary>
		public const string CAS_PRO_TRAN_TYPE = "cas_pro_tran_type";
	}
}
