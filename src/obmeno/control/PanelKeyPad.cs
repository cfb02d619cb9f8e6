using System;
using System.Windows.Forms;

namespace obmeno.control
{
	/// <summary>
	/// An on-screen key pad of the kiosk screens: the digits, the decimal point, back and clear, and the
	/// box at its top that shows what was keyed.
	/// </summary>
	public class PanelKeyPad : Panel
	{
		private static readonly string[] KEYS = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "<", "C" };
		private TextBox txtValue = new TextBox();

		public PanelKeyPad()
		{
			txtValue.Name = "txtValue";
			txtValue.ReadOnly = true;
			txtValue.TextAlign = HorizontalAlignment.Right;
			txtValue.SetBounds(4, 4, 220, 20);
			Controls.Add(txtValue);
			for (int i = 0; i < KEYS.Length; i++)
			{
				Button l_key = new Button();
				l_key.Text = KEYS[i];
				l_key.Name = "btnKey" + i;
				l_key.TabStop = false;
				l_key.SetBounds(4 + (i % 3) * 74, 28 + (i / 3) * 33, 70, 30);
				l_key.Click += new EventHandler(key_Click);
				Controls.Add(l_key);
			}
		}

		private void key_Click(object sender, EventArgs e)
		{
			string l_key = ((Button)sender).Text;
			if (l_key == "C")
			{
				txtValue.Text = "";
			}
			else if (l_key == "<")
			{
				if (txtValue.Text.Length > 0)
				{
					txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
				}
			}
			else
			{
				txtValue.Text += l_key;
			}
		}
	}
}
