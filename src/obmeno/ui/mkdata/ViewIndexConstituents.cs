using lib.ui.form;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// The index constituents input screen that a market data detail panel may be linked to
	/// (ViewMarketDataDetail.setInputForm3).
	/// </summary>
	public class ViewIndexConstituents : UIFunctionFormView
	{
	}
}
