using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A text box that takes whole numbers only (digits, and a minus sign first).
	/// </summary>
	public class UITextBoxIntField : UITextBox
	{
		/// <summary>The number typed, 0 while there is none.</summary>
		public int intValue
		{
			get { int l_value; return int.TryParse(this.Text, out l_value) ? l_value : 0; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '-' && this.SelectionStart == 0))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}
	}
}
