using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;

namespace lib.ui.view
{
	/// <summary>
	/// A picker dialog over a list (dataSource: the first column the value, the second the text): one entry, or
	/// several with multiSelect. selectedValue is the value picked, or the string[] of values with multiSelect.
	/// </summary>
	public class ViewListSelection : UIView
	{
		private CheckedListBox m_list = new CheckedListBox();
		private Button m_ok = new Button();
		private Button m_cancel = new Button();
		private DataTable m_dataSource;
		private object m_selectedValue;

		/// <summary>Several entries may be ticked.</summary>
		public bool multiSelect;

		public ViewListSelection()
		{
			m_list.Dock = DockStyle.Fill;
			m_list.CheckOnClick = true;
			m_list.ItemCheck += new ItemCheckEventHandler(list_ItemCheck);
			FlowLayoutPanel l_buttons = new FlowLayoutPanel();
			l_buttons.Dock = DockStyle.Bottom;
			l_buttons.AutoSize = true;
			l_buttons.FlowDirection = FlowDirection.RightToLeft;
			m_ok.Text = ClientInfo.msg("Btn.OK");
			m_ok.DialogResult = DialogResult.OK;
			m_ok.Click += new EventHandler(ok_Click);
			m_cancel.Text = ClientInfo.msg("Btn.Cancel");
			m_cancel.DialogResult = DialogResult.Cancel;
			l_buttons.Controls.AddRange(new Control[] { m_cancel, m_ok });
			Controls.Add(m_list);
			Controls.Add(l_buttons);
			AcceptButton = m_ok;
			CancelButton = m_cancel;
			Size = new System.Drawing.Size(260, 240);
		}

		public DataTable dataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				m_list.Items.Clear();
				if (value != null)
				{
					foreach (DataRow l_row in value.Rows)
					{
						m_list.Items.Add(new Entry(l_row[0], value.Columns.Count > 1 ? Convert.ToString(l_row[1]) : Convert.ToString(l_row[0])));
					}
				}
				showSelection();
			}
		}

		public object selectedValue
		{
			get { return m_selectedValue; }
			set
			{
				m_selectedValue = value;
				showSelection();
			}
		}

		private void showSelection()
		{
			List<string> l_values = new List<string>();
			if (m_selectedValue is string[])
			{
				l_values.AddRange((string[])m_selectedValue);
			}
			else if (m_selectedValue != null)
			{
				l_values.Add(Convert.ToString(m_selectedValue));
			}
			for (int i = 0; i < m_list.Items.Count; i++)
			{
				m_list.SetItemChecked(i, l_values.Contains(Convert.ToString(((Entry)m_list.Items[i]).value)));
			}
		}

		private void list_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!multiSelect && e.NewValue == CheckState.Checked)
			{
				for (int i = 0; i < m_list.Items.Count; i++)
				{
					if (i != e.Index && m_list.GetItemChecked(i))
					{
						m_list.SetItemChecked(i, false);
					}
				}
			}
		}

		private void ok_Click(object sender, EventArgs e)
		{
			List<string> l_values = new List<string>();
			foreach (Entry l_entry in m_list.CheckedItems)
			{
				l_values.Add(Convert.ToString(l_entry.value));
			}
			if (multiSelect)
			{
				m_selectedValue = l_values.ToArray();
			}
			else
			{
				m_selectedValue = l_values.Count == 0 ? null : l_values[0];
			}
			DialogResult = DialogResult.OK;
		}

		private class Entry
		{
			public object value;
			private string m_text;

			public Entry(object a_value, string a_text)
			{
				value = a_value;
				m_text = a_text;
			}

			public override string ToString()
			{
				return m_text;
			}
		}
	}
}
