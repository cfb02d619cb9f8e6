using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client Account (EVRERO) and Order Input Shortcuts: an entry opened or saved, used the user's way.</summary>
	public class AccountAndShortcutEntryTests
	{
		/// <summary>Client Account (EVRERO): ZZ999 typed over C0001 and left with Tab, then Open, is not found; Save then keeps C0001.</summary>
		[Fact]
		public void aCodeNotFoundAfterTabLeavesTheAccountSaved()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAccEVRERO");
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				NotFoundAndBssTests.type(l_view, "txtKey", "C0001");
				l_view.performTask(l_view.tbOpen);
				int l_count = TestSession.messages.Count;
				NotFoundAndBssTests.type(l_view, "txtKey", "ZZ999");
				l_view.performTask(l_view.tbOpen);
				Assert.NotEqual("", FrameworkFaultsTests.newMessages(l_count));
				Assert.Equal("C0001", l_view.Controls.Find("txtKey", true)[0].Text);
				l_view.performTask(l_view.tbSave);
				DataTable l_accounts = obmeno.server.ServerData.getTable("client_acc");
				Assert.Single(l_accounts.Select("client_acc_code = 'C0001'"));
				Assert.Empty(l_accounts.Select("client_acc_code = 'ZZ999'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Input Shortcuts: F11 added and saved, then Search and Save twice, is saved once.</summary>
		[Fact]
		public void aShortcutSavedIsSavedOnce()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputShortcut");
			Timer l_user = new Timer();
			try
			{
				UIListEditFormView l_view = (UIListEditFormView)l_form.view;
				l_user.Interval = 200;
				l_user.Tick += delegate
				{
					Form l_dialog = l_view.editView.FindForm();
					if (l_dialog != null && l_dialog.Visible)
					{
						l_user.Stop();
						foreach (string[] l_pick in new string[][] { new string[] { "txtBS", "B" }, new string[] { "txtExchange", "HKEX" }, new string[] { "txtOrderType", "L" } })
						{
							lib.ui.control.UICombo l_combo = (lib.ui.control.UICombo)FrameworkFaultsTests.field(l_view.editView, l_pick[0]);
							l_combo.Focus();
							l_combo.Value = l_pick[1];
							FrameworkFaultsTests.pressKey(l_combo, Keys.Tab);
						}
						NotFoundAndBssTests.type(l_view.editView, "txtCacc", "C0002");
						NotFoundAndBssTests.type(l_view.editView, "txtProduct", "00005");
						FrameworkFaultsTests.pressKey((Control)FrameworkFaultsTests.field(l_view.editView, "keyExit"), Keys.F11);
						// a click on OK takes the focus from the key box first
						Button l_ok = (Button)FrameworkFaultsTests.field(l_view.editView, "btnOK");
						l_ok.Focus();
						l_ok.PerformClick();
					}
				};
				l_user.Start();
				l_view.performTask(l_view.tbNew);
				for (int i = 0; i < 2; i++)
				{
					l_view.performTask(l_view.tbSave);
					l_view.performTask(l_view.tbSearch);
				}
				Assert.Single(obmeno.server.ServerData.getTable("order_input_shortcuts").Select("shortcut_key_code = 'F11'"));
				Assert.Single(((DataTable)l_view.gridData.DataSource).Select("shortcut_key_code = 'F11'"));
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}
	}
}
