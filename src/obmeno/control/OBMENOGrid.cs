namespace obmeno.control
{
	/// <summary>
	/// The product's grid of records: a lib.ui.control.UIGridEx.
	/// </summary>
	public class OBMENOGrid : lib.ui.control.UIGridEx
	{
	}
}
