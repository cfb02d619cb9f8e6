using System.Windows.Forms;
using lib.info;
using lib.util;

namespace lib.ui
{
	/// <summary>
	/// Message boxes of the framework for a message key of the user's language (ClientInfo.msg) and its arguments.
	/// </summary>
	public class UiFunc
	{
		public static DialogResult showWarningMsg(string a_key, params object[] a_args)
		{
			return MessageBox.Show(ClientInfo.msg(a_key, a_args), ClientInfo.msg("Msg.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static DialogResult showInfoMsg(string a_key, params object[] a_args)
		{
			return MessageBox.Show(ClientInfo.msg(a_key, a_args), ClientInfo.msg("Msg.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
