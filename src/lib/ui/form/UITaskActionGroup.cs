using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lib.ui.form
{
	/// <summary>
	/// The task actions a screen adds to the standard ones (customTaskActions.actions in the designers).
	/// </summary>
	[ToolboxItem(false)]
	public class UITaskActionGroup : Component
	{
		public List<UITaskAction> actions = new List<UITaskAction>();

		public UITaskActionGroup()
		{
		}

		public UITaskActionGroup(IContainer a_container)
		{
			if (a_container != null)
			{
				a_container.Add(this);
			}
		}
	}
}
