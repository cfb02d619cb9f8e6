using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// Ties columns of an input box's row to its controls: when the box gets its row each bound
	/// control shows the column's value, and on OK the text of each bound input control (not a
	/// label) goes back into the row.
	/// </summary>
	public class UIDataRowHandler
	{
		private UIDetailDataRowInputView m_view;
		private List<KeyValuePair<string, Control>> m_bindings = new List<KeyValuePair<string, Control>>();

		public UIDataRowHandler(UIDetailDataRowInputView a_view)
		{
			m_view = a_view;
			m_view.DataRowChanged += new EventHandler(view_DataRowChanged);
			m_view.BeforeOK += new EventHandler(view_BeforeOK);
		}

		/// <summary>Binds column a_column of the row to a_control.</summary>
		public void bind(string a_column, Control a_control)
		{
			m_bindings.Add(new KeyValuePair<string, Control>(a_column, a_control));
			showValue(a_column, a_control);
		}

		private void showValue(string a_column, Control a_control)
		{
			DataRow l_row = m_view.dataRow;
			if (l_row != null && l_row.Table.Columns.Contains(a_column))
			{
				if (a_control is CheckBox)
				{
					((CheckBox)a_control).Checked = l_row[a_column] is bool && (bool)l_row[a_column];
					return;
				}
				if (a_control is ComboBox && !string.IsNullOrEmpty(((ComboBox)a_control).ValueMember))
				{
					((ComboBox)a_control).SelectedValue = l_row[a_column];
					return;
				}
				a_control.Text = Library.toString(l_row[a_column]);
			}
		}

		private void view_DataRowChanged(object sender, EventArgs e)
		{
			foreach (KeyValuePair<string, Control> l_binding in m_bindings)
			{
				showValue(l_binding.Key, l_binding.Value);
			}
		}

		private void view_BeforeOK(object sender, EventArgs e)
		{
			writeRow();
		}

		/// <summary>Puts the values of the bound input controls into the row.</summary>
		public void writeRow()
		{
			DataRow l_row = m_view.dataRow;
			if (l_row == null)
			{
				return;
			}
			foreach (KeyValuePair<string, Control> l_binding in m_bindings)
			{
				if (!(l_binding.Value is Label) && l_row.Table.Columns.Contains(l_binding.Key))
				{
					if (l_binding.Value is CheckBox)
					{
						l_row[l_binding.Key] = ((CheckBox)l_binding.Value).Checked;
						continue;
					}
					if (l_binding.Value is ComboBox && !string.IsNullOrEmpty(((ComboBox)l_binding.Value).ValueMember))
					{
						l_row[l_binding.Key] = ((ComboBox)l_binding.Value).SelectedValue ?? DBNull.Value;
						continue;
					}
					string l_text = l_binding.Value.Text;
					l_row[l_binding.Key] = l_text.Length == 0 ? (object)DBNull.Value : l_text;
				}
			}
		}

		/// <summary>Binds column a_column of the row to a_control (the arguments the other way round).</summary>
		public void bind(Control a_control, string a_column)
		{
			bind(a_column, a_control);
		}
	}
}
