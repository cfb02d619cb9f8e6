namespace lib.ui.control
{
	/// <summary>
	/// What Enter does in a UIGrid: nothing special (None) or the grid keeps it (EnterKey) so
	/// that the form's default button is not pressed.
	/// </summary>
	public enum UIGridEnterKeyBehavior
	{
		None,
		EnterKey
	}
}
