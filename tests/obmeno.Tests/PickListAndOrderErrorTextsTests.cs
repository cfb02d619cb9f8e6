using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Open's pick lists and the order errors show texts, not keys; PPS DO Transactions opens wide enough for its filters.</summary>
	public class PickListAndOrderErrorTextsTests
	{
		/// <summary>Users, Approval Levels, Account Types, Product Information and Client Account (EVRERO): Open with no key lists the entries under texts, no column headed by its field name.</summary>
		[Fact]
		public void openPickListsHeadTheirColumnsByTexts()
		{
			List<string> l_raw = new List<string>();
			foreach (string l_function in new string[] { "MTS.User", "MTS.ApprovalLevel", "MTS.AccType", "MTS.ProductInfo", "MTS.ClientAccEVRERO" })
			{
				UIFunctionForm l_form = FrameworkFaultsTests.open(l_function);
				List<DataGridViewColumn> l_columns = new List<DataGridViewColumn>();
				Timer l_user = MaintenanceOpenPickTests.pickWhenListed(null, null, l_columns);
				try
				{
					UIControlFormView l_view = (UIControlFormView)l_form.view;
					l_view.performTask(l_view.tbOpen);
					Assert.True(l_columns.Count > 0, l_function + " listed nothing");
					l_raw.AddRange(l_columns.Where(c => c.Visible && c.HeaderText == c.DataPropertyName).Select(c => l_function + ": " + c.HeaderText));
				}
				finally
				{
					l_user.Dispose();
					l_form.Dispose();
				}
			}
			Assert.Empty(l_raw);
		}

		/// <summary>BSS Cross Device: Cancel Selected with no order picked tells so in words, not by the key Error.OrderNotFound.</summary>
		[Fact]
		public void cancelWithNoOrderPickedSaysSo()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BSSCrossDevice");
			try
			{
				Button l_cancel = (Button)FrameworkFaultsTests.field(l_form.view, "btnCancel");
				Assert.Equal("No order is selected, or the order is not found.", Assert.Throws<lib.exception.AppException>(() => l_cancel.PerformClick()).Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>PPS DO Transactions opens wide enough for its filters, up to Clear.</summary>
		[Fact]
		public void ppsDoTransactionsOpensWideEnoughForItsFilters()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PPSDOTransaction");
			try
			{
				Control l_clear = (Control)FrameworkFaultsTests.field(l_form.view, "btnClear");
				Assert.True(l_clear.Parent.Right <= l_form.view.ClientSize.Width && l_clear.Right <= l_clear.Parent.ClientSize.Width && l_clear.Bottom <= l_clear.Parent.ClientSize.Height, l_clear.Bounds + " in " + l_clear.Parent.ClientSize);
				Assert.True(l_clear.Parent.Height < l_form.view.ClientSize.Height / 2, "the filters take " + l_clear.Parent.Height + " of " + l_form.view.ClientSize.Height);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
