using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The WELREVIA cash deposit approval desks as a user meets them.</summary>
	public class WelreviaCashTests
	{
		/// <summary>The row of a_grid that lists the movement a_id, or null.</summary>
		private static DataGridViewRow listed(DataGridView a_grid, object a_id)
		{
			foreach (DataGridViewRow l_row in a_grid.Rows)
			{
				if (object.Equals(((DataRowView)l_row.DataBoundItem)["id"], a_id))
				{
					return l_row;
				}
			}
			return null;
		}

		/// <summary>A deposit filed on Cash Movement (WELREVIA) waits on the deposit desk and on its small-amount desk; Approve there books it once, records one remark of the approval and the desk lists it no more.</summary>
		[Theory]
		[InlineData("MTS.CashMoveDepositApprovalWELREVIA", "2468")]
		[InlineData("MTS.CashMoveSmallAmtDepositApprovalWELREVIA", "1357")]
		public void welreviaDepositDeskListsAndApprovesTheDeposit(string a_desk, string a_amount)
		{
			DataTable l_moves = ServerData.getTable("cash_moves");
			DataRow l_cash = ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0002' and ccy = 'HKD'")[0];
			UIFunctionForm l_entry = FrameworkFaultsTests.open("MTS.CashMoveWELREVIA");
			try
			{
				NotFoundAndBssTests.type(l_entry.view, "txtCacc", "C0002");
				NotFoundAndBssTests.type(l_entry.view, "uiNumericTextBox1", a_amount);
				l_entry.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_entry.view, "tbSave"));
			}
			finally
			{
				l_entry.Dispose();
			}
			DataRow l_move = l_moves.Rows[l_moves.Rows.Count - 1];
			Assert.Equal(decimal.Parse(a_amount), l_move["amount"]);
			decimal l_before = (decimal)l_cash["cash_bal"];
			int l_messages = TestSession.messages.Count;
			UIFunctionForm l_desk = FrameworkFaultsTests.open(a_desk);
			try
			{
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(l_desk.view, "gridData");
				DataGridViewRow l_row = listed(l_grid, l_move["id"]);
				Assert.NotNull(l_row);
				l_grid.ClearSelection();
				l_row.Selected = true;
				((Button)FrameworkFaultsTests.field(l_desk.view, "btnApprove")).PerformClick();
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
				Assert.Equal("A", l_move["status"]);
				Assert.Equal(l_before + decimal.Parse(a_amount), l_cash["cash_bal"]);
				Assert.Single(ServerData.getTable("extended_infos").Select("fk_id = '" + l_move["id"] + "'"));
				Assert.Null(listed(l_grid, l_move["id"]));
			}
			finally
			{
				l_desk.Dispose();
			}
		}
	}
}
