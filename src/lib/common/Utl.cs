using System;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;

namespace lib.common
{
	/// <summary>
	/// Small helpers of the screens.
	/// </summary>
	public class Utl
	{
		/// <summary>
		/// Shows a message in a rich text box of a_view: a_message is the text, or "#key$" for the
		/// message of that key in the user's language. From another thread the box is set on the
		/// view's thread.
		/// </summary>
		public static void messageRT(UIView a_view, RichTextBox a_box, string a_message)
		{
			if (a_view.InvokeRequired)
			{
				a_view.BeginInvoke(new Action(delegate { messageRT(a_view, a_box, a_message); }));
				return;
			}
			string l_text = a_message;
			if (a_message != null && a_message.Length > 2 && a_message.StartsWith("#") && a_message.EndsWith("$"))
			{
				l_text = ClientInfo.msg(a_message.Substring(1, a_message.Length - 2));
			}
			a_box.Text = l_text;
		}
	}
}
