namespace lib.ui
{
	/// <summary>
	/// Names, formats and commands the screens and their grids share.
	/// </summary>
	public class UIConst
	{
		/// <summary>The columns of their trade rows.</summary>
		public class ColumnName
		{
			public const string QTTY = "qtty";
			public const string UPDATE_TIME = "update_time";
		}

		/// <summary>A price with two decimals, and with three.</summary>
		public const string NUMBER_FORMAT_PRICE = "#,##0.00";
		public const string NUMBER_FORMAT_PRICE_3 = "#,##0.000";

		/// <summary>The Tag of the menu item that shows or hides a grid's filter row.</summary>
		public const string COMMAND_FILTER_ROW = "FILTER_ROW";

		/// <summary>The positions of the key columns in a grid made from its data (UIGridColumnStyle.createGridColumnStyles).</summary>
		public class GridColumnIndex
		{
			public const int PRODUCT_CODE = 0;
		}
	}
}
