using System.Collections.Generic;
using System.Windows.Forms;

namespace lib.ui.appform
{
	/// <summary>
	/// The panel of an input box's fields: a field is a text box named after its column; the fields of
	/// InputReadOnlyFields cannot be edited.
	/// </summary>
	public class UIInputPanel : Panel
	{
		private readonly lib.util.Set<string> m_readOnlyFields = new lib.util.Set<string>();

		public IEnumerable<string> InputReadOnlyFields
		{
			get { return m_readOnlyFields; }
		}

		/// <summary>Makes the fields a_fields (and only they) read only.</summary>
		public void setInputReadOnlyFields(IEnumerable<string> a_fields)
		{
			m_readOnlyFields.Clear();
			m_readOnlyFields.Union(a_fields);
			foreach (Control l_control in Controls)
			{
				TextBoxBase l_box = l_control as TextBoxBase;
				if (l_box != null)
				{
					l_box.ReadOnly = m_readOnlyFields.Contains(l_box.Name);
				}
			}
		}
	}
}
