using System.ComponentModel;
using System.Windows.Forms;
using lib.info;

namespace obmeno.ui
{
	/// <summary>
	/// Asks the user before client order requests are cancelled; a No cancels the cancelling.
	/// </summary>
	public static class OrderRequestDeleteConfirmer
	{
		public static void deleteRowAction_ActionPerformed(object sender, CancelEventArgs e)
		{
			if (MessageBox.Show(ClientInfo.msg("Msg.ConfirmCancelOrder"), ClientInfo.msg("App.Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				e.Cancel = true;
			}
		}
	}
}
