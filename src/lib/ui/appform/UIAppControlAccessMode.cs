namespace lib.ui.appform
{
	/// <summary>How a screen is opened: to edit its data or only to view it.</summary>
	public enum UIAppControlAccessMode
	{
		Edit,
		View
	}
}
