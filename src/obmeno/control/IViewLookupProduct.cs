using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace obmeno.control
{
	/// <summary>
	/// A product lookup view (all products, funds, bonds ...): it is shown as a dialog over
	/// a_control and hands back the product row(s) chosen, or null when none is.
	/// </summary>
	public interface IViewLookupProduct
	{
		DataRow showLookup(IWin32Window a_control, string a_default_exchange);

		IList showLookupMultiSelect(IWin32Window a_control, string a_default_exchange);

		void showAllProductGroup(bool a_show);

		void showAllProducts(bool a_show);
	}
}
