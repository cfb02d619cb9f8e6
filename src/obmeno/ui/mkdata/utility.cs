using System.Collections.Generic;
using System.Windows.Forms;

namespace obmeno.ui.mkdata
{
	/// <summary>Helpers of the chart setting panels.</summary>
	public static class utility
	{
		/// <summary>The text of every named control inside a_panel (at any depth), by name: the tag map a setting panel keeps of its inputs.</summary>
		public static Dictionary<string, string> getControlTag(Control a_panel)
		{
			Dictionary<string, string> l_tags = new Dictionary<string, string>();
			addControlTags(a_panel, l_tags);
			return l_tags;
		}

		private static void addControlTags(Control a_parent, Dictionary<string, string> a_tags)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				if (!string.IsNullOrEmpty(l_control.Name))
				{
					a_tags[l_control.Name] = l_control.Text;
				}
				addControlTags(l_control, a_tags);
			}
		}
	}
}
