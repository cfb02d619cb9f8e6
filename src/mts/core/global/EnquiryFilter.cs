using System;
using System.Windows.Forms;

namespace mts.core.global
{
	/// <summary>
	/// The conditions of an enquiry screen (filter): each one is the box of the screen named after it.
	/// </summary>
	public class EnquiryFilter
	{
		private Control m_view;

		public EnquiryFilter(Control a_view)
		{
			m_view = a_view;
		}

		/// <summary>The trimmed text of the condition's box, or null when the screen has no box of that name.</summary>
		public string getValue(string a_name)
		{
			Control[] l_found = m_view.Controls.Find(a_name, true);
			return l_found.Length > 0 ? l_found[0].Text.Trim() : null;
		}
	}
}
