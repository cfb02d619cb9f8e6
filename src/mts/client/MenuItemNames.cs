using System;

namespace mts.client
{
	/// <summary>
	/// The function keys of the trade viewer's context menu items.
	/// </summary>
	public class MenuItemNames
	{
		public const string SAVE_LAYOUT = "SAVE_LAYOUT";
		public const string RESET_LAYOUT = "RESET_LAYOUT";
		public const string GROUP_BY_LAYOUT = "GROUP_BY_LAYOUT";
		public const string COLUMN_COMPARE_UNDERLYING = "COLUMN_COMPARE_UNDERLYING";
		public const string CLOSE_UNDERLYING_GRID = "CLOSE_UNDERLYING_GRID";
		public const string COPY_INTO_UNDERLYING_GRID = "COPY_INTO_UNDERLYING_GRID";
		public const string COLUMN_COMPARE_OPTIONS = "COLUMN_COMPARE_OPTIONS";
		public const string FILTERING = "FILTERING";
		public const string SORT_OPTIONS = "SORT_OPTIONS";
		public const string SORT_BY = "SORT_BY";
		public const string THEN_SORT_BY = "THEN_SORT_BY";
		public const string RESET_SORT = "RESET_SORT";
	}
}
