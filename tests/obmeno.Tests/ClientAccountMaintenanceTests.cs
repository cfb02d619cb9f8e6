using System.Reflection;
using System.Windows.Forms;
using lib.ui.control;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client account maintenance screens: CRS holders ...</summary>
	public class ClientAccountMaintenanceTests
	{
		private static T own<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		[Fact]
		public void crsEntityHolderInputListsTheTaxpayerTypesAndOffersTheSubtypesOfThePickedOne()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.view.ViewCRSEntityHolderInput l_input = new obmeno.ui.view.ViewCRSEntityHolderInput();
			l_host.Controls.Add(l_input);
			l_host.Show();
			try
			{
				UICodeListBox l_types = own<UICodeListBox>(l_input, "lbEntityType");
				Assert.Equal(3, l_types.Items.Count);
				Assert.Equal(2, own<UICodeListBox>(l_input, "lbIDBRole").Items.Count);

				l_types.SelectedValue = "FI";
				Assert.Equal("Financial institution", l_types.SelectedItem.Text);
				MethodInfo l_click = typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
				System.Drawing.Rectangle l_item = l_types.GetItemRectangle(l_types.SelectedIndex);
				l_click.Invoke(l_types, new object[] { new MouseEventArgs(MouseButtons.Left, 1, l_item.X + 2, l_item.Y + 2, 0) });

				ComboBox l_subtypes = own<ComboBox>(l_input, "esbEntitySubtype");
				Assert.Equal(new object[] { "FI_1", "FI_2" }, new object[] { l_subtypes.Items[0], l_subtypes.Items[1] });
				Assert.Equal(2, l_subtypes.Items.Count);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}
			[Fact]
		public void clientAccountCashMovementPanelListsTheAccountsTransactionsOfTheDaysAsked()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			obmeno.ui.ViewClientAccCashMove l_view = new obmeno.ui.ViewClientAccCashMove();
			l_host.Controls.Add(l_view);
			l_host.Show();
			try
			{
				l_view.retrieveCashMove("C0001", new System.DateTime(2026, 12, 1, 9, 0, 0), new System.DateTime(2026, 12, 3));
				System.Data.DataTable l_rows = (System.Data.DataTable)l_view.grid.DataSource;
				Assert.Equal(2, l_rows.Rows.Count);
				Assert.Equal("Deposit", l_rows.Rows[0]["tran_type"]);
				Assert.Equal("Withdraw", l_rows.Rows[1]["tran_type"]);
				Assert.Equal(2, l_view.grid.RowCount);
			}
			finally
			{
				l_host.Close();
				l_host.Dispose();
			}
		}
			[Fact]
		public void cloneAccountPanelsCancelClosesTheAccountScreenItWasOpenedFrom()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAcc");
			lib.ui.appform.UIControlFormView l_account = (lib.ui.appform.UIControlFormView)l_form.view;
			l_form.Show();
			obmeno.ui.ViewClientAccClone l_clone = new obmeno.ui.ViewClientAccClone();
			l_clone.setCloneClientAcc("C0001", l_account.datasetControl.dataSet, l_account);
			own<Button>(l_clone, "btnCancel").PerformClick();
			Assert.True(l_form.IsDisposed || !l_form.Visible);
			l_clone.Dispose();
		}
			[Fact]
		public void clientAccountTemplateScreenOpensTheAccountAskedFor()
		{
			lib.ui.form.UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccTemp");
			lib.ui.appform.UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewClientAccTemp>(l_form.view);
			lib.data.ParameterRow l_key = new lib.data.ParameterRow();
			l_key.addParameter("client_acc_id", "C0002");
			Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
			Assert.Equal("Wong Siu Ming", l_view.datasetControl.dataSet.Tables["client_acc"].Rows[0]["name"]);
			l_form.Dispose();
		}
	}
}
