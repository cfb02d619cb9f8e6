namespace lib.core
{
	/// <summary>
	/// The model that a menu (lib.ui.UIMenu) is made from.
	/// </summary>
	public class MenuModel
	{
	}
}
