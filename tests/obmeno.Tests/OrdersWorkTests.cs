using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The screens of orders after entry (journals, enquiry, trades, dealer screens) worked as a user works them: opened from the menu function, keyed, retrieved.</summary>
	public class OrdersWorkTests
	{
		private static T field<T>(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		/// <summary>Lets the shown screens paint for a_ms milliseconds.</summary>
		private static void pump(int a_ms)
		{
			DateTime l_until = DateTime.Now.AddMilliseconds(a_ms);
			while (DateTime.Now < l_until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		[Fact]
		public void shownOrderJournal2PaintsItsRowsAfterRefreshAndGoesOn()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal2");
			try
			{
				l_form.Show();
				ViewOrderJournal2 l_journal = (ViewOrderJournal2)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
				DateTime l_start = DateTime.Now;
				pump(300);
				// the painted rows no longer ask for another paint each time, so the pump comes back
				Assert.True(DateTime.Now - l_start < TimeSpan.FromSeconds(5));
				Assert.Contains(field<ViewOrders2>(l_journal, "viewOrder").grid.Rows, r => (string)UIGrid2.getDataRow(r)["order_id"] == "O000001");
			}
			finally
			{
				l_form.Close();
				l_form.Dispose();
			}
		}

		[Fact]
		public void clientOrderJournalBloombergOpensWithoutErrorAndShowsTheBloombergStatus()
		{
			int l_shown = TestSession.messages.Count;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClOrderJournalBloomberg");
			try
			{
				GridEX l_grid = field<GridEX>(field<ViewClOrders>(l_form.view, "viewData"), "gridData");
				GridEXRow l_row = l_grid.GetRows().First(r => (string)r.Cells["cacc_order_no"].Value == "CL00001");
				// a new client order is SENT to Bloomberg
				Assert.Equal("SENT", l_row.Cells["bloomberg_status"].Value);
				Assert.Equal("00700", l_row.Cells["product_id"].Value);
				Assert.Equal(l_shown, TestSession.messages.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
