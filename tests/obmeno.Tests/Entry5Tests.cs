using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client Account (EVRERO) and Order Input Shortcuts: an entry opened or saved, used the user's way.</summary>
	public class Entry5Tests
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

	}
}
