using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The price screens of the second pass, opened through the main window's function list.</summary>
	public class Prices2PushTests
	{
		private static object field(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>Quote detail 7 opens with its four depth grids; its fit menu narrows their columns.</summary>
		[Fact]
		public void quoteDetail7FitsItsDepthGridsToSmall()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteDetailVELTEVEL7");
			try
			{
				Assert.IsType<ViewPriceQuoteDetailVELTEVEL7>(l_form.view);
				UIGrid l_grid = (UIGrid)field(l_form.view, "gridODAsk");
				Assert.Equal(4, l_grid.RootTable.Columns.Count);
				ContextMenu l_menu = l_grid.ContextMenu;
				l_menu.MenuItems[0].PerformClick();
				Assert.Equal(40, l_grid.RootTable.Columns[0].Width);
				l_menu.MenuItems[1].PerformClick();
				Assert.Equal(64, l_grid.RootTable.Columns[3].Width);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
