using System.Windows.Forms;
using lib.client;

namespace lib.json
{
	/// <summary>Common methods of the JSON web client.</summary>
	public class LibCM
	{
		/// <summary>Shows a_text over a_owner (may be null) and returns the button the user chose; the caption is a_caption, else the kind of server.</summary>
		public static DialogResult confirm(Form a_owner, ClientURL a_url, string a_text, string a_caption, MessageBoxIcon a_icon, MessageBoxButtons a_buttons, MessageBoxDefaultButton a_defaultButton)
		{
			return MessageBox.Show(a_owner, a_text, a_caption ?? a_url.ToString(), a_buttons, a_icon, a_defaultButton);
		}
	}
}
