using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The WELREVIA cash desks' own columns as a user reads them.</summary>
	public class WelreviaColumnsTests
	{
		/// <summary>A deposit filed on Cash Movement (WELREVIA) shows on the deposit desk its type, amount, currency, cheque, bank account, bank and the user who filed it.</summary>
		[Fact]
		public void welreviaDepositDeskFillsItsOwnColumns()
		{
			UIFunctionForm l_entry = FrameworkFaultsTests.open("MTS.CashMoveWELREVIA");
			try
			{
				NotFoundAndBssTests.type(l_entry.view, "txtCacc", "C0002");
				NotFoundAndBssTests.type(l_entry.view, "uiNumericTextBox1", "1234.5");
				NotFoundAndBssTests.type(l_entry.view, "txtBankAcc", "HSBC HKD settlement");
				NotFoundAndBssTests.type(l_entry.view, "txtCheque", "778899");
				l_entry.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_entry.view, "tbSave"));
			}
			finally
			{
				l_entry.Dispose();
			}
			UIFunctionForm l_desk = FrameworkFaultsTests.open("MTS.CashMoveDepositApprovalWELREVIA");
			try
			{
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(l_desk.view, "gridData");
				DataGridViewRow l_row = null;
				foreach (DataGridViewRow l_each in l_grid.Rows)
				{
					if (object.Equals(l_each.Cells["ColFollowNo"].FormattedValue, "778899"))
					{
						l_row = l_each;
					}
				}
				Assert.NotNull(l_row);
				Assert.Equal("Deposit", l_row.Cells["ColTransType"].FormattedValue);
				Assert.Equal("1,234.50", l_row.Cells["ColAmount"].FormattedValue);
				Assert.Equal("Hong Kong Dollar", l_row.Cells["ColCurrencyType"].FormattedValue);
				Assert.Equal("HSBC-HKD", l_row.Cells["ColClientBankAccntCode"].FormattedValue);
				Assert.Equal("HSBC HKD settlement", l_row.Cells["ColBankAccount"].FormattedValue);
				Assert.Equal("demo", l_row.Cells["ColBankOperator"].FormattedValue);
			}
			finally
			{
				l_desk.Dispose();
			}
		}

		/// <summary>Stock Withdrawal Requests' In Progress tab captions its quantity and status columns in English.</summary>
		[Fact]
		public void stockWithdrawalRequestsInProgressHeadersAreEnglish()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			try
			{
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(l_form.view, "uiGridInProgress");
				Assert.Equal("Qty", l_grid.Columns["數量"].HeaderText);
				Assert.Equal("In Progress Status", l_grid.Columns["進行中Status"].HeaderText);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
