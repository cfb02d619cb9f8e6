using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The maintenance screens of the Code Tables, Users and AEs, Products and Client Accounts menus: Open picks the entry from the list it shows, used the user's way.</summary>
	public class MaintenanceOpenPickTests
	{
		/// <summary>A user who, in the next list that opens, picks the row whose a_column is a_value, or with no a_value closes it (the list's columns go in a_columns).</summary>
		internal static Timer pickWhenListed(string a_column, string a_value, List<DataGridViewColumn> a_columns)
		{
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				UIViewLookup l_pick = Application.OpenForms.OfType<UIViewLookup>().FirstOrDefault();
				if (l_pick != null && l_pick.Visible)
				{
					l_user.Stop();
					if (a_columns != null)
					{
						a_columns.AddRange(l_pick.gridLookup.Columns.Cast<DataGridViewColumn>());
					}
					if (a_value == null)
					{
						l_pick.Close();
						return;
					}
					DataGridViewRow l_row = l_pick.gridLookup.Rows.Cast<DataGridViewRow>().First(r => a_value.Equals(((DataRowView)r.DataBoundItem)[a_column]));
					l_pick.gridLookup.CurrentCell = l_row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
					((Button)l_pick.AcceptButton).PerformClick();
				}
			};
			l_user.Start();
			return l_user;
		}

		/// <summary>Client Account: Open with no code lists the accounts; C0002 picked shows its own remarks, not C0001's.</summary>
		[Fact]
		public void openShowsThePickedAccountsOwnRemarks()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAcc");
			Timer l_user = pickWhenListed("client_acc_id", "C0002", null);
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.performTask(l_view.tbOpen);
				Assert.Equal("C0002", l_view.datasetControl.EditMasterRow["client_acc_id"]);
				Assert.DoesNotContain(l_view.datasetControl.DataSet.Tables["cacc_remark"].Rows.Cast<DataRow>(), r => "C0001".Equals(r["client_acc_id"]));
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>Approval Levels: a new level L8 saved with the Order value limit added shows that limit when L8 is opened.</summary>
		[Fact]
		public void aNewLevelKeepsTheLimitAddedToIt()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ApprovalLevel");
			Timer l_user = pickWhenListed("limit_code", "ORDER_VALUE", null);
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				NotFoundAndBssTests.type(l_view, "uiTextBox1", "L8");
				NotFoundAndBssTests.type(l_view, "uiTextBox2", "Level eight");
				((Button)FrameworkFaultsTests.field(l_view, "btnAddLimit")).PerformClick();
				l_view.performTask(l_view.tbSave);
				NotFoundAndBssTests.type(l_view, "uiTextBox1", "L8");
				l_view.performTask(l_view.tbOpen);
				DataTable l_limits = l_view.datasetControl.DataSet.Tables["approval_level_limit"];
				Assert.Equal(new string[] { "L8:ORDER_VALUE" }, l_limits.Rows.Cast<DataRow>().Select(r => r["approval_level"] + ":" + r["limit_code"]).ToArray());
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>Users (WELREVIA): Open with no code lists the users under what the screen shows, not their passwords; trader picked opens.</summary>
		[Fact]
		public void openListsTheUsersWithoutTheirPasswords()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.UserInputWELREVIA");
			List<DataGridViewColumn> l_columns = new List<DataGridViewColumn>();
			Timer l_user = pickWhenListed("user_code", "trader", l_columns);
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.performTask(l_view.tbOpen);
				Assert.Contains("user_name", l_columns.Select(c => c.DataPropertyName));
				Assert.DoesNotContain("password", l_columns.Select(c => c.DataPropertyName));
				Assert.Equal("trader", l_view.datasetControl.EditMasterRow["user_code"]);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}
	}
}
