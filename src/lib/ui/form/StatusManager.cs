using System.Collections;
using System.Windows.Forms;

namespace lib.ui.form
{
	/// <summary>
	/// The status of a screen (FLAG.ADD ...) and the controls it enables: each control is registered
	/// under the statuses it is used in, and processing a status enables those and disables the
	/// other registered ones.
	/// </summary>
	public class StatusManager
	{
		#region Fields
		private Hashtable m_controls = new Hashtable();
		private string m_status;
		#endregion

		#region Methods
		public void add(string a_status, Control a_control)
		{
			ArrayList l_list = (ArrayList)m_controls[a_status];
			if (l_list == null)
			{
				l_list = new ArrayList();
				m_controls[a_status] = l_list;
			}
			l_list.Add(a_control);
		}

		/// <summary>Puts the screen in a_status.</summary>
		public void process(string a_status)
		{
			m_status = a_status;
			ArrayList l_enabled = (ArrayList)m_controls[a_status];
			foreach (DictionaryEntry l_entry in m_controls)
			{
				foreach (Control l_control in (ArrayList)l_entry.Value)
				{
					l_control.Enabled = l_enabled != null && l_enabled.Contains(l_control);
				}
			}
		}

		public string getStatus()
		{
			return m_status;
		}
		#endregion
	}
}
