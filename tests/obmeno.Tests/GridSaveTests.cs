using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>A grid's new row saved while the cursor is still on it.</summary>
	public class GridSaveTests
	{
		/// <summary>A code added with Insert, its description still in edit, is kept by Save.</summary>
		[Fact]
		public void aNewCodeStillInEditIsKeptBySave()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.CodeTables");
			try
			{
				UIViewCodeTables l_view = (UIViewCodeTables)l_form.view;
				DataGridView l_grid = l_view.gridCodes;
				l_view.comboTableType.SelectedItem = "IDB_ROLE_OLR";
				GridTableRowAndDecimalsTests.click(l_grid, 1, 0);
				FrameworkFaultsTests.pressKey(l_grid, Keys.Insert);
				FrameworkFaultsTests.typeIntoCell(l_grid, "code", "TR");
				l_grid.CurrentCell = l_grid.CurrentRow.Cells["description"];
				l_grid.BeginEdit(true);
				l_grid.EditingControl.Text = "Trustee";
				l_view.performTask(l_view.tbSave);
				DataRow l_saved = Assert.Single(ServerData.getTable("code_tables").Select("table_code = 'IDB_ROLE_OLR' AND code = 'TR' AND description = 'Trustee'"));
				l_saved.Table.Rows.Remove(l_saved);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
