using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The Products screen, driven as a user does.</summary>
	public class ProductSaveTests
	{
		private static T field<T>(object a_object, Type a_type, string a_name)
		{
			return (T)a_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(a_object);
		}

		/// <summary>A product saved on Products keeps its bid, ask and nominal price: after the save the screen sends the price feed its previous close alone.</summary>
		[Fact]
		public void productSavedKeepsItsLivePrices()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.Product");
			try
			{
				l_form.Show();
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				l_view.datasetControl.EditMasterRow["exchange_code"] = "HKEX";
				l_view.datasetControl.EditMasterRow["product_code"] = "00941";
				l_view.performTask(l_view.tbOpen);
				DataRow l_product = ServerData.getTable("product").Select("product_id = 'HKEX:00941'")[0];
				object[] l_prices = { l_product["bid"], l_product["ask"], l_product["nominal"] };
				l_view.datasetControl.EditMasterRow["spread"] = 0.1m;
				l_view.performTask(l_view.tbSave);
				Assert.Equal(0.1m, l_product["spread"]);
				Assert.Equal(l_prices, new object[] { l_product["bid"], l_product["ask"], l_product["nominal"] });
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
