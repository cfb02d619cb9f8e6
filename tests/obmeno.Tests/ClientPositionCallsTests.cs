using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client Position's calls page, driven as a user does.</summary>
	public class ClientPositionCallsTests
	{
		/// <summary>Client Position, C0002, the calls page clicked: the call's status and its order's status are told apart by their headers.</summary>
		[Fact]
		public void clientPositionCallsHeadersAreEachTheirOwn()
		{
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.CaccPosition");
			try
			{
				CashDeskFundAndBondTests.type(l_form, "txtCacc", "C0002");
				TabControl l_pages = (TabControl)l_form.view.Controls.Find("pagesInfo", true)[0];
				TabPage l_calls = (TabPage)l_form.view.Controls.Find("pageCalls", true)[0];
				System.Drawing.Rectangle l_tab = l_pages.GetTabRect(l_pages.TabPages.IndexOf(l_calls));
				FormFaultsTests.mouse(l_pages, 0x201, l_tab.X + 5, l_tab.Y + 5);
				FormFaultsTests.mouse(l_pages, 0x202, l_tab.X + 5, l_tab.Y + 5);
				DataGridView l_grid = (DataGridView)l_calls.Controls.Find("gridData", true)[0];
				Assert.NotEmpty(l_grid.Rows);
				string[] l_headers = l_grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
				Assert.Equal(l_headers.Length, l_headers.Distinct().Count());
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
