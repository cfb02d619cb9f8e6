using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The cash approval desks, the fund and bond order screens and the BSS gateway drop-down at work on the stand-in's data.</summary>
	public class CashFundHollowTests
	{
		private static T field<T>(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>The row of the desk's grid whose column a_column holds a_value, or -1.</summary>
		private static int rowOf(DataGridView a_grid, string a_column, object a_value)
		{
			foreach (DataGridViewRow l_row in a_grid.Rows)
			{
				DataRowView l_data = l_row.DataBoundItem as DataRowView;
				if (l_data != null && object.Equals(l_data[a_column], a_value))
				{
					return l_row.Index;
				}
			}
			return -1;
		}

		/// <summary>A deposit filed on Cash Movement waits on the deposit approval desk; approved there, it is booked and leaves the desk.</summary>
		[Fact]
		public void depositFiledOnCashMovementIsApprovedOnTheDesk()
		{
			DataTable l_moves = ServerData.getTable("cash_moves");
			UIFunctionForm l_entry = open("MTS.CashMove");
			string l_id;
			try
			{
				lib.ui.appform.UIControlFormView l_view = (lib.ui.appform.UIControlFormView)l_entry.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				field<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0002");
				DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
				l_move["tran_type"] = "Deposit";
				l_move["ccy"] = "HKD";
				l_move["amount"] = 4321m;
				int l_before = l_moves.Rows.Count;
				Assert.True(l_view.datasetControl.saveDataSet());
				l_id = (string)l_moves.Rows[l_before]["id"];
			}
			finally
			{
				l_entry.Dispose();
			}

			UIFunctionForm l_desk = open("MTS.CashMoveDepositApproval");
			try
			{
				DataGridView l_grid = field<DataGridView>(l_desk.view, "gridData");
				int l_index = rowOf(l_grid, "id", l_id);
				Assert.True(l_index >= 0);
				l_grid.ClearSelection();
				l_grid.Rows[l_index].Selected = true;
				field<Button>(l_desk.view, "btnApprove").PerformClick();
				Assert.Equal("A", l_moves.Select("id = '" + l_id + "'")[0]["status"]);
				Assert.Equal(-1, rowOf(l_grid, "id", l_id));
			}
			finally
			{
				l_desk.Dispose();
			}
		}
	}
}
