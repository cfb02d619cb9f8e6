using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;

namespace lib.common.control
{
	/// <summary>
	/// The enquiries the account screens open in windows of their own.
	/// </summary>
	public class EibAppHelper
	{
		/// <summary>
		/// Shows the signatories on file of account a_cacc (query "EibAppHelper.SignatureEnq") in a window of
		/// their own; tells the user when the account has none.
		/// </summary>
		public static void signatureEnq(string a_cacc)
		{
			ParameterRow l_account = new ParameterRow();
			l_account.addParameter("client_acc_id", a_cacc);
			DataTable l_signatures = ClientInfo.CurrentDBEngine.retrieveTable("EibAppHelper.SignatureEnq", l_account);
			if (l_signatures.Rows.Count == 0)
			{
				MessageBox.Show(ClientInfo.msg("EibAppHelper.NoSignature", a_cacc), ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Form l_window = new Form();
			l_window.Name = "SignatureEnq";
			l_window.Text = ClientInfo.msg("EibAppHelper.SignatureEnq", a_cacc);
			l_window.Size = new System.Drawing.Size(560, 260);
			l_window.StartPosition = FormStartPosition.CenterParent;
			UIGrid l_grid = new UIGrid();
			l_grid.Dock = DockStyle.Fill;
			l_grid.ReadOnly = true;
			l_grid.DataSource = l_signatures;
			l_window.Controls.Add(l_grid);
			l_window.Show();
		}
	}
}
