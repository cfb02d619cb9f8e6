namespace obmeno.common.DapforBusinessData.Warrant
{
	/// <summary>
	/// A row of the underlying product of a warrant shown in a detail quote window.
	/// </summary>
	public class UnderlyingProductGrid
	{
	}
}
