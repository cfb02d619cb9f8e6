using System.Collections.Generic;
using lib.data;

namespace lib.ui.entity
{
	/// <summary>
	/// The parameters of a view's entity (ep): values by name, each checked by its header field first
	/// (Binder.HeaderPanel); the view's data object reads its rows with them.
	/// </summary>
	public class EntityParameters
	{
		private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
		private readonly EntityBinder m_binder = new EntityBinder();

		public EntityBinder Binder
		{
			get { return m_binder; }
		}

		/// <summary>The value of a_name: the text of its field's control (null when empty), else the value set, else null.</summary>
		public object get(string a_name)
		{
			EntityField l_field = m_binder.HeaderPanel.get(a_name);
			if (l_field.control != null)
			{
				string l_text = l_field.control.Text.Trim();
				return l_text.Length == 0 ? null : l_text;
			}
			object l_value;
			return m_values.TryGetValue(a_name, out l_value) ? l_value : null;
		}

		/// <summary>Gives a_name the value a_value (into its field's control when it has one), when its field takes it.</summary>
		public void set(string a_name, object a_value)
		{
			EntityField l_field = m_binder.HeaderPanel.get(a_name);
			if (l_field.accept(a_value))
			{
				m_values[a_name] = a_value;
				if (l_field.control != null)
				{
					l_field.control.Text = a_value == null ? "" : System.Convert.ToString(a_value);
				}
			}
		}

		/// <summary>The values that are set (not null), as query parameters.</summary>
		public ParameterRow toParameterRow()
		{
			ParameterRow l_row = new ParameterRow();
			foreach (KeyValuePair<string, object> l_value in m_values)
			{
				if (l_value.Value != null)
				{
					l_row.addParameter(l_value.Key, l_value.Value);
				}
			}
			return l_row;
		}
	}
}
