using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The bank currency, cash credit ratio and unclear-to-available input dialogs, opened over the back-end stand-in.</summary>
	public class CashInputDialogsTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(a_view);
		}

		private static DataTable ccyTable(params string[] a_ccys)
		{
			DataTable l_table = new DataTable();
			l_table.Columns.Add("ccy");
			foreach (string l_ccy in a_ccys)
			{
				l_table.Rows.Add(l_ccy);
			}
			l_table.AcceptChanges();
			return l_table;
		}

		[Fact]
		public void bankCcyInputShowsTheRowsCurrencyFromTheCurrencyLookup()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewBankCcyDetailInput l_input = new obmeno.ui.view.ViewBankCcyDetailInput();
			l_input.ensureInitialized();
			DataTable l_table = ccyTable("HKD", "USD");
			l_input.setDataRow(l_table, l_table.Rows[1]);
			lib.ui.control.UICombo l_ccy = field<lib.ui.control.UICombo>(l_input, "txtCcy");
			Assert.Equal(3, ((DataTable)l_ccy.DataSource).Rows.Count);
			Assert.Equal("USD", l_ccy.Value);
			l_input.Dispose();
		}

		[Fact]
		public void cashCreditRatioInputRefusesASecondRatioForACurrency()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewCashCreditRatioInput l_input = new obmeno.ui.view.ViewCashCreditRatioInput();
			l_input.ensureInitialized();
			l_input.LoadCurrency();
			DataTable l_table = ccyTable("HKD");
			l_input.setDataRow(l_table, l_table.NewRow());
			ComboBox l_ccy = field<ComboBox>(l_input, "txtCcy");
			Assert.Equal(3, l_ccy.Items.Count);
			l_ccy.SelectedValue = "HKD";
			l_input.btnOK_Click(null, EventArgs.Empty);
			Assert.NotEqual(DialogResult.OK, l_input.DialogResult);
			Assert.Contains(TestSession.messages, m => m.Contains("Can't be saved, record already exist."));
			l_input.Dispose();
		}

		[Fact]
		public void unclearToAvailInputRefusesMoreThanTheMaxAmount()
		{
			TestSession.mainForm();
			obmeno.ui.view.ViewCashMoveUnclearToAvailInput l_input = new obmeno.ui.view.ViewCashMoveUnclearToAvailInput("100");
			l_input.ensureInitialized();
			DataTable l_table = new DataTable();
			l_table.Columns.Add("amount");
			l_input.setDataRow(l_table, l_table.NewRow());
			field<Control>(l_input, "txtMovementAmount").Text = "150";
			l_input.btnOK_Click(null, EventArgs.Empty);
			Assert.NotEqual(DialogResult.OK, l_input.DialogResult);
			Assert.Contains(TestSession.messages, m => m.Contains("Amount to be moved can't more then max amount"));
			l_input.Dispose();
		}
	}
}
