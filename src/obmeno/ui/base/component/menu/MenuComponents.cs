/*
 * Menu built from a MenuModel by UIMenu, adding nothing of its own.
 */
using System.Windows.Forms;
using lib.ui;
using lib.core;
using lib.common;

namespace obmeno.ui.@base.component.menu
{
	public class MenuComponents : UIMenu
	{
		public MenuComponents(MenuModel model)
			: base(model)
		{
		}
	}
}
