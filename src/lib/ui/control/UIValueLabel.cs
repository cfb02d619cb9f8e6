using System;

namespace lib.ui.control
{
	/// <summary>A label showing a value, or a caption and its value.</summary>
	public class UIValueLabel : UILabel
	{
		public UIValueLabel()
		{
			AutoSize = true;
		}

		public void setValue(object a_value)
		{
			Text = Convert.ToString(a_value);
		}

		public void setValue(string a_caption, object a_value)
		{
			Text = a_caption + ": " + Convert.ToString(a_value);
		}
	}
}
