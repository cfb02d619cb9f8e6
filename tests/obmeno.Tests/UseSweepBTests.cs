using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens of the trade, dealer, gateway, portfolio and client account menus, driven as a user drives them.</summary>
	public class UseSweepBTests
	{
		private static Control control(UIFunctionForm a_form, string a_name)
		{
			return a_form.view.Controls.Find(a_name, true)[0];
		}

		/// <summary>Keys a text into a box and leaves it, as Tab does.</summary>
		private static void key(UIFunctionForm a_form, string a_name, string a_text)
		{
			Control l_box = control(a_form, a_name);
			l_box.Focus();
			l_box.Text = a_text;
			a_form.view.SelectNextControl(l_box, true, true, true, true);
			Application.DoEvents();
		}

		private static T find<T>(Control a_parent) where T : Control
		{
			foreach (Control l_control in a_parent.Controls)
			{
				T l_found = l_control as T ?? find<T>(l_control);
				if (l_found != null)
				{
					return l_found;
				}
			}
			return null;
		}

		[Fact]
		public void clientPositionBalanceTabShowsTheCashOfTheAccountKeyed()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccPosition");
			try
			{
				l_form.Show();
				Application.DoEvents();
				key(l_form, "txtCacc", "C0001");
				((Button)control(l_form, "btnFind")).PerformClick();
				obmeno.ui.ViewClientAccBalance l_balance = find<obmeno.ui.ViewClientAccBalance>(l_form.view);
				TabPage l_page = (TabPage)l_balance.Parent;
				((TabControl)l_page.Parent).SelectedTab = l_page;
				Application.DoEvents();
				DataTable l_cash = (DataTable)l_balance.grid.DataSource;
				Assert.Equal(1, l_cash.Rows.Count);
				Assert.Equal("HKD", l_cash.Rows[0]["ccy"]);
				// other tests move cash: the stand-in's own balance is the one shown
				Assert.Equal(obmeno.server.ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0001'")[0]["cash_bal"], l_cash.Rows[0]["cash_on_hand"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderEnquiryChargeTabListsTheChargesOfTheOrderKeyed()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderEnquiry");
			try
			{
				l_form.Show();
				Application.DoEvents();
				key(l_form, "txtOrderNo", "000002");
				TabControl l_pages = (TabControl)control(l_form, "pagesGrid");
				l_pages.SelectedTab = l_pages.TabPages["pageCharge"];
				Application.DoEvents();
				DataTable l_charges = (DataTable)((lib.ui.control.UIGrid)control(l_form, "uiGrid5")).DataSource;
				Assert.Equal(new decimal[] { 178m, 50m }, l_charges.Rows.Cast<DataRow>().Select(r => (decimal)r["amt"]));
				Assert.Equal("Handling Fee", l_charges.Rows[1]["name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
