using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens show the texts of the message keys their designers and code name, not the keys.</summary>
	public class TextsTests
	{
		internal static T field<T>(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		internal static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		private static List<string> texts(Control a_parent)
		{
			List<string> l_texts = new List<string>();
			foreach (Control l_control in a_parent.Controls)
			{
				l_texts.Add(l_control.Text);
				l_texts.AddRange(texts(l_control));
			}
			return l_texts;
		}

		internal static string text(UIFunctionForm a_form, string a_name)
		{
			return a_form.view.Controls.Find(a_name, true)[0].Text;
		}

		[Fact]
		public void screensShowTheTextsOfTheirKeys()
		{
			UIFunctionForm l_form = open("MTS.UserSetting");
			List<string> l_texts = texts(l_form.view);
			l_form.Dispose();
			Assert.Contains("Go To Client", l_texts);
			Assert.Contains("Enquire Trade", l_texts);
			Assert.Contains("Active Client List", l_texts);
			Assert.DoesNotContain(l_texts, t => t.StartsWith("OrderInputShortcutKey.") || t.StartsWith("Btn."));
			foreach (string l_function in new string[] { "MTS.ProductGroup", "MTS.AEGroup", "MTS.AEMultiGroup" })
			{
				l_form = open(l_function);
				string l_box = text(l_form, "uiGroupBox1");
				l_form.Dispose();
				Assert.NotEqual("Msg1", l_box);
			}
			// the account's info view is added to its tab after the screen started
			l_form = open("MTS.CaccPosition");
			Assert.Equal("Client", text(l_form, "lblCode"));
			Assert.Equal("Other Info", text(l_form, "btnOtherInfo"));
			l_form.Dispose();
			l_form = open("MTS.UserWebClient");
			Assert.Equal("User Group", field<UIGrid>(l_form.view, "uiGrid1").RootTable.Columns["usergroup_code"].Caption);
			Assert.Equal("Name", field<UIGrid>(l_form.view, "uiGrid1").RootTable.Columns["name"].Caption);
			l_form.Dispose();
			l_form = open("MTS.TotalNegativeCashBalance");
			Assert.Equal("Cash Balance", field<UIGrid>(l_form.view, "gridCash").RootTable.Columns["cash_bal"].Caption);
			l_form.Dispose();
			// the totals line up in 36 columns in English, the language the screen names "eng"
			l_form = open("MTS.TradeVolume");
			field<obmeno.control.TextBoxClient>(l_form.view, "txtClientACC").setClientAccCode("C0002");
			obmeno.control.TextBoxProduct l_product = field<obmeno.control.TextBoxProduct>(l_form.view, "txtProduct");
			l_product.exchangeCode = "HKEX";
			l_product.setProductCode("00941");
			field<Button>(l_form.view, "btnRefresh").PerformClick();
			string[] l_lines = field<UITextBox>(l_form.view, "txtTradeVol").Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
			l_form.Dispose();
			Assert.Equal(36, Array.Find(l_lines, l => l.StartsWith("Total Sell")).Length);
		}
	}
}
