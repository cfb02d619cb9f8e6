namespace lib.ui.control
{
	/// <summary>
	/// A header of a grid's band (UIGrid.BandTags): the data column it shows and the column style it
	/// is shown in (UIGridColumnStyle.createGridColumnStyles makes the grid's columns from them).
	/// </summary>
	public class TableHeaderTag
	{
		public DataColumnTag Column;
		public UIGridColumnStyle GridStyle;
		public bool IsCommaNumberBar;
		public bool IsDecimalMarked;
		public string Name;
		public string TagName;
		/// <summary>The column whose total the header shows; -1 for none.</summary>
		public int TotalColumn = -1;
	}
}
