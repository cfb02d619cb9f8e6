namespace lib.util
{
	/// <summary>
	/// Code values of the client order screens.
	/// </summary>
	public static class CData
	{
		/// <summary>The filters of the client order book's account fields (no file gives their values: plain ones).</summary>
		public enum ClOrderFilterType
		{
			/// <summary>Accounts by their position quantity.</summary>
			CLORDER_CUST_POSITIONQ_FILTER = 1,
			/// <summary>Accounts by their position's mark-to-market excess.</summary>
			CLORDER_CUST_POSITIONMTM_FILTER = 2
		}
	}
}
