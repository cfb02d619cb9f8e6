namespace lib.ui.control
{
	/// <summary>
	/// The seek box of a data object grid: the extra WHERE piece its data object reads with (TextValue).
	/// </summary>
	public class UISeekAssistTextBox : UITextBox
	{
		public string TextValue
		{
			get { return Text; }
			set { Text = value ?? ""; }
		}
	}
}
