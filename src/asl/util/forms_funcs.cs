using System;
using System.Windows.Forms;

namespace asl.util
{
	/// <summary>
	/// Helpers on forms and their controls.
	/// </summary>
	public class forms_funcs
	{
		/// <summary>
		/// The nearest parent of a_control (a_control itself excluded) that is of a_type or derives
		/// from it; null when none is.
		/// </summary>
		public static Control FindFirstOfControlParentType(Control a_control, Type a_type)
		{
			Control l_parent = a_control == null ? null : a_control.Parent;
			while (l_parent != null && !a_type.IsInstanceOfType(l_parent))
			{
				l_parent = l_parent.Parent;
			}
			return l_parent;
		}
	}
}
