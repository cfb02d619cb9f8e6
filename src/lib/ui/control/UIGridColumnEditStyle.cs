namespace lib.ui.control
{
	/// <summary>
	/// How a UIGrid column shows and edits its cells.
	/// </summary>
	public enum UIGridColumnEditStyle
	{
		None = 0,
		ReadOnly = None,
		NoEdit = None,
		ReadOnlyText = None,
		Label = None,

		EditBox = 1,
		TEXTBOX = EditBox,

		CheckBox = 2,
		CheckBoxInBool = CheckBox,

		Link = 3,
		HyperLink = Link,

		DropDownList = 4,
		SelectList = DropDownList,
		Lookup = DropDownList,
		Lookup_Search = DropDownList,

		Button = 5,
		FOUR_BUTTONS_WITH_TEXT = Button
	}
}
