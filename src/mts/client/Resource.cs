using System;

namespace mts.client
{
	/// <summary>
	/// The captions of the trade viewer: its extra grid columns and its context menu items.
	/// </summary>
	public class Resource
	{
		public const string CLORDER_QTY_COLNAME = "Client Order Qty";
		public const string CROSSORDER_QTY_COLNAME = "Cross Order Qty";
		public const string CROSSFILLED_QTY_COLNAME = "Cross Filled Qty";
		public const string CROSSLEAVINGS_QTY_COLNAME = "Cross Leavings Qty";
		public const string EXISTING_QTY_COLNAME = "Existing Qty";

		public const string SAVE_LAYOUT = "Save Layout";
		public const string RESET_LAYOUT = "Reset Layout";
		public const string GROUP_BY_LAYOUT = "Group By";
		public const string COLUMN_COMPARE_UNDERLYING = "Compare Underlying";
		public const string CLOSE_UNDERLYING_GRID = "Close Underlying Grid";
		public const string COPY_INTO_UNDERLYING_GRID = "Copy Into Underlying Grid";
		public const string COLUMN_COMPARE_OPTIONS = "Compare Options";
		public const string FILTERING = "Filtering";
		public const string SORT_OPTIONS = "Sort Options";
		public const string SORT_BY = "Sort By";
		public const string THEN_SORT_BY = "Then Sort By";
		public const string RESET_SORT = "Reset Sort";
	}
}
