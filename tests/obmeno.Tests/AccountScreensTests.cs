using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client accounts, cash movement and stock movement, opened from the main form's function list.</summary>
	public class AccountScreensTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().BaseType.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		/// <summary>A checker screen that keeps what it was given after an approval.</summary>
		private class CheckerScreen : UIViewCheckerApproval
		{
			public string approved;

			protected override void doAfterApprove(IList a_rows)
			{
				approved = (string)((DataRow)a_rows[0])["APPLY_NO"];
			}
		}

		[Fact]
		public void checkerApprovesTheSelectedRequestAndStampsIt()
		{
			TestSession.mainForm();
			CheckerScreen l_view = new CheckerScreen();
			UIFunctionForm l_form = UIFunctionForm.createForm(l_view);
			l_form.Show();
			try
			{
				l_view.refreshData();
				UIGrid l_grid = field<UIGrid>(l_view, "gridData");
				l_grid.Row = 1;
				field<Button>(l_view, "btnApprove").PerformClick();

				Assert.Equal("AP000002", l_view.approved);
				DataRow l_request = ServerData.getTable("checker_approvals").Select("APPLY_NO = 'AP000002'")[0];
				Assert.Equal("A", l_request["status"]);
				Assert.Equal("demo", l_request["CHECKER"]);
				Assert.Equal(1, field<DataTable>(l_view, "tableData").Rows.Count);
			}
			finally
			{
				l_form.Close();
			}
		}
	}
}
