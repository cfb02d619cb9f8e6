using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>BSS Cross Device, opened from the function list: Retrieve Trade lists the broker's trades.</summary>
	public class BssCrossDeviceTradesTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(a_view);
		}

		private static void click(object a_view, string a_button)
		{
			typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(field<Button>(a_view, a_button), new object[] { System.EventArgs.Empty });
		}

		[Fact]
		public void bssCrossDeviceListsTheBrokerTradesWithTheCounterBroker()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BSSCrossDevice");
			UIFunctionFormView l_view = l_form.view;
			field<Control>(l_view, "txtOG").Text = "BSS1";
			field<Control>(l_view, "txtBroker").Text = "12";
			field<Control>(l_view, "txtTradeMarket").Text = "MAIN";
			click(l_view, "btnRetrieveTrade");
			DataTable l_trades = field<DataSet>(l_view, "dataSet").Tables["trades"];
			Assert.Equal(4, l_trades.Rows.Count);
			Assert.Equal("00005", l_trades.Rows[0]["scty_code"]);
			Assert.Equal("20", l_trades.Rows[0]["counter_broker"]);
			Assert.Equal("30", l_trades.Rows[1]["counter_broker"]);
			Assert.False(field<Button>(l_view, "btnNextTrades").Enabled);
			l_form.Dispose();
		}
	}
}
