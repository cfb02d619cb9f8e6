using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The framework's grid delete, key search and master pick, and the batch walk of a row grid, used the user's way.</summary>
	public class FrameworkDeleteSearchAndPickTests
	{
		/// <summary>A shortcut deleted with Delete in Client Account Shortcuts is saved: it is gone from the user's shortcuts.</summary>
		[Fact]
		public void aShortcutDeletedWithTheButtonIsSavedGone()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.UserShortcutCacc");
			try
			{
				l_form.view.Controls.Find("txtShortcutKey", true)[0].Text = "7";
				((obmeno.control.TextBoxClient)l_form.view.Controls.Find("txtCacc", true)[0]).setClientAccCode("C0004");
				((Button)l_form.view.Controls.Find("btnAdd", true)[0]).PerformClick();
				Assert.Single(obmeno.server.ServerData.getTable("user_shortcut").Select("user_code = 'demo' AND shortcut_key = '7'"));
				DataGridView l_grid = (DataGridView)l_form.view.Controls.Find("gridData", true)[0];
				DataGridViewRow l_row = l_grid.Rows.Cast<DataGridViewRow>().First(r => "C0004".Equals(((DataRowView)r.DataBoundItem)["shortcut_value"]));
				l_grid.ClearSelection();
				l_grid.CurrentCell = l_row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
				l_row.Selected = true;
				((Button)l_form.view.Controls.Find("btnDelete", true)[0]).PerformClick();
				Assert.Empty(obmeno.server.ServerData.getTable("user_shortcut").Select("user_code = 'demo' AND shortcut_key = '7'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Users (WELREVIA): Open with a code not found leaves the user shown as it was, its code too.</summary>
		[Fact]
		public void openWithACodeNotFoundLeavesTheUserShown()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.UserInputWELREVIA");
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				Control l_code = (Control)FrameworkFaultsTests.field(l_view, "txtUserCode");
				l_code.Text = "demo";
				l_view.performTask(l_view.tbOpen);
				int l_count = TestSession.messages.Count;
				l_code.Text = "web0002";
				l_view.performTask(l_view.tbOpen);
				Application.DoEvents();
				Assert.NotEqual("", FrameworkFaultsTests.newMessages(l_count));
				Assert.Equal("demo", l_view.datasetControl.EditMasterRow["user_code"]);
				Assert.Equal("demo", l_code.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Account Types: Open lists the types to pick; MARGIN picked shows with its own limit only, and Open again reaches CASH.</summary>
		[Fact]
		public void openLetsThePickedAccountTypeShowWithItsLimits()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.AccType");
			Timer l_user = MaintenanceOpenPickTests.pickWhenListed("name", "Margin account", null);
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.performTask(l_view.tbOpen);
				Assert.Equal("MARGIN", l_view.datasetControl.EditMasterRow["acc_type"]);
				Assert.Equal("Margin account", l_view.Controls.Find("uiTextBox1", true)[0].Text);
				DataTable l_limits = l_view.datasetControl.DataSet.Tables["acc_type_limit"];
				Assert.Equal(new string[] { "MARGIN" }, l_limits.Rows.Cast<DataRow>().Select(r => (string)r["acc_type"]).ToArray());
				l_user.Dispose();
				l_user = MaintenanceOpenPickTests.pickWhenListed("name", "Cash account", null);
				l_view.performTask(l_view.tbOpen);
				Assert.Equal("Cash account", l_view.Controls.Find("uiTextBox1", true)[0].Text);
				Assert.Empty(l_limits.Rows);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>Batch Activate SW-CR: Select All ticks every account listed, the last one too.</summary>
		[Fact]
		public void selectAllTicksEveryAccountListed()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BatchActivateSWToken");
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtFilterFrom")).Text = "AE01";
				((Button)FrameworkFaultsTests.field(l_form.view, "btSearchFromAE")).PerformClick();
				((Button)FrameworkFaultsTests.field(l_form.view, "btnRefresh")).PerformClick();
				((Button)FrameworkFaultsTests.field(l_form.view, "btSelectAll")).PerformClick();
				Dapfor.Net.Ui.Grid l_grid = (Dapfor.Net.Ui.Grid)FrameworkFaultsTests.field(l_form.view, "gridClientAcc");
				Assert.Equal(3, l_grid.Rows.Count);
				Assert.All(l_grid.Rows, r => Assert.Equal(true, ((DataRowView)r.DataRow)["action"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
