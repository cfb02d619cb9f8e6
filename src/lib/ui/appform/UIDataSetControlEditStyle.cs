namespace lib.ui.appform
{
	/// <summary>
	/// How a maintenance screen edits its data set: one master row at a time (Form), many rows in a grid (Grid),
	/// a form without New and Delete, or the inquiry style that only shows.
	/// </summary>
	public enum UIDataSetControlEditStyle
	{
		Form,
		Grid,
		NoNewAndDelete,
		ICEVIEW
	}
}
