using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The price, product and SP screens after the fourth round, used the user's way.</summary>
	public class RegressionRTests
	{
		/// <summary>Product Groups > Add: the product lookup shows the columns the group takes (no second name column), and the product picked joins the group with its name.</summary>
		[Fact]
		public void productGroupAddLooksUpUnderTheColumnsItTakes()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductGroup");
			string[] l_shown = null;
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				foreach (lib.ui.appform.UIViewLookup l_lookup in Application.OpenForms.OfType<lib.ui.appform.UIViewLookup>().ToArray())
				{
					l_shown = l_lookup.gridLookup.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName).ToArray();
					DataTable l_products = (DataTable)l_lookup.gridLookup.DataSource;
					l_lookup.gridLookup.Row = l_products.Rows.IndexOf(l_products.Select("product_id = 'HKEX:00005'")[0]);
					l_lookup.DialogResult = DialogResult.OK;
				}
			};
			try
			{
				l_user.Start();
				((Button)FrameworkFaultsTests.field(l_form.view, "btnAdd")).PerformClick();
				DataTable l_members = (DataTable)FrameworkFaultsTests.field(l_form.view, "tableGroupMember");
				Assert.DoesNotContain("product_name", l_shown);
				Assert.Equal("HSBC Holdings", l_members.Select("product_id = 'HKEX:00005'")[0]["name"]);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}
	}
}
