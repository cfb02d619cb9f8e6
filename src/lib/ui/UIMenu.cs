using System.Windows.Forms;
using lib.core;

namespace lib.ui
{
	/// <summary>
	/// A menu bar made from a menu model.
	/// </summary>
	public class UIMenu : MenuStrip
	{
		/// <summary>The model the menu was made from.</summary>
		public MenuModel model;

		public UIMenu(MenuModel a_model)
		{
			model = a_model;
		}
	}
}
