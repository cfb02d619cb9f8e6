using System.Collections;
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

		[Fact]
		public void checkerApprovesTheSelectedRequestAndStampsIt()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CheckerApproval");
			UIViewCheckerApproval l_view = (UIViewCheckerApproval)l_form.view;
			System.Func<string, object> l_field = n => typeof(UIViewCheckerApproval).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_view);
			l_form.Show();
			try
			{
				l_view.refreshData();
				UIGrid l_grid = (UIGrid)l_field("gridData");
				l_grid.Row = 1;
				((Button)l_field("btnApprove")).PerformClick();

				DataRow l_request = ServerData.getTable("checker_approvals").Select("APPLY_NO = 'AP000002'")[0];
				Assert.Equal("A", l_request["status"]);
				Assert.Equal("demo", l_request["CHECKER"]);
				Assert.Equal(1, ((DataTable)l_field("tableData")).Rows.Count);
			}
			finally
			{
				l_form.Close();
			}
		}
	
		[Fact]
		public void clientAccountOpensWithItsCallsAndSavesAnEditedEmail()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBase");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewClientAccBase>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("client_acc_id", "C0001");
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));

			DataTable l_cacc = l_view.datasetControl.dataSet.Tables["client_acc"];
			Assert.Equal("Chan Tai Man", l_cacc.Rows[0]["name"]);
			Assert.Equal(2, l_view.datasetControl.dataSet.Tables["cacc_calls_history"].Rows.Count);

			l_cacc.Rows[0]["email"] = "tai.man@example.com";
			Assert.True(l_view.datasetControl.saveDataSet());
			Assert.Equal("tai.man@example.com", ServerData.getTable("client_acc").Select("client_acc_id = 'C0001'")[0]["email"]);
			Assert.Equal(1, ServerData.getTable("cacc_login").Select("client_acc_id = 'C0001' and policy_code = 'INTERNET'").Length);
			// the other screens' tests read the account as the data files give it
			ServerData.getTable("client_acc").Select("client_acc_id = 'C0001'")[0]["email"] = "chan@example.com";
			l_form.Dispose();
		}
	
		private static T own<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		[Fact]
		public void clientAccountScreenShowsTheAccountAskedFor()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAcc");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewClientAcc>(l_form.view);
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("client_acc_id", "C0002");
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
			DataRow l_cacc = l_view.datasetControl.dataSet.Tables["client_acc"].Rows[0];
			Assert.Equal("Wong Siu Ming", l_cacc["name"]);
			Assert.Equal("MARGIN", l_cacc["acc_type"]);
			l_form.Dispose();
		}

		[Fact]
		public void cashMovementRefusesANilAmountAndBooksADeposit()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CashMove");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewCashMove>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			own<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0002");
			DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
			l_move["tran_type"] = "Deposit";
			l_move["ccy"] = "HKD";
			l_move["amount"] = 0m;
			int l_before = ServerData.getTable("cash_moves").Rows.Count;
			Assert.Equal("Amount is required", Assert.Throws<lib.exception.AppException>(delegate { l_view.datasetControl.saveDataSet(); }).Message);
			Assert.Equal(l_before, ServerData.getTable("cash_moves").Rows.Count);

			l_move["amount"] = 25000m;
			Assert.True(l_view.datasetControl.saveDataSet());
			DataRow l_booked = ServerData.getTable("cash_moves").Rows[l_before];
			Assert.Equal("C0002", l_booked["client_acc_id"]);
			Assert.Equal(25000m, l_booked["amount"]);
			l_form.Dispose();
		}

		[Fact]
		public void stockMovementWithdrawalIsBookedAsANegativeQuantity()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductMove");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewProductMove>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			own<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0001");
			obmeno.control.TextBoxProduct l_product = own<obmeno.control.TextBoxProduct>(l_view, "txtProduct");
			l_product.exchangeCode = "HKEX";
			l_product.setProductCode("00005");
			DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
			l_move["tran_type"] = "Withdraw";
			l_move["qty"] = 100m;
			l_move["price"] = 60m;
			int l_before = ServerData.getTable("product_moves").Rows.Count;
			Assert.True(l_view.datasetControl.saveDataSet());
			DataRow l_booked = ServerData.getTable("product_moves").Rows[l_before];
			Assert.Equal("HKEX:00005", l_booked["product_id"]);
			Assert.Equal(-100m, l_booked["qty"]);
			l_form.Dispose();
		}
	
		[Fact]
		public void fixClientAccountMapsASessionToTheAccountTyped()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.FIXClientAcc");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewFIXClientAcc>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("comp_id", "BRKA");
			l_key.addParameter("sub_id", "DESK1");
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
			obmeno.control.TextBoxClient l_cacc = own<obmeno.control.TextBoxClient>(l_view, "txtCacc");
			Assert.Equal("C0001", l_cacc.Text);

			l_cacc.setClientAccCode("C0002");
			Assert.True(l_view.datasetControl.saveDataSet());
			Assert.Equal("C0002", ServerData.getTable("fix_client_acc").Select("comp_id = 'BRKA' and sub_id = 'DESK1'")[0]["client_acc_id"]);
			l_form.Dispose();
		}
	
		[Fact]
		public void siteStockMovementBooksADepositAsEntered()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductMoveWELREVIA");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.client.ViewProductMoveWELREVIA>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			FieldInfo l_cacc = typeof(obmeno.ui.ViewProductMove).GetField("txtCacc", BindingFlags.Instance | BindingFlags.NonPublic);
			((obmeno.control.TextBoxClient)l_cacc.GetValue(l_view)).setClientAccCode("C0002");
			obmeno.control.TextBoxProduct l_product = (obmeno.control.TextBoxProduct)typeof(obmeno.ui.ViewProductMove).GetField("txtProduct", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_view);
			l_product.exchangeCode = "HKEX";
			l_product.setProductCode("00941");
			DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
			l_move["tran_type"] = "Deposit";
			l_move["qty"] = 500m;
			int l_before = ServerData.getTable("product_moves").Rows.Count;
			Assert.True(l_view.datasetControl.saveDataSet());
			DataRow l_booked = ServerData.getTable("product_moves").Rows[l_before];
			Assert.Equal("C0002", l_booked["client_acc_id"]);
			Assert.Equal(500m, l_booked["qty"]);
			l_form.Dispose();
		}

		/// <summary>Opens a site's client account screen on an account and returns the account's row.</summary>
		private static DataRow openSiteAccount(string a_code, string a_cacc)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_code);
			UIControlFormView l_view = Assert.IsAssignableFrom<obmeno.ui.ViewClientAccBase>(l_form.view);
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("client_acc_id", a_cacc);
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
			DataRow l_row = l_view.datasetControl.dataSet.Tables["client_acc"].Rows[0];
			l_form.Dispose();
			return l_row;
		}

		[Fact]
		public void talledexClientAccountShowsTheAccountAskedFor()
		{
			Assert.Equal("Wong Siu Ming", openSiteAccount("MTS.ClientAccTALLEDEX", "C0002")["name"]);
		}

		[Fact]
		public void eightSecClientAccountShowsTheAccountAskedFor()
		{
			Assert.Equal("Chan Tai Man", openSiteAccount("MTS.ClientAcc8SEC", "C0001")["name"]);
		}

		[Fact]
		public void evreroClientAccountShowsTheAccountAskedFor()
		{
			Assert.Equal("Wong Siu Ming", openSiteAccount("MTS.ClientAccEVRERO", "C0002")["name"]);
		}

		[Fact]
		public void welreviaClientAccountSavesItsSiteDetailsAfterTheAccount()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccWELREVIA");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.client.ViewClientAccWELREVIA>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("client_acc_id", "C0002");
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
			DataTable l_site = own<DataTable>(l_view, "tableWELREVIA");
			Assert.Equal("ISI0002", l_site.Rows[0]["isi_no"]);

			l_site.Rows[0]["isi_no"] = "ISI0042";
			Assert.True(l_view.datasetControl.saveDataSet());
			Assert.Equal("ISI0042", ServerData.getTable("welrevia_client_acc").Select("client_acc_id = 'C0002'")[0]["isi_no"]);
			l_form.Dispose();
		}

		[Fact]
		public void welreviaWAccountIsSavedOnTheZeroUSDRebatePlans()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccWELREVIA");
			UIControlFormView l_view = Assert.IsType<obmeno.ui.client.ViewClientAccWELREVIA>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("client_acc_id", "C0002");
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
			object[] l_before = ServerData.getTable("welrevia_client_acc").Select("client_acc_id = 'C0002'")[0].ItemArray;
			try
			{
				l_view.datasetControl.dataSet.Tables["client_acc"].Rows[0]["client_acc_code"] = "W0002";
				Assert.True(l_view.datasetControl.saveDataSet());
				DataRow l_site = ServerData.getTable("welrevia_client_acc").Select("client_acc_id = 'C0002'")[0];
				Assert.Equal("0 PLAN", l_site["hkd_e_rebate_plan"]);
				Assert.Equal("0 PLAN-USD", l_site["usd_e_rebate_plan"]);
				Assert.Equal("0 PLAN-USD", l_site["usd_ts_rebate_plan"]);
			}
			finally
			{
				// the other screens' tests read the account as the data files give it
				ServerData.getTable("client_acc").Select("client_acc_id = 'C0002'")[0]["client_acc_code"] = "C0002";
				ServerData.getTable("welrevia_client_acc").Select("client_acc_id = 'C0002'")[0].ItemArray = l_before;
				l_form.Dispose();
			}
		}
	}
}
