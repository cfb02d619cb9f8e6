using System.Data;
using System.Reflection;
using lib.ui.form;
using obmeno.control;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Product Conversion (GARTEVO), opened from the main form's function list.</summary>
	public class ProductConversionTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		[Fact]
		public void productConversionOpensInAddModeWithTheExchangesOfTheBackEnd()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductConversionGARTEVO");
			l_form.Show();
			try
			{
				UIFunctionFormView l_view = l_form.view;
				Assert.Equal(lib.core.Constant.PERM_ADD, l_view.Permission);
				Assert.False(field<TextBoxProduct>(l_view, "fromProductCode").Enabled);
				DataTable l_exchanges = (DataTable)field<TextBoxExchange>(l_view, "toExchange").DataSource;
				Assert.Equal(ServerData.getTable("exchanges").Rows.Count, l_exchanges.Select("exchange is not null").Length);
				Assert.Single(l_exchanges.Select("exchange = 'HKEX'"));
			}
			finally
			{
				l_form.Close();
			}
		}
	}
}
