using System.Windows.Forms;
using lib.ui.control;

namespace lib.ui.appform
{
	/// <summary>
	/// A field row of a code-table screen: its caption and a text box for a code. Code names the code
	/// table (the data-set control key) the screen keeps.
	/// </summary>
	public class UIFieldRowInput : UserControl
	{
		#region fields
		public UILabel label;
		public UITextBox textBox;
		private string m_code = "";
		#endregion

		public UIFieldRowInput()
		{
			label = new UILabel();
			label.Text = "=Code";
			label.SetBounds(0, 3, 80, 20);
			textBox = new UITextBox();
			textBox.SetBounds(84, 0, 120, 20);
			Controls.Add(label);
			Controls.Add(textBox);
			Size = new System.Drawing.Size(210, 24);
		}

		/// <summary>The code table the row's screen keeps.</summary>
		public string Code
		{
			get { return m_code; }
			set { m_code = value == null ? "" : value; }
		}

		/// <summary>The text box of the row, and its text.</summary>
		public UITextBox TextBox
		{
			get { return textBox; }
		}

		public string TextString
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}
	}
}
