namespace lib.ui.control
{
	/// <summary>An item of a UICodeListBox: the text shown and the code behind it.</summary>
	public class UICodeListItem
	{
		public UICodeListItem(string a_text, object a_value)
		{
			Text = a_text;
			Value = a_value;
		}

		public string Text { get; private set; }
		public object Value { get; private set; }
	}
}
