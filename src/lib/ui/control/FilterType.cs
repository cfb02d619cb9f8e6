namespace lib.ui.control
{
	/// <summary>
	/// How the filter row of a grid column compares: as text (contains) or as a number (equals).
	/// </summary>
	public enum FilterType
	{
		Text,
		Numeric
	}
}
