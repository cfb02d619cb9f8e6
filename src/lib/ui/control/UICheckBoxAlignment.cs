namespace lib.ui.control
{
	/// <summary>
	/// Side of a UICheckBox on which the box is drawn.
	/// </summary>
	public enum UICheckBoxAlignment
	{
		Left,
		Right
	}
}
