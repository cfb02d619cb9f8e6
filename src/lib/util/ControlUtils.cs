using System.Windows.Forms;

namespace lib.util
{
	public class ControlUtils
	{
		/// <summary>The form that holds a_control; null when it is no control or not on a form.</summary>
		public static Form get_form(object a_control)
		{
			Control l_control = a_control as Control;
			if (l_control == null)
			{
				return null;
			}
			return l_control as Form ?? l_control.FindForm();
		}
	}
}
