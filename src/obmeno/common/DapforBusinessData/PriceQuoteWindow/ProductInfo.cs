namespace obmeno.common.DapforBusinessData.PriceQuoteWindow
{
	/// <summary>
	/// A row of the product data grid of a detail quote window (the QUARITIX panels bind a list of them; their grids are filled from the panel's own storages).
	/// </summary>
	public class ProductInfo
	{
	}
}
