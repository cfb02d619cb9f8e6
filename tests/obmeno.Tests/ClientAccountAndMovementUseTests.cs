using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client account, cash movement and stock movement screens driven as a user would, from the function list.</summary>
	public class ClientAccountAndMovementUseTests
	{
		private static T field<T>(object a_view, System.Type a_type, string a_name)
		{
			return (T)a_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		/// <summary>The limits tab shows the account's own limits; an edited limit is saved to that limit only.</summary>
		[Fact]
		public void clientAccountLimitsTabShowsTheAccountsLimitsAndSavesAnEditedOne()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBase");
			DataRow l_stored = ServerData.getTable("cacc_limit").Select("client_acc_id = 'C0001' and limit_code = 'CACC_CREDIT'")[0];
			try
			{
				UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewClientAccBase>(l_form.view);
				l_view.datasetControl.displayMessageAfterSave = false;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0001");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				UIGrid l_grid = field<UIGrid>(l_view, typeof(obmeno.ui.ViewClientAccBase), "gridLimit");
				Assert.Equal(1, l_grid.RecordCount);
				DataTable l_limits = (DataTable)l_grid.DataSource;
				Assert.Equal(800000m, l_limits.Rows[0]["approve_limit"]);
				Assert.Equal(2, field<UIGrid>(l_view, typeof(obmeno.ui.ViewClientAccBase), "gridRemark").RecordCount);

				l_limits.Rows[0]["approve_limit"] = 900000m;
				Assert.True(l_view.datasetControl.saveDataSet());
				Assert.Equal(900000m, l_stored["approve_limit"]);
				Assert.Equal(2500000m, ServerData.getTable("cacc_limit").Select("client_acc_id = 'C0002'")[0]["approve_limit"]);
				Assert.Equal(2, ServerData.getTable("cacc_remark").Select("client_acc_id = 'C0001'").Length);
			}
			finally
			{
				l_stored["approve_limit"] = 800000m;
				l_form.Dispose();
			}
		}

		/// <summary>
		/// Internet password generation sends a new PIN to the e-mail ticked in its dialog; with neither e-mail nor SMS
		/// ticked it refuses.
		/// </summary>
		[Fact]
		public void clientAccountInternetPasswordIsSentToTheEmailTickedAndRefusedWithoutAWayToSendIt()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBase");
			bool l_tickEmail = false;
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				foreach (Form l_dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToArray())
				{
					obmeno.ui.ViewClientAccInternetPwdGen l_gen = find(l_dialog);
					if (l_gen != null)
					{
						l_gen.isSentEmail = l_tickEmail;
						l_dialog.DialogResult = DialogResult.OK;
					}
				}
			};
			DataTable l_notices = ServerData.getTable("notification_log");
			try
			{
				l_form.Show();
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0001");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				System.Reflection.MethodInfo l_click = typeof(obmeno.ui.ViewClientAccBase).GetMethod("btnPwdInternet_Click", BindingFlags.Instance | BindingFlags.NonPublic);
				l_user.Start();
				TargetInvocationException l_refused = Assert.Throws<TargetInvocationException>(() => l_click.Invoke(l_view, new object[] { null, EventArgs.Empty }));
				Assert.Equal("Choose how the password is sent: e-mail or SMS.", l_refused.InnerException.Message);

				l_tickEmail = true;
				int l_before = l_notices.Rows.Count;
				l_click.Invoke(l_view, new object[] { null, EventArgs.Empty });
				DataRow l_sent = l_notices.Rows[l_notices.Rows.Count - 1];
				Assert.Equal(l_before + 1, l_notices.Rows.Count);
				Assert.Equal("chan@example.com", l_sent["destination"]);
				Assert.Matches("INTERNET PIN: [0-9]{6,}$", (string)l_sent["content"]);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>A remark picked from the remark codes joins the account's remarks and is saved with the account.</summary>
		[Fact]
		public void clientAccountRemarkPickedFromItsCodesIsSavedWithTheAccount()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBase");
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				foreach (lib.ui.appform.UIViewLookup l_lookup in Application.OpenForms.OfType<lib.ui.appform.UIViewLookup>().ToArray())
				{
					DataTable l_codes = (DataTable)l_lookup.gridLookup.DataSource;
					l_lookup.gridLookup.Row = l_codes.Rows.IndexOf(l_codes.Select("remark_code = 'ADDRESS'")[0]);
					l_lookup.DialogResult = DialogResult.OK;
				}
			};
			DataTable l_remarks = ServerData.getTable("cacc_remark");
			try
			{
				l_form.Show();
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0001");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				l_user.Start();
				typeof(obmeno.ui.ViewClientAccBase).GetMethod("btnAddRemark_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_view, new object[] { null, EventArgs.Empty });
				DataTable l_shown = (DataTable)field<UIGrid>(l_view, typeof(obmeno.ui.ViewClientAccBase), "gridRemark").DataSource;
				DataRow l_added = l_shown.Select("remark_code = 'ADDRESS'")[0];
				Assert.Equal(3, l_shown.Rows.Count);
				l_added["remark"] = "1 Queen's Road Central";
				Assert.True(l_view.datasetControl.saveDataSet());
				Assert.Equal("1 Queen's Road Central", l_remarks.Select("client_acc_id = 'C0001' and remark_code = 'ADDRESS'")[0]["remark"]);
				Assert.Equal(3, l_remarks.Select("client_acc_id = 'C0001'").Length);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
				foreach (DataRow l_row in l_remarks.Select("remark_code = 'ADDRESS'"))
				{
					l_remarks.Rows.Remove(l_row);
				}
			}
		}

		/// <summary>The WELREVIA cash desk books a deposit with the reason typed as its remark.</summary>
		[Fact]
		public void welreviaCashDepositIsBookedWithTheReasonTyped()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CashMoveWELREVIA");
			DataTable l_moves = ServerData.getTable("cash_moves");
			int l_before = l_moves.Rows.Count;
			try
			{
				l_form.Show();
				obmeno.ui.client.ViewCashMoveWELREVIA l_view = Assert.IsType<obmeno.ui.client.ViewCashMoveWELREVIA>(l_form.view);
				l_view.datasetControl.displayMessageAfterSave = false;
				field<obmeno.control.TextBoxClient>(l_view, typeof(obmeno.ui.ViewCashMove), "txtCacc").setClientAccCode("C0001");
				DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
				l_move["tran_type"] = "Deposit";
				l_move["ccy"] = "HKD";
				l_move["amount"] = 3000m;
				field<System.Windows.Forms.TextBox>(l_view, typeof(obmeno.ui.client.ViewCashMoveWELREVIA), "txtDepositRemark").Text = "salary";
				Assert.True(l_view.datasetControl.saveDataSet());
				DataRow l_booked = l_moves.Rows[l_before];
				Assert.Equal("C0001", l_booked["client_acc_id"]);
				Assert.Equal(3000m, l_booked["amount"]);
				Assert.Equal("salary", l_booked["remark"]);
			}
			finally
			{
				l_form.Dispose();
				while (l_moves.Rows.Count > l_before)
				{
					l_moves.Rows.RemoveAt(l_before);
				}
			}
		}

		/// <summary>The BCAN screen saves an edited identity document number of the BCAN opened.</summary>
		[Fact]
		public void bcanScreenSavesTheEditedIdNumber()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBCAN");
			DataRow l_stored = ServerData.getTable("bcan").Select("bcan_code = 'BC00000101'")[0];
			try
			{
				l_form.Show();
				UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewClientAccBCAN>(l_form.view);
				l_view.datasetControl.displayMessageAfterSave = false;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("bcan_code", "BC00000101");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				DataRow l_bcan = l_view.datasetControl.dataSet.Tables["bcan"].Rows[0];
				Assert.Equal("A1234567", l_bcan["id_no"]);
				l_bcan["id_no"] = "A7654321";
				Assert.True(l_view.datasetControl.saveDataSet());
				Assert.Equal("A7654321", l_stored["id_no"]);
				Assert.Equal("Chan Tai Man", l_stored["name"]);
			}
			finally
			{
				l_stored["id_no"] = "A1234567";
				l_form.Dispose();
			}
		}

		/// <summary>A product group picked from the exchange's groups joins the account's covered groups and is saved with its quantity.</summary>
		[Fact]
		public void clientAccountCoveredProductGroupPickedIsSavedWithItsQuantity()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBase");
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				foreach (lib.ui.appform.UIViewLookup l_lookup in Application.OpenForms.OfType<lib.ui.appform.UIViewLookup>().ToArray())
				{
					DataTable l_groups = (DataTable)l_lookup.gridLookup.DataSource;
					l_lookup.gridLookup.Row = l_groups.Rows.IndexOf(l_groups.Select("product_group = 'TECH'")[0]);
					l_lookup.DialogResult = DialogResult.OK;
				}
			};
			DataTable l_covered = ServerData.getTable("cacc_covered");
			try
			{
				l_form.Show();
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0001");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				Assert.Equal(1, field<UIGrid>(l_view, typeof(obmeno.ui.ViewClientAccBase), "gridProductGrp").RecordCount);
				l_user.Start();
				typeof(obmeno.ui.ViewClientAccBase).GetMethod("btnAddProductGrp_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_view, new object[] { null, EventArgs.Empty });
				DataRow l_added = l_view.datasetControl.dataSet.Tables["cacc_covered"].Select("product_group = 'TECH'")[0];
				Assert.Equal("HKEX", l_added["exchange_code"]);
				l_added["qty"] = 5000m;
				Assert.True(l_view.datasetControl.saveDataSet());
				Assert.Equal(5000m, l_covered.Select("client_acc_id = 'C0001' and product_group = 'TECH'")[0]["qty"]);
				Assert.Equal(2000m, l_covered.Select("client_acc_id = 'C0001' and product_group = 'BLUECHIP'")[0]["qty"]);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
				foreach (DataRow l_row in l_covered.Select("product_group = 'TECH'"))
				{
					l_covered.Rows.Remove(l_row);
				}
			}
		}

		/// <summary>
		/// An account code typed in the key field opens that account; one the stand-in does not have is told and the
		/// screen keeps the account it shows; the WELREVIA screen refuses a client id that already has an account.
		/// </summary>
		[Fact]
		public void clientAccountKeySearchOpensTheCodeTypedAndTellsAnUnknownOne()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBase");
			UIFunctionForm l_welrevia = TestSession.mainForm().getFunctionForm("MTS.ClientAccWELREVIA");
			try
			{
				l_form.Show();
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				UITextBox l_key = field<UITextBox>(l_view, typeof(obmeno.ui.ViewClientAccBase), "txtKey");
				l_key.Text = "C0002";
				l_key.DataBindings["Text"].WriteValue();
				Assert.True(l_view.datasetControl.searchByKeyFields());
				Assert.Equal("Wong Siu Ming", l_view.datasetControl.dataSet.Tables["client_acc"].Rows[0]["name"]);

				int l_shown = TestSession.messages.Count;
				l_key.Text = "C9999";
				l_key.DataBindings["Text"].WriteValue();
				Assert.False(l_view.datasetControl.searchByKeyFields());
				Assert.Contains(TestSession.messages.Skip(l_shown), m => m.Contains("No entry is found for the key given."));
				Assert.Equal("C0002", l_view.datasetControl.dataSet.Tables["client_acc"].Rows[0]["client_acc_id"]);

				l_welrevia.Show();
				UIControlFormView l_site = (UIControlFormView)l_welrevia.view;
				UITextBox l_siteKey = (UITextBox)((lib.ui.collection.ControlComponent)l_site.datasetControl.keyFieldControls[0]).control;
				l_siteKey.Text = "W0101";
				l_siteKey.DataBindings["Text"].WriteValue();
				Assert.Equal("The Client Already Has Account : C0001", Assert.Throws<Exception>(() => l_site.datasetControl.searchByKeyFields()).Message);
			}
			finally
			{
				l_form.Dispose();
				l_welrevia.Dispose();
			}
		}

		/// <summary>
		/// The stock withdrawal screen fetches the client's products to withdraw and gives a row the branches to deliver
		/// at when it is clicked.
		/// </summary>
		[Fact]
		public void productWithdrawFetchesTheClientsProductsAndTheirBranches()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductWithdraw");
			try
			{
				l_form.Show();
				System.Type l_type = typeof(obmeno.ui.view.ViewProductWithdraw);
				field<TextBox>(l_form.view, l_type, "txtCaccID").Text = "10001";
				field<Button>(l_form.view, l_type, "uiButton2").PerformClick();
				DataTable l_products = (DataTable)field<obmeno.ui.view.ViewProductWithdrawDetail>(l_form.view, l_type, "viewProductWithdrawDetail1").DataSource;
				Assert.Equal(new object[] { 5, 700 }, l_products.Rows.Cast<DataRow>().Select(r => r["cpm_prod_id"]).ToArray());

				l_type.GetMethod("viewProductWithdrawDetail1_GridRowClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_form.view, new object[] { null, null });
				DataTable l_branches = Assert.IsType<DataTable>(l_products.Rows[0]["枱頭落貨"]);
				Assert.Equal(new object[] { "HQ", "KLN" }, l_branches.Rows.Cast<DataRow>().Select(r => r["branch_code"]).ToArray());
			}
			finally
			{
				l_form.Dispose();
			}
		}

		private static obmeno.ui.ViewClientAccInternetPwdGen find(Control a_parent)
		{
			foreach (Control l_child in a_parent.Controls)
			{
				obmeno.ui.ViewClientAccInternetPwdGen l_found = l_child as obmeno.ui.ViewClientAccInternetPwdGen ?? find(l_child);
				if (l_found != null)
				{
					return l_found;
				}
			}
			return null;
		}
	}
}
