using System.Data;
using System.Reflection;
using System.Windows.Forms;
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

		private static DataRow move(string a_id)
		{
			return ServerData.getTable("product_moves").Select("id = '" + a_id + "'")[0];
		}

		[Fact]
		public void stockMovementApprovalListsPendingMovesAndApprovesAndRejectsThem()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductMoveRejectApproved");
			l_form.Show();
			try
			{
				UIFunctionFormView l_view = l_form.view;
				field<Button>(l_view, "btnRefresh").PerformClick();
				DataTable l_list = field<DataTable>(l_view, "tableData");
				Assert.Equal(new string[] { "PM900001", "PM900002" }, new string[] { (string)l_list.Rows[0]["id"], (string)l_list.Rows[1]["id"] });
				decimal l_before = (decimal)ServerData.getTable("positions").Select("client_acc_id = 'C0001' and product_id = 'HKEX:00005'")[0]["qty"];

				UIGrid l_grid = field<UIGrid>(l_view, "gridData");
				l_grid.Row = 0;
				field<Button>(l_view, "btnApprove").PerformClick();
				Assert.Equal("A", move("PM900001")["status"]);
				Assert.Equal(l_before + 800, (decimal)ServerData.getTable("positions").Select("client_acc_id = 'C0001' and product_id = 'HKEX:00005'")[0]["qty"]);

				Assert.Equal(1, l_list.Rows.Count);
				l_grid.Row = 0;
				field<Button>(l_view, "btnReject").PerformClick();
				Assert.Equal("Rej", move("PM900002")["status"]);
				Assert.Equal(0, l_list.Rows.Count);
			}
			finally
			{
				l_form.Close();
			}
		}
	}
}
