namespace lib.ui.control
{
	/// <summary>
	/// A read-only list grid of a dialog view (the rows it is given, its columns from the data).
	/// </summary>
	public class UIGridExView : UIGrid
	{
	}
}
