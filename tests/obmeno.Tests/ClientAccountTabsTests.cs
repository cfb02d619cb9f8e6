using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.appform;
using lib.ui.control;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client account tabs and screens: authorized persons, exchange products ...</summary>
	public class ClientAccountTabsTests
	{
		private static T own<T>(object a_view, string a_name)
		{
			for (System.Type l_type = a_view.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_view);
				}
			}
			return (T)a_view.GetType().GetProperty(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		private static DataTable read(string a_query, string a_account)
		{
			ParameterRow l_key = new ParameterRow();
			if (a_account != null)
			{
				l_key.addParameter("client_acc_id", a_account);
			}
			return ClientInfo.CurrentDBEngine.retrieveTable(a_query, l_key);
		}

		[Fact]
		public void authorizedPersonTabShowsTheHolderAsAccountWhatEachMayAuthorizeAndItsInputBoxLocksTheIdOfAPersonOnFile()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewAuthPersonDetail l_tab = new obmeno.ui.view.ViewAuthPersonDetail();
			DataTable l_persons = read("AuthorizedPerson", null);
			l_tab.dataSource = l_persons;
			l_tab.Dock = DockStyle.Fill;
			l_host.Controls.Add(l_tab);
			l_host.Show();
			try
			{
				l_tab.ensureInitialized();
				UIGrid l_grid = own<UIGrid>(l_tab, "gridData");
				l_grid.Refresh();
				Application.DoEvents();
				Assert.Equal("ACCOUNT", l_grid.GetRow(0).Cells["auth_id"].Text);
				Assert.Equal("AC", l_persons.Rows[0]["auth_id"]);
				Assert.Equal("All", l_grid.GetRow(0).Cells["authorize_ind"].Text);
				Assert.Equal("Some", l_grid.GetRow(1).Cells["authorize_ind"].Text);

				obmeno.ui.view.ViewAuthPersonDetailInput l_input = new obmeno.ui.view.ViewAuthPersonDetailInput();
				l_input.setDataRow(l_persons, l_persons.Rows[1]);
				l_input.ensureInitialized();
				Assert.Equal("AP01", own<UIReferenceTextBox>(l_input, "txtAuthID").Text);
				Assert.False(own<UIReferenceTextBox>(l_input, "txtAuthID").Enabled);
				Assert.False(own<CheckBox>(l_input, "cbxDecimal").Enabled);
				Assert.Equal("MsMaryChan", l_persons.Rows[1]["txt_comb"]);
				l_input.Dispose();
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void accountsAuthorizedPersonsTabLocksReadOnlyRowsAndItsInputBoxKeepsTheIdOfAPersonOnFile()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewClientAccAuthPersonDetail l_tab = new obmeno.ui.view.ViewClientAccAuthPersonDetail();
			DataTable l_persons = read("ClientAccAuthorizedPerson", "C0001");
			l_tab.dataSource = l_persons;
			l_tab.Dock = DockStyle.Fill;
			l_host.Controls.Add(l_tab);
			l_host.Show();
			try
			{
				l_tab.ensureInitialized();
				UIGrid l_grid = own<UIGrid>(l_tab, "gridData");
				Assert.Equal(2, l_grid.RowCount);
				Assert.Equal(Janus.Windows.GridEX.EditType.NoEdit, l_grid.GetRow(1).EditType);
				Assert.NotEqual(Janus.Windows.GridEX.EditType.NoEdit, l_grid.GetRow(0).EditType);

				obmeno.ui.view.ViewClientAccAuthPersonDetailInput l_input = new obmeno.ui.view.ViewClientAccAuthPersonDetailInput();
				l_input.setDataRow(l_persons, l_persons.Rows[0]);
				l_input.ensureInitialized();
				UIReferenceTextBox l_id = own<UIReferenceTextBox>(l_input, "txtAuthID");
				Assert.Equal("AP01", l_id.Text);
				Assert.True(l_id.ReadOnly);
				Assert.True(l_id.requestValidate());
				Assert.Equal("AP01", l_id.lookupValue);
				Assert.False(own<Button>(l_input, "btnBrowse").Visible);
				l_input.Dispose();
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void exchangeProductTabsInputBoxOffersTheProductsOfTheExchangeAndTradeCentreChosen()
		{
			TestSession.mainForm();
			TestSession.answerMessageBoxes();
			Form l_host = new Form();
			obmeno.ui.view.ViewClientAccExchangeProductInfoDetail l_tab = new obmeno.ui.view.ViewClientAccExchangeProductInfoDetail();
			DataTable l_products = read("ClientAccExchangeProductInfo", "C0001");
			l_tab.dataSource = l_products;
			l_host.Controls.Add(l_tab);
			l_host.Show();
			try
			{
				obmeno.ui.view.ViewClientAccExchangeProductInfoDetailInput l_input = new obmeno.ui.view.ViewClientAccExchangeProductInfoDetailInput();
				l_input.setDataRow(l_products, l_products.Rows[0]);
				l_input.ensureInitialized();
				UIReferenceTextBox l_product = own<UIReferenceTextBox>(l_input, "txtExchangeProductCode");
				Assert.False(l_product.Enabled);

				own<UICombo>(l_input, "cmbTradeCenter").Text = "HK";
				own<UIReferenceTextBox>(l_input, "txtExchange").Text = "HKEX";
				Assert.Equal("", l_product.Text);
				l_product.Text = "00700";
				Assert.True(l_product.requestValidate());
				l_product.Text = "IBM";
				Assert.False(l_product.requestValidate());
				l_input.Dispose();
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void clientCRSTabShowsTheLatestUploadedCRSRecordsFirst()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewClientCRS l_tab = new obmeno.ui.view.ViewClientCRS();
			l_tab.Dock = DockStyle.Fill;
			l_host.Controls.Add(l_tab);
			l_host.Show();
			try
			{
				DataTable l_records = (DataTable)own<UIGrid>(l_tab, "gridData").DataSource;
				Assert.Equal(3, l_records.Rows.Count);
				Assert.Equal("C0003", l_records.Rows[0]["ClientNumber"]);
				Assert.Equal("C0001", l_records.Rows[2]["ClientNumber"]);
				Assert.Equal(9, own<lib.ui.Module>(l_tab, "ModuleUI").DataSetMaster.Tables.Count);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void crsControllingPersonsTabOffersTheClientNumbersOfTheCRSRecords()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewCRSCP l_tab = new obmeno.ui.view.ViewCRSCP();
			try
			{
				ComboBox l_clients = own<ComboBox>(l_tab, "cbClientNumber");
				Assert.Equal(3, l_clients.Items.Count);
				Assert.Equal("C0001", l_clients.GetItemText(l_clients.Items[0]));
				Assert.Equal(1, own<lib.ui.Module>(l_tab, "ModuleUI").DataSetMaster.Tables["CRSCP"].Rows.Count);
				Assert.Equal(0, own<lib.ui.Module>(l_tab, "ModuleUI").DataSetForDetails.Tables[0].Rows.Count);
			}
			finally
			{
				l_tab.Dispose();
			}
		}

		[Fact]
		public void accountMappingScreenOpensFromTheMenuUnderItsCaption()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccMappingMIDENO");
			try
			{
				Assert.IsType<obmeno.ui.client.mideno.ViewCaccMappingMIDENO>(l_form.view);
				Assert.Contains("Client Account Mapping", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void derivativeProductWarningShowsTheRiskDisclosurePageWithTheBoxToSkipIt()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewDerivativeProductWarning l_view = new obmeno.ui.view.ViewDerivativeProductWarning();
			l_host.Controls.Add(l_view);
			l_host.Show();
			try
			{
				Assert.Contains(own<WebBrowser>(l_view, "uiBrowser"), l_view.Controls.Cast<Control>());
				Assert.True(own<CheckBox>(l_view, "cbIgnore").Visible);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void signatureEnquiryShowsTheSignatoriesOnFileOfTheAccountAsked()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccSignatureEnqWELREVIA");
			Form l_window = null;
			try
			{
				l_form.Show();
				own<UITextBox>(l_form.view, "txtCacc").Text = "C0002";
				own<Button>(l_form.view, "btnFind").PerformClick();
				l_window = Application.OpenForms.Cast<Form>().Single(f => f.Name == "SignatureEnq");
				DataTable l_signatories = (DataTable)l_window.Controls.OfType<UIGrid>().Single().DataSource;
				Assert.Equal(new object[] { "Wong Siu Ming", "Wong Mei Ling" }, l_signatories.Rows.Cast<DataRow>().Select(r => r["signatory"]).ToArray());
			}
			finally
			{
				if (l_window != null)
				{
					l_window.Close();
				}
				l_form.Dispose();
			}
		}

		[Fact]
		public void bcanTabShowsTheAccountsBCANsWithTheClientTypeInWords()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewClientAccBCANInfo l_tab = new obmeno.ui.view.ViewClientAccBCANInfo();
			l_tab.Dock = DockStyle.Fill;
			l_host.Controls.Add(l_tab);
			l_host.Show();
			try
			{
				l_tab.ensureInitialized();
				l_tab.retrieveData("C0001");
				UIGrid l_grid = own<UIGrid>(l_tab, "gridData");
				l_grid.Refresh();
				Application.DoEvents();
				DataTable l_bcans = (DataTable)l_grid.DataSource;
				Assert.Equal(new object[] { "BC00000101", "BC00000102" }, l_bcans.Rows.Cast<DataRow>().Select(r => r["bcan_code"]).ToArray());
				Assert.Equal("\u4e2a\u4eba", l_bcans.Rows[0]["client_type"]);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void promotionPanelListsThePromotionsOfTheAccountAsked()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewClientPromotion l_view = new obmeno.ui.view.ViewClientPromotion();
			l_host.Controls.Add(l_view);
			l_host.Show();
			try
			{
				l_view.ensureInitialized();
				l_view.retrieveData(new System.DateTime(2026, 12, 1), "C0001");
				UIGridLib l_grid = own<UIGridLib>(l_view, "gridData");
				Assert.Equal(2, l_grid.GetTotalRows());
				Assert.Equal("MARGIN_RATE", ((DataTable)l_grid.Source).Rows[1]["promotion_type"]);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void smpIdTabsInputBoxShowsTheAccountAndItsSmpIdAndKeepsTheAccountOfARowOnFile()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewCaccSmpIdDetail l_tab = new obmeno.ui.view.ViewCaccSmpIdDetail();
			DataTable l_ids = read("CaccSmpId", null);
			l_tab.dataSource = l_ids;
			obmeno.ui.view.ViewCaccSmpIdDetailInput l_input = (obmeno.ui.view.ViewCaccSmpIdDetailInput)typeof(obmeno.ui.view.ViewCaccSmpIdDetail).GetMethod("createInputView", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_tab, null);
			try
			{
				l_input.setDataRow(l_ids, l_ids.Rows[1]);
				Assert.Equal("C0002", own<UITextBox>(l_input, "txtCaccId").Text);
				Assert.Equal("SMP-HK-000102", own<UITextBox>(l_input, "txtSmpId").Text);
				Assert.True(own<UITextBox>(l_input, "txtCaccId").ReadOnly);
			}
			finally
			{
				l_input.Dispose();
				l_tab.Dispose();
			}
		}

		[Fact]
		public void crsRegisterInputOffersTheEntityTypesAndShowsTheControllingPersonsOfAPassiveNFE()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewCRSRegisterInput l_input = new obmeno.ui.view.ViewCRSRegisterInput();
			l_host.Controls.Add(l_input);
			l_host.Show();
			try
			{
				MethodInfo l_click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
				ComboBox l_types = own<ComboBox>(l_input, "cbEntityType");
				Assert.Equal(4, l_types.Items.Count);
				l_types.SelectedValue = "PASSIVE_NFE";
				l_click.Invoke(l_types, new object[] { System.EventArgs.Empty });
				Assert.True(own<GroupBox>(l_input, "gbControllingPersonType").Visible);

				ComboBox l_reasons = own<ComboBox>(l_input, "cbNoTINReason");
				l_reasons.SelectedValue = "B";
				l_click.Invoke(l_reasons, new object[] { System.EventArgs.Empty });
				Assert.True(own<TextBox>(l_input, "txtReasonBExplanations").Visible);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void gatewayBalancePanelShowsTheAccountsCashByCurrency()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.ViewClientAccBalanceDALDALIN l_view = new obmeno.ui.ViewClientAccBalanceDALDALIN();
			l_host.Controls.Add(l_view);
			l_host.Show();
			try
			{
				l_view.retrieveBalance("C0002");
				DataTable l_balance = (DataTable)l_view.grid.DataSource;
				Assert.Equal(1, l_view.grid.RowCount);
				// other tests book cash to the account: the panel shows what the stand-in holds now
				Assert.Equal(obmeno.server.ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0002'")[0]["cash_bal"], l_balance.Rows[0]["cash_bal"]);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}

		[Fact]
		public void bcanScreenOpensABCANWithItsNorthboundTradingAndHkidrTabs()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBCAN");
			try
			{
				l_form.Show();
				obmeno.ui.ViewClientAccBCAN l_view = Assert.IsType<obmeno.ui.ViewClientAccBCAN>(l_form.view);
				ParameterRow l_key = new ParameterRow();
				l_key.addParameter("bcan_code", "BC00000101");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				Assert.Equal("Chan Tai Man", own<UITextBox>(l_view, "txtName").Text);
				TabControl l_tabs = l_view.detailTabFolder;
				Assert.Equal(4, l_tabs.TabPages.Count);
				obmeno.ui.ViewClientAccBCANDetailNBTrading l_northbound = l_tabs.TabPages[2].Controls.OfType<obmeno.ui.ViewClientAccBCANDetailNBTrading>().Single();
				DataView l_markets = (DataView)own<UIGrid>(l_northbound, "gridData").DataSource;
				Assert.Equal(new object[] { "SSE", "SZSE" }, l_markets.Cast<DataRowView>().Select(r => r["market"]).ToArray());
				obmeno.ui.ViewClientAccBCANDetailHKIDR l_hkidr = l_tabs.TabPages[3].Controls.OfType<obmeno.ui.ViewClientAccBCANDetailHKIDR>().Single();
				Assert.Equal(1, ((DataView)own<UIGrid>(l_hkidr, "gridData").DataSource).Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void whangBcanScreenProposesItsBrokerForANewBCAN()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBCANWHANG");
			try
			{
				l_form.Show();
				Assert.Equal("109", own<UITextBox>(l_form.view, "txtBroker").Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void batchSwTokenActivationStampsEveryAccountOfTheAEAsked()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BatchActivateSWToken");
			try
			{
				l_form.Show();
				TestSession.answerMessageBoxes();
				object l_view = l_form.view;
				own<UITextBox>(l_view, "txtFilterFrom").Text = "AE01";
				own<Button>(l_view, "btSearchFromAE").PerformClick();
				own<Button>(l_view, "btnRefresh").PerformClick();
				Assert.Equal(3, own<UIDboGrid>(l_view, "gridClientAcc").GetTotalRows());

				own<Button>(l_view, "btSelectAll").PerformClick();
				own<CheckBox>(l_view, "cbSWTokenActive").Checked = true;
				own<CheckBox>(l_view, "cbSWTokenAcct10Mask").Checked = true;
				own<Button>(l_view, "btBatchActive").PerformClick();
				DataRow[] l_accounts = read("MTS.BatchActivateSWToken", null).Select("original_ae = 'AE01'", "client_acc_id");
				Assert.Equal(new object[] { true, true, true }, l_accounts.Select(r => r["swtoken_activate"]).ToArray());
				Assert.Equal("2-10", l_accounts[0]["token_acct_mask"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void batchSwTokenActivationLeavesAnAccountNotTickedInactive()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BatchActivateSWToken");
			try
			{
				l_form.Show();
				TestSession.answerMessageBoxes();
				object l_view = l_form.view;
				own<UITextBox>(l_view, "txtFilterFrom").Text = "AE02";
				own<Button>(l_view, "btSearchFromAE").PerformClick();
				own<Button>(l_view, "btnRefresh").PerformClick();
				Assert.Equal(1, own<UIDboGrid>(l_view, "gridClientAcc").GetTotalRows());

				own<CheckBox>(l_view, "cbSWTokenActive").Checked = true;
				own<Button>(l_view, "btBatchActive").PerformClick();
				Assert.Equal(false, read("MTS.BatchActivateSWToken", null).Select("client_acc_id = 'C0003'")[0]["swtoken_activate"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
