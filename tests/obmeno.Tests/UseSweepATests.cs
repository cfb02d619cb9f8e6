using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens of the report, IPO, product, stock movement, user, system, code table, news, kiosk, operation and margin menus, driven as a user does.</summary>
	public class UseSweepATests
	{
		private static T field<T>(object a_object, Type a_type, string a_name)
		{
			return (T)a_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(a_object);
		}

		/// <summary>A stock deposit keyed on Stock Movement waits on Stock Movement Approval, whose Approve books it to the position.</summary>
		[Fact]
		public void stockMovementKeyedIsListedForApprovalAndApprovedToThePosition()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductMove");
			UIFunctionForm l_approval = null;
			try
			{
				l_form.Show();
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				field<obmeno.control.TextBoxClient>(l_view, typeof(obmeno.ui.ViewProductMove), "txtCacc").setClientAccCode("C0001");
				obmeno.control.TextBoxProduct l_product = field<obmeno.control.TextBoxProduct>(l_view, typeof(obmeno.ui.ViewProductMove), "txtProduct");
				l_product.exchangeCode = "HKEX";
				l_product.setProductCode("00700");
				DataRow l_row = l_view.datasetControl.DataTable.Rows[0];
				l_row["qty"] = 300m;
				l_row["price"] = 350m;
				l_row["remark"] = "sweep deposit";
				DataTable l_moves = ServerData.getTable("product_moves");
				int l_before = l_moves.Rows.Count;
				l_view.performTask(l_view.tbSave);
				Assert.Equal(l_before + 1, l_moves.Rows.Count);
				string l_id = (string)l_moves.Rows[l_before]["id"];

				l_approval = TestSession.mainForm().getFunctionForm("MTS.ProductMoveApproval");
				l_approval.Show();
				DataTable l_list = field<DataTable>(l_approval.view, typeof(obmeno.ui.ViewProductMoveApproval), "tableData");
				DataRow l_listed = l_list.Select("id = '" + l_id + "'")[0];
				Assert.Equal("Deposit", l_listed["tran_type"]);
				DataRow l_position = ServerData.getTable("positions").Select("client_acc_id = 'C0001' AND product_id = 'HKEX:00700'")[0];
				decimal l_qty = (decimal)l_position["qty"];
				field<UIGrid>(l_approval.view, typeof(obmeno.ui.ViewProductMoveApproval), "gridData").Row = l_list.Rows.IndexOf(l_listed);
				field<Button>(l_approval.view, typeof(obmeno.ui.ViewProductMoveApproval), "btnApprove").PerformClick();
				Assert.Equal("A", l_moves.Rows[l_before]["status"]);
				Assert.Equal(l_qty + 300m, (decimal)l_position["qty"]);
				Assert.Empty(l_list.Select("id = '" + l_id + "'"));
			}
			finally
			{
				l_form.Dispose();
				if (l_approval != null)
				{
					l_approval.Dispose();
				}
			}
		}

		/// <summary>Margin Call Journal lists the account under call with its AE, its cash and the loan value of its positions as collateral.</summary>
		[Fact]
		public void marginCallJournalShowsTheCashAndCollateralOfTheAccountUnderCall()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarginCallJournal");
			try
			{
				l_form.Show();
				Application.DoEvents();
				DataTable l_calls = (DataTable)((UIGrid)l_form.view.Controls.Find("gridCacc", true)[0]).DataSource;
				DataRow l_call = l_calls.Select("client_acc_id = 'C0004'")[0];
				DataRow l_cacc = ServerData.getTable("client_accs").Select("client_acc_id = 'C0004'")[0];
				Assert.Equal(ServerData.getTable("ae").Select("ae_code = '" + l_cacc["ae_code"] + "'")[0]["name"], l_call["ae_name"]);
				Assert.Equal(-150000m, (decimal)l_call["cash"]);
				decimal l_nominal = (decimal)ServerData.getTable("product").Select("product_id = 'HKEX:00005'")[0]["nominal"];
				Assert.Equal(Math.Round(10000m * l_nominal * 70m / 100, 2), (decimal)l_call["collateral_amt"]);
				Assert.Equal(0m, (decimal)l_call["margin_call_amt"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>A product saved on Products keeps its bid, ask and nominal price: after the save the screen sends the price feed its previous close alone.</summary>
		[Fact]
		public void productSavedKeepsItsLivePrices()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.Product");
			try
			{
				l_form.Show();
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				l_view.datasetControl.EditMasterRow["exchange_code"] = "HKEX";
				l_view.datasetControl.EditMasterRow["product_code"] = "00941";
				l_view.performTask(l_view.tbOpen);
				DataRow l_product = ServerData.getTable("product").Select("product_id = 'HKEX:00941'")[0];
				object[] l_prices = { l_product["bid"], l_product["ask"], l_product["nominal"] };
				l_view.datasetControl.EditMasterRow["spread"] = 0.1m;
				l_view.performTask(l_view.tbSave);
				Assert.Equal(0.1m, l_product["spread"]);
				Assert.Equal(l_prices, new object[] { l_product["bid"], l_product["ask"], l_product["nominal"] });
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
