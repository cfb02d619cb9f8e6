using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The maintenance screens of the Code Tables, Users and AEs, Products and Client Accounts menus, used the user's way after the framework's changes.</summary>
	public class RegressionPTests
	{
		/// <summary>Client Account: Open with no code lists the accounts; C0002 picked shows its own remarks, not C0001's.</summary>
		[Fact]
		public void openShowsThePickedAccountsOwnRemarks()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAcc");
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				UIViewLookup l_pick = Application.OpenForms.OfType<UIViewLookup>().FirstOrDefault();
				if (l_pick != null && l_pick.Visible)
				{
					l_user.Stop();
					DataGridViewRow l_row = l_pick.gridLookup.Rows.Cast<DataGridViewRow>().First(r => "C0002".Equals(((DataRowView)r.DataBoundItem)["client_acc_id"]));
					l_pick.gridLookup.CurrentCell = l_row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
					((Button)l_pick.AcceptButton).PerformClick();
				}
			};
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_user.Start();
				l_view.performTask(l_view.tbOpen);
				Assert.Equal("C0002", l_view.datasetControl.EditMasterRow["client_acc_id"]);
				Assert.DoesNotContain(l_view.datasetControl.DataSet.Tables["cacc_remark"].Rows.Cast<DataRow>(), r => "C0001".Equals(r["client_acc_id"]));
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}
	}
}
