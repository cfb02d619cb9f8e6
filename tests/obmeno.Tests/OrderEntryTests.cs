using System.Data;
using System.Linq;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order entry and futures and options screens, opened through the main window's function list.</summary>
	public partial class OrderEntryTests
	{
		[Fact]
		public void spTradeJournalOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPTradeJournal");
			try
			{
				Assert.IsType<ViewSPTradeJournal>(l_form.view);
				Assert.Equal("SP Trade Journal", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The global order input with its condition panel, whose lists come from the stand-in's order condition tables.</summary>
		[Fact]
		public void globalOrderInputListsTheConditionsOfTheStandIn()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobal");
			try
			{
				Assert.IsType<ViewOrderInputGlobal>(l_form.view);
				l_form.Show();
				UILookupField l_cond = (UILookupField)l_form.view.Controls.Find("txtCond", true)[0];
				l_cond.selectValue("IOC");
				Assert.Equal("IOC", l_cond.SelectedValue);
				DataTable l_list = (DataTable)l_cond.DataSource;
				Assert.Contains(l_list.Rows.Cast<DataRow>(), r => (string)r["text"] == "IOC Immediate or cancel");
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
