using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The shell and admin screens, opened as the program opens them, over the back-end stand-in.</summary>
	public class AdminInputScreensTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			for (Type l_type = a_view.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_view);
				}
			}
			throw new MissingFieldException(a_view.GetType().Name, a_name);
		}

		[Fact]
		public void agreementScreenRecordsTheAgreement()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.Agreement");
			l_form.Show();
			try
			{
				field<Button>(l_form.view, "btnAgree").PerformClick();
				Assert.Equal("1", mts.main.Globals.AcceptedSPAG);
			}
			finally
			{
				l_form.Dispose();
			}
		}
			[Fact]
		public void exchangeChannelInputShowsTheExchangeAndProtectsItsKey()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewExchangeChannelDetailInput l_input = new obmeno.ui.view.ViewExchangeChannelDetailInput();
			l_input.ensureInitialized();
			l_input.setExchange("NYSE");
			ComboBox l_exchange = field<ComboBox>(l_input, "txtExchangeCode");
			Assert.Equal("NYSE", l_exchange.SelectedValue);
			Assert.Equal("New York Stock Exchange", l_exchange.Text);
			Assert.False(l_exchange.Enabled);
			l_input.Dispose();
		}

		[Fact]
		public void channelInputRefusesAChannelBothSenderAndReceiverOnly()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewChannelDetailInput l_input = new obmeno.ui.view.ViewChannelDetailInput();
			l_input.ensureInitialized();
			DataTable l_table = new DataTable();
			foreach (string l_column in new string[] { "ae_group_id", "channel_id", "exchange_code", "fix_rt_send_comp_id", "fix_rt_target_comp_id" })
			{
				l_table.Columns.Add(l_column);
			}
			l_table.Columns.Add("channel_only_sender", typeof(bool));
			l_table.Columns.Add("channel_only_receiver", typeof(bool));
			DataRow l_row = l_table.NewRow();
			l_input.setDataRow(l_table, l_row);
			Assert.True(field<TextBox>(l_input, "txtChannelId").Enabled);
			field<TextBox>(l_input, "txtAEGroupId").Text = "INST";
			field<CheckBox>(l_input, "chkOnlySender").Checked = true;
			field<CheckBox>(l_input, "chkOnlyReceiver").Checked = true;
			l_input.btnOK_Click(null, EventArgs.Empty);
			Assert.NotEqual(DialogResult.OK, l_input.DialogResult);
			Assert.Contains(TestSession.messages, m => m.Contains("Set flag to Accept to Sender Or Receiver Only"));
			field<CheckBox>(l_input, "chkOnlyReceiver").Checked = false;
			l_input.btnOK_Click(null, EventArgs.Empty);
			Assert.Equal(DialogResult.OK, l_input.DialogResult);
			Assert.Equal("INST", l_row["ae_group_id"]);
			l_input.Dispose();
		}
			[Fact]
		public void exchangeChargeInputRefusesAStampDutyRateOverAHundred()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewExchangeChargeDetailInput l_input = new obmeno.ui.view.ViewExchangeChargeDetailInput();
			l_input.ensureInitialized();
			DataTable l_table = new DataTable();
			l_table.Columns.Add("exchange_code");
			l_table.Columns.Add("comm_type");
			l_table.Columns.Add("commission_rate", typeof(decimal));
			DataRow l_row = l_table.NewRow();
			l_input.setDataRow(l_table, l_row);
			Assert.Equal("1", l_input.ProductSubType);
			field<ComboBox>(l_input, "txtExchangeCode").SelectedValue = "HKEX";
			field<TextBox>(l_input, "txtCommType").Text = "STAMP";
			field<TextBox>(l_input, "txtCommissionRate").Text = "150";
			l_input.btnOK_Click(null, EventArgs.Empty);
			Assert.NotEqual(DialogResult.OK, l_input.DialogResult);
			field<TextBox>(l_input, "txtCommissionRate").Text = "0.13";
			l_input.btnOK_Click(null, EventArgs.Empty);
			Assert.Equal(DialogResult.OK, l_input.DialogResult);
			Assert.Equal("HKEX", l_row["exchange_code"]);
			l_input.Dispose();
		}
			[Fact]
		public void helpOpensTheHelpPageOfTheSiteInItsOwnSize()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.Help");
			try
			{
				string l_page = lib.ui.appform.HelpController.getInstance().LastPageFilePath;
				Assert.StartsWith("http://help.broker.example/obmeno/index.html?Host=Normal&Site=" + lib.info.AppInfo.CurrentSecuritySession.site_id + "&Timestamp=", l_page);
				Assert.Equal(1140, l_form.view.Width);
				Assert.False(l_form.MaximizeBox);
				Assert.False(l_form.ControlBox);
			}
			finally
			{
				l_form.Dispose();
			}
		}
			private static void enter(TextBox a_box, string a_text)
		{
			a_box.Text = a_text;
			typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(a_box, new object[] { new System.ComponentModel.CancelEventArgs() });
		}

		[Fact]
		public void securityPasswordTakesThreeAskedDigitsOneABox()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewLoginSecondPassword l_view = new obmeno.ui.view.ViewLoginSecondPassword(6, "NUMBER", "demo", "DEMO", null);
			try
			{
				ListBox l_positions = field<ListBox>(l_view, "lblPwdPos");
				Assert.Equal(3, l_positions.Items.Count);
				Assert.All(l_positions.Items.Cast<string>(), l_item => Assert.Matches("^The [1-6](st|nd|rd|th) character \\*$", l_item));
				enter(field<TextBox>(l_view, "txtPwd1"), "7");
				Assert.Equal("*", field<TextBox>(l_view, "txtPwd1").Text);
				enter(field<TextBox>(l_view, "txtPwd2"), "a");
				Assert.Equal("", field<TextBox>(l_view, "txtPwd2").Text);
				Assert.False(field<Button>(l_view, "btnOK").Enabled);
				enter(field<TextBox>(l_view, "txtPwd2"), "8");
				enter(field<TextBox>(l_view, "txtPwd3"), "9");
				Assert.True(field<Button>(l_view, "btnOK").Enabled);
				field<Button>(l_view, "btnOK").PerformClick();
				Assert.Equal("789", l_view.SecondPassword);
				Assert.Equal(DialogResult.OK, l_view.DialogResult);
			}
			finally
			{
				l_view.Dispose();
			}
		}
			[Fact]
		public void chargeDetailTakesTheCrossBankChargeOfTheAmountsBand()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewChargeDetail l_view = new obmeno.ui.view.ViewChargeDetail();
			try
			{
				l_view.ensureInitialized();
				DataTable l_charges = new DataTable();
				foreach (string l_column in new string[] { "trantype", "formula_id", "formula_name", "formulatype", "calculat_days", "leg_diff", "factor1", "factor2", "tax_value", "tax_rate", "received_currency", "received_amount", "updated_date", "updated_time", "created_date" })
				{
					l_charges.Columns.Add(l_column);
				}
				l_view.dataSource = l_charges;
				l_view.SetTranType("3");
				Assert.True(field<Button>(l_view, "btnAdd").Enabled);
				l_view.addCrossBankPaymentCharges("150000");
				Assert.Equal(1, l_charges.Rows.Count);
				Assert.Equal(new object[] { "3", "F04", "Transfer Fee HKD 100", "360" }, new object[] { l_charges.Rows[0]["trantype"], l_charges.Rows[0]["formula_id"], l_charges.Rows[0]["formula_name"], l_charges.Rows[0]["calculat_days"] });
			}
			finally
			{
				l_view.Dispose();
			}
		}
			[Fact]
		public void chargeInputOffersTheMethodsOfAPercentageCharge()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewChargeDetailInput l_input = new obmeno.ui.view.ViewChargeDetailInput();
			try
			{
				l_input.ensureInitialized();
				DataTable l_charges = new DataTable();
				foreach (string l_column in new string[] { "formula_id", "formulatype1", "calculate_days", "factor1", "factor2" })
				{
					l_charges.Columns.Add(l_column);
				}
				DataRow l_row = l_charges.Rows.Add("F01", "PERCENT", "AMT", "0.25", "0");
				l_input.setDataRow(l_charges, l_row);
				Assert.True(field<RadioButton>(l_input, "rdbCharge").Checked);
				ComboBox l_methods = field<ComboBox>(l_input, "cmbCalcMethod");
				Assert.Equal(new[] { "AMT", "MIN" }, ((DataTable)l_methods.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["code"]).ToArray());
				Assert.Equal(6, field<lib.ui.control.UINumericTextBox>(l_input, "bnParam1").DecimalDigits);
			}
			finally
			{
				l_input.Dispose();
			}
		}
			[Fact]
		public void aeGroupMonitorListsTheGroupsAndRefreshesThem()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.AEGroupMonitor");
			DataTable l_groups = obmeno.server.ServerData.getTable("ae_group");
			DataRow l_added = null;
			try
			{
				UIGrid l_grid = field<UIGrid>(l_form.view, "grid");
				Assert.Equal(l_groups.Rows.Count, l_grid.RowCount);
				l_added = l_groups.Rows.Add("MON", "Monitor test group");
				l_form.view.performTask(field<UITaskAction>(l_form.view, "tbRefresh"));
				Assert.Equal(l_groups.Rows.Count, l_grid.RowCount);
				Assert.Contains(((DataTable)l_grid.DataSource).Rows.Cast<DataRow>(), r => (string)r["ae_group_code"] == "MON");
			}
			finally
			{
				if (l_added != null)
				{
					l_groups.Rows.Remove(l_added);
				}
				l_form.Dispose();
			}
		}
			[Fact]
		public void cashHoldTakesTheClientRangeItIsOpenedWith()
		{
			UIFunctionFormView l_view = TestSession.mainForm().getFunctionObject("MTS.ClientCashHoldTALLEDEX");
			l_view.uiParams["cacc_code_from"] = "C0001";
			l_view.uiParams["cacc_code_to"] = "C0009";
			UIFunctionForm l_form = UIFunctionForm.createForm(l_view);
			try
			{
				l_form.Show();
				Assert.Equal("C0001", field<TextBox>(l_view, "txtClientCode1").Text);
				Assert.Equal("C0009", field<TextBox>(l_view, "txtClientCode2").Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
			[Fact]
		public void afsInterfaceFileMovesItsAccountFileToTheCmsFolder()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.InterfaceFileAFS");
			try
			{
				ViewInterfaceFileAFS l_view = (ViewInterfaceFileAFS)l_form.view;
				string l_in = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "obmeno_interface", "in");
				string l_cms = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cms", "from", "afs_client_acc.txt");
				System.IO.Directory.CreateDirectory(l_in);
				System.IO.File.WriteAllText(System.IO.Path.Combine(l_in, "afs_client_acc.csv"), "client_acc_id,afs_status\nC0003,A\n");
				System.IO.File.WriteAllText(System.IO.Path.Combine(l_in, "afs_client_acc.txt"), "C0003 A");
				System.IO.File.Delete(l_cms);
				l_view.processFile(l_view.files.Select("file_code = 'AFS_ACC'")[0]);
				Assert.Equal("C0003 A", System.IO.File.ReadAllText(l_cms));
				Assert.False(System.IO.File.Exists(System.IO.Path.Combine(l_in, "afs_client_acc.txt")));
				Assert.Single(obmeno.server.ServerData.getTable("afs_client_acc_status").Select("client_acc_id = 'C0003'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
			[Fact]
		public void productJapaneseNameIsFoundByCodeAndNeedsItsEnglishName()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductJapName");
			try
			{
				ViewProductJapName l_view = (ViewProductJapName)l_form.view;
				field<lib.ui.appform.UIFieldRowInput>(l_view, "txtCode").TextString = "00700";
				l_view.datasetControl.searchByKeyFields();
				Assert.Equal("テンセント・ホールディングス", l_view.datasetControl.EditMasterRow["jap_name"]);
				Assert.Equal(1, l_view.datasetControl.DataTable.Rows.Count);
				l_view.datasetControl.clearDataSet();
				l_view.datasetControl.EditMasterRow["code"] = "09988";
				l_view.tbSave_ActionPerformed(null, EventArgs.Empty);
				Assert.Empty(obmeno.server.ServerData.getTable("product_jap_name").Select("code = '09988'"));
				Assert.Contains(TestSession.messages, m => m.Contains("English Name is required"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
