using System;
using System.Data;
using lib.exception;
using lib.ui.appform;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The maintenance screens (currencies, code tables, AEs and AE groups) opened from the function list on the logged-on session.</summary>
	public class MaintenanceTests
	{
		private static T openView<T>(string a_functionCode) where T : UIControlFormView
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			T l_view = Assert.IsType<T>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			return l_view;
		}

		private static DataRow findRow(DataTable a_table, string a_column, string a_value)
		{
			foreach (DataRow l_row in a_table.Rows)
			{
				if (l_row.RowState != DataRowState.Deleted && Convert.ToString(l_row[a_column]) == a_value)
				{
					return l_row;
				}
			}
			return null;
		}

		[Fact]
		public void ccyRateEditedIsSavedAndShownOnReopen()
		{
			ViewCcy l_view = openView<ViewCcy>("MTS.Ccy");
			DataRow l_usd = findRow(l_view.datasetControl.DataTable, "ccy", "USD");
			Assert.NotNull(l_usd);
			l_usd["rate"] = 7.85m;
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewCcy l_again = openView<ViewCcy>("MTS.Ccy");
			Assert.Equal(7.85m, Convert.ToDecimal(findRow(l_again.datasetControl.DataTable, "ccy", "USD")["rate"]));
			Assert.Equal(3, l_again.datasetControl.DataTable.Rows.Count);
		}

		[Fact]
		public void codeTableShowsTheChosenTypeAndKeepsANewCode()
		{
			ViewCodeTables l_view = openView<ViewCodeTables>("MTS.CodeTables");
			l_view.comboTableType.SelectedItem = "ORDER_TYPE";
			DataTable l_codes = l_view.datasetControl.DataTable;
			Assert.Equal(2, l_codes.Rows.Count);
			DataRow l_row = l_codes.NewRow();
			l_row["code"] = "S";
			l_row["description"] = "Stop limit";
			l_codes.Rows.Add(l_row);
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewCodeTables l_again = openView<ViewCodeTables>("MTS.CodeTables");
			l_again.comboTableType.SelectedItem = "ORDER_TYPE";
			DataRow l_saved = findRow(l_again.datasetControl.DataTable, "code", "S");
			Assert.NotNull(l_saved);
			Assert.Equal("ORDER_TYPE", l_saved["table_code"]);
			Assert.Null(findRow(l_again.datasetControl.DataTable, "code", "N"));
		}

		[Fact]
		public void aeOpenedByItsCodeIsRenamedAndSaved()
		{
			ViewAE l_view = openView<ViewAE>("MTS.AE");
			DataRow l_key = l_view.datasetControl.EditMasterRow;
			l_key["ae_code"] = "AE02";
			Assert.True(l_view.datasetControl.searchByKeyFields());
			DataRow l_ae = l_view.datasetControl.EditMasterRow;
			Assert.Equal("Bob Lee", l_ae["name"]);
			l_ae["name"] = "Bob Lee Senior";
			l_view.datasetControl.clearAfterSave = false;
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewAE l_again = openView<ViewAE>("MTS.AE");
			l_again.datasetControl.EditMasterRow["ae_code"] = "AE02";
			l_again.datasetControl.searchByKeyFields();
			Assert.Equal("Bob Lee Senior", l_again.datasetControl.EditMasterRow["name"]);
		}

		[Fact]
		public void aeGroupOpensWithItsAEs()
		{
			ViewAEGroup l_view = openView<ViewAEGroup>("MTS.AEGroup");
			l_view.datasetControl.EditMasterRow["ae_group_code"] = "RETAIL";
			Assert.True(l_view.datasetControl.searchByKeyFields());
			Assert.Equal("Retail AEs", l_view.datasetControl.EditMasterRow["name"]);
			DataTable l_aes = l_view.datasetControl.DataSet.Tables["ae"];
			Assert.NotNull(findRow(l_aes, "ae_code", "AE01"));
			Assert.Null(findRow(l_aes, "ae_code", "AE03"));
		}

		[Fact]
		public void userOpensWithItsAEsAndKeepsAnAddedAE()
		{
			ViewUser l_view = openView<ViewUser>("MTS.User");
			l_view.datasetControl.EditMasterRow["user_code"] = "demo";
			Assert.True(l_view.datasetControl.searchByKeyFields());
			DataSet l_data = l_view.datasetControl.DataSet;
			Assert.NotNull(findRow(l_data.Tables["user_ae"], "ae_code", "AE01"));
			Assert.Equal("ORDER_VALUE", l_data.Tables["user_limit"].Rows[0]["limit_code"]);
			Assert.Equal("HKEX", l_data.Tables["user_mts_info"].Rows[0]["default_exchange_code"]);
			DataRow l_ae = l_data.Tables["user_ae"].NewRow();
			l_ae["ae_code"] = "AE02";
			l_ae["name"] = "Bob Lee";
			l_data.Tables["user_ae"].Rows.Add(l_ae);
			l_view.datasetControl.clearAfterSave = false;
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewUser l_again = openView<ViewUser>("MTS.User");
			l_again.datasetControl.EditMasterRow["user_code"] = "demo";
			l_again.datasetControl.searchByKeyFields();
			DataTable l_aes = l_again.datasetControl.DataSet.Tables["user_ae"];
			Assert.NotNull(findRow(l_aes, "ae_code", "AE01"));
			Assert.NotNull(findRow(l_aes, "ae_code", "AE02"));
		}

		[Fact]
		public void limitLookupOffersTheLimitsOfTheTypeAsked()
		{
			lib.data.SqlParameterRow l_param = new lib.data.SqlParameterRow();
			l_param.addSqlReplaceParameter("type_condition", "limit_type = 'User'");
			using (UIViewLookup l_lookup = UIViewLookup.createViewLookup("ENABLED_TRADING_LIMIT", null, l_param))
			{
				DataTable l_limits = (DataTable)l_lookup.gridLookup.DataSource;
				Assert.Equal(2, l_limits.Rows.Count);
				Assert.NotNull(findRow(l_limits, "limit_code", "ORDER_QTY"));
				Assert.Null(findRow(l_limits, "limit_code", "CACC_CREDIT"));
			}
		}

		private static T openByKey<T>(string a_functionCode, string a_keyColumn, string a_key) where T : UIControlFormView
		{
			T l_view = openView<T>(a_functionCode);
			l_view.datasetControl.EditMasterRow[a_keyColumn] = a_key;
			Assert.True(l_view.datasetControl.searchByKeyFields());
			l_view.datasetControl.clearAfterSave = false;
			return l_view;
		}

		[Fact]
		public void aeGroupMemberRemovedIsGoneOnReopen()
		{
			ViewAEGroupMultiAE l_view = openByKey<ViewAEGroupMultiAE>("MTS.AEGroupMultiAE", "ae_group_code", "RETAIL");
			DataTable l_members = l_view.datasetControl.DataSet.Tables["ae_group_ae"];
			Assert.NotNull(findRow(l_members, "ae_code", "AE01"));
			findRow(l_members, "ae_code", "AE02").Delete();
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewAEGroupMultiAE l_again = openByKey<ViewAEGroupMultiAE>("MTS.AEGroupMultiAE", "ae_group_code", "RETAIL");
			Assert.Null(findRow(l_again.datasetControl.DataSet.Tables["ae_group_ae"], "ae_code", "AE02"));
			Assert.NotNull(findRow(l_again.datasetControl.DataSet.Tables["ae_group_ae"], "ae_code", "AE01"));
		}

		[Fact]
		public void aeJoinsAnotherGroup()
		{
			ViewAEMultiGroup l_view = openByKey<ViewAEMultiGroup>("MTS.AEMultiGroup", "ae_code", "AE01");
			DataTable l_groups = l_view.datasetControl.DataSet.Tables["ae_group_ae"];
			Assert.Null(findRow(l_groups, "ae_group_code", "INST"));
			Assert.Equal("Retail AEs", findRow(l_groups, "ae_group_code", "RETAIL")["name"]);
			DataRow l_group = l_groups.NewRow();
			l_group["ae_group_code"] = "INST";
			l_group["name"] = "Institutional AEs";
			l_groups.Rows.Add(l_group);
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewAEMultiGroup l_again = openByKey<ViewAEMultiGroup>("MTS.AEMultiGroup", "ae_code", "AE01");
			Assert.Equal("AE01", findRow(l_again.datasetControl.DataSet.Tables["ae_group_ae"], "ae_group_code", "INST")["ae_code"]);
		}

		[Fact]
		public void productGroupShowsItsProducts()
		{
			ViewProductGroup l_view = openByKey<ViewProductGroup>("MTS.ProductGroup", "product_group_code", "TECH");
			Assert.Equal("Technology", l_view.datasetControl.EditMasterRow["name"]);
			DataTable l_members = l_view.datasetControl.DataSet.Tables["product_group_product"];
			Assert.Equal(1, l_members.Rows.Count);
			Assert.Equal("00700", l_members.Rows[0]["product_code"]);
		}

		[Fact]
		public void approvalLevelShowsItsLimits()
		{
			ViewApprovalLevel l_view = openByKey<ViewApprovalLevel>("MTS.ApprovalLevel", "approval_level", "L2");
			Assert.Equal("Supervisor", l_view.datasetControl.EditMasterRow["name"]);
			DataRow l_limit = findRow(l_view.datasetControl.DataSet.Tables["approval_level_limit"], "limit_code", "ORDER_VALUE");
			Assert.Equal(5000000m, Convert.ToDecimal(l_limit["max_exposure"]));
			Assert.Equal("Order value", l_limit["name"]);
		}

		[Fact]
		public void productInfoLoanPercentIsSaved()
		{
			ViewProductInfo l_view = openByKey<ViewProductInfo>("MTS.ProductInfo", "product_code", "00005");
			Assert.Equal("HSBC Holdings", l_view.datasetControl.EditMasterRow["name"]);
			Assert.Equal("Active", l_view.Controls.Find("uiCombo1", true)[0].Text);
			DataRow l_info = l_view.datasetControl.DataSet.Tables["product_info"].Rows[0];
			Assert.Equal(70m, Convert.ToDecimal(l_info["loan_percent"]));
			l_info["loan_percent"] = 60m;
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewProductInfo l_again = openByKey<ViewProductInfo>("MTS.ProductInfo", "product_code", "00005");
			Assert.Equal(60m, Convert.ToDecimal(l_again.datasetControl.DataSet.Tables["product_info"].Rows[0]["loan_percent"]));
		}

		[Fact]
		public void accTypeMarginRatioIsSaved()
		{
			ViewAccType l_view = openByKey<ViewAccType>("MTS.AccType", "acc_type", "MARGIN");
			Assert.NotNull(findRow(l_view.datasetControl.DataSet.Tables["acc_type_limit"], "limit_code", "CACC_CREDIT"));
			Assert.Equal("Margin account", l_view.datasetControl.EditMasterRow["name"]);
			l_view.datasetControl.EditMasterRow["margin_ratio"] = 40m;
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewAccType l_again = openByKey<ViewAccType>("MTS.AccType", "acc_type", "MARGIN");
			Assert.Equal(40m, Convert.ToDecimal(l_again.datasetControl.EditMasterRow["margin_ratio"]));
		}

		[Fact]
		public void exchangeChannelOpensByExchange()
		{
			ViewExchange l_view = openView<ViewExchange>("MTS.Exchange");
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("exchange_code", "NYSE");
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
			Assert.Equal("TS", l_view.datasetControl.EditMasterRow["input_channel"]);
			Assert.Equal(1000m, Convert.ToDecimal(l_view.datasetControl.EditMasterRow["max_lot"]));
		}

		[Fact]
		public void brokerAddedToTheColouredListIsSaved()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BrokerQuoteColor");
			ViewBrokerQuoteColor l_view = Assert.IsType<ViewBrokerQuoteColor>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			l_form.Show();
			try
			{
				Assert.True(l_view.datasetControl.Retrieve());
				((System.Windows.Forms.Button)l_view.Controls.Find("btnAddAll", true)[0]).PerformClick();
				DataTable l_colours = l_view.datasetControl.DataSet.Tables["broker_quote_color"];
				Assert.NotNull(findRow(l_colours, "broker_eng", "Harbour Brokers"));
				Assert.True(l_view.datasetControl.saveDataSet());
			}
			finally
			{
				l_form.Close();
			}

			ViewBrokerQuoteColor l_again = openView<ViewBrokerQuoteColor>("MTS.BrokerQuoteColor");
			l_again.datasetControl.Retrieve();
			Assert.Equal(2, l_again.datasetControl.DataSet.Tables["broker_quote_color"].Rows.Count);
		}

		[Fact]
		public void orderRouterShowsItsStatus()
		{
			obmeno.ui.interfaces.ViewOrderRouterConfig l_view = openView<obmeno.ui.interfaces.ViewOrderRouterConfig>("MTS.OrderRouterConfig");
			Assert.Equal("HKEX_OG1", l_view.datasetControl.EditMasterRow["router_id"]);
			Assert.Equal("STOPPED", l_view.Controls.Find("txtStatus", true)[0].Text);
		}

		[Fact]
		public void webClientUserScreenOpens()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.UserWebClient");
			Assert.IsType<ViewUserWebClient>(l_form.view);
		}

		[Fact]
		public void welreviaUserScreenOpensAUser()
		{
			obmeno.ui.client.ViewUserInputWELREVIA l_view = openByKey<obmeno.ui.client.ViewUserInputWELREVIA>("MTS.UserInputWELREVIA", "user_code", "trader");
			Assert.Equal("Demo Trader", l_view.datasetControl.EditMasterRow["user_name"]);
			Assert.Equal("N", l_view.datasetControl.DataSet.Tables["user_mts_info"].Rows[0]["retain_bs"]);
		}

		[Fact]
		public void clientAccShortcutAddedIsKeptForTheUser()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.UserShortcutCacc");
			l_form.Show();
			try
			{
				ViewUserShortcutCacc l_view = Assert.IsType<ViewUserShortcutCacc>(l_form.view);
				Assert.Equal(new string[] { "C0001", "C0002" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<DataRow>(l_view.datasetControl.DataTable.Rows), r => (string)r["shortcut_value"])));
				l_view.Controls.Find("txtShortcutKey", true)[0].Text = "9";
				((obmeno.control.TextBoxClient)l_view.Controls.Find("txtCacc", true)[0]).setClientAccCode("C0003");
				((System.Windows.Forms.Button)l_view.Controls.Find("btnAdd", true)[0]).PerformClick();
				DataRow l_saved = obmeno.server.ServerData.getTable("user_shortcut").Select("user_code = 'demo' AND shortcut_key = '9'")[0];
				Assert.Equal("C0003", l_saved["shortcut_value"]);
				Assert.Equal("ClientAcc", l_saved["shortcut_type"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void userSettingOpensTheLoggedOnUsersOwnSettingsAndSavesThem()
		{
			ViewUserSetting l_view = openView<ViewUserSetting>("MTS.UserSetting");
			DataTable l_users = l_view.datasetControl.DataSet.Tables["users"];
			Assert.Equal(1, l_users.Rows.Count);
			Assert.Equal("demo", l_users.Rows[0]["user_code"]);
			DataRow l_info = l_view.datasetControl.DataSet.Tables["user_mts_info"].Rows[0];
			Assert.Equal("Y", l_info["retain_bs"]);
			l_info["retain_qty"] = "Y";
			Assert.True(l_view.datasetControl.saveDataSet());
			Assert.Equal("Y", obmeno.server.ServerData.getTable("user_mts_info").Select("user_code = 'demo'")[0]["retain_qty"]);
		}

		[Fact]
		public void productPrevCloseSavedReachesThePriceFeed()
		{
			ViewProduct l_view = openView<ViewProduct>("MTS.Product");
			l_view.datasetControl.EditMasterRow["exchange_code"] = "HKEX";
			l_view.datasetControl.EditMasterRow["product_code"] = "00700";
			Assert.True(l_view.datasetControl.searchByKeyFields());
			Assert.Equal("Tencent", l_view.datasetControl.EditMasterRow["name"]);
			l_view.datasetControl.EditMasterRow["prev_close"] = 366.2m;
			l_view.datasetControl.clearAfterSave = false;
			Assert.True(l_view.datasetControl.saveDataSet());

			obmeno.pricefeed.IPriceFeedService l_feed = (obmeno.pricefeed.IPriceFeedService)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.PriceFeed);
			Assert.Equal(366.2m, l_feed.getPriceFeedData("HKEX", "00700").prev_close);
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("exchange_code", "HKEX");
			l_key.addParameter("product_code", "00700");
			DataTable l_lookup = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("TextBoxProduct.GetProduct", l_key);
			Assert.Equal(366.2m, Convert.ToDecimal(l_lookup.Rows[0]["prev_close"]));
		}

		[Fact]
		public void clientGroupShortcutAddedIsSavedAndTheShortcutFindsItsGroup()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.UserShortcutClientGroup");
			ViewUserShortcutClientGroup l_view = Assert.IsType<ViewUserShortcutClientGroup>(l_form.view);
			DataTable l_shortcuts = l_view.datasetControl.DataSet.Tables["user_shortcut"];
			Assert.Equal("VIP", findRow(l_shortcuts, "shortcut_key", "V")["shortcut_value"]);
			obmeno.control.TextBoxClientGroup l_group = (obmeno.control.TextBoxClientGroup)l_view.Controls.Find("txtClientGroup", true)[0];
			l_group.Text = "STAFF";
			typeof(System.Windows.Forms.Control).GetMethod("OnValidating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(l_group, new object[] { new System.ComponentModel.CancelEventArgs() });
			Assert.Equal("Staff accounts", l_view.Controls.Find("lblName", true)[0].Text);
			l_view.Controls.Find("txtShortcutKey", true)[0].Text = "S";
			l_form.Show();
			try
			{
				((System.Windows.Forms.Button)l_view.Controls.Find("btnAdd", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Close();
			}

			ViewUserShortcutClientGroup l_again = Assert.IsType<ViewUserShortcutClientGroup>(TestSession.mainForm().getFunctionForm("MTS.UserShortcutClientGroup").view);
			DataRow l_saved = findRow(l_again.datasetControl.DataSet.Tables["user_shortcut"], "shortcut_key", "S");
			Assert.Equal("STAFF", l_saved["shortcut_value"]);
			Assert.Equal("Staff accounts", l_saved["name"]);
			Assert.Equal("VIP", l_group.retrieveClientGroupInfo("V")["client_group_code"]);
		}
	}
}
