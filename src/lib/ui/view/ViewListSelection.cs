using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using lib.ui.control;

namespace lib.ui.view
{
	/// <summary>
	/// A dialog that picks one or (multiSelect) several values of a list (dataSource), each shown in the
	/// user's language; selectedValue is the value, or the string[] of values, picked.
	/// </summary>
	public class ViewListSelection : UIView
	{
		private CheckedListBox m_list;
		private Button m_ok;
		private Button m_cancel;
		private object m_dataSource;
		private object m_selectedValue;
		private bool m_multiSelect;

		public ViewListSelection()
		{
			m_list = new CheckedListBox();
			m_list.CheckOnClick = true;
			m_list.SetBounds(8, 8, 240, 160);
			m_list.ItemCheck += new ItemCheckEventHandler(list_ItemCheck);
			m_ok = new Button();
			m_ok.Text = "OK";
			m_ok.SetBounds(92, 176, 75, 23);
			m_ok.Click += delegate { accept(); };
			m_cancel = new Button();
			m_cancel.Text = "Cancel";
			m_cancel.SetBounds(173, 176, 75, 23);
			m_cancel.Click += delegate { closeWindow(DialogResult.Cancel); };
			this.Controls.Add(m_list);
			this.Controls.Add(m_ok);
			this.Controls.Add(m_cancel);
			this.Size = new System.Drawing.Size(256, 208);
			this.AcceptButton = m_ok;
			this.CancelButton = m_cancel;
		}

		public object dataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				m_list.Items.Clear();
				foreach (object l_value in (IEnumerable)value)
				{
					m_list.Items.Add(new Item(l_value));
				}
				showSelection();
			}
		}

		public bool multiSelect
		{
			get { return m_multiSelect; }
			set { m_multiSelect = value; }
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

		public override void initializeUI()
		{
			m_ok.Text = Translator.translate("Btn.OK");
			m_cancel.Text = Translator.translate("Btn.Cancel");
		}

		private void showSelection()
		{
			List<object> l_selected = new List<object>();
			if (m_selectedValue is string[])
			{
				l_selected.AddRange((string[])m_selectedValue);
			}
			else if (m_selectedValue != null)
			{
				l_selected.Add(m_selectedValue);
			}
			for (int i = 0; i < m_list.Items.Count; i++)
			{
				m_list.SetItemChecked(i, l_selected.Contains(((Item)m_list.Items[i]).value));
			}
		}

		/// <summary>Without multiSelect, checking one value unchecks the others.</summary>
		private void list_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!m_multiSelect && e.NewValue == CheckState.Checked)
			{
				foreach (int l_index in m_list.CheckedIndices)
				{
					if (l_index != e.Index)
					{
						m_list.SetItemCheckState(l_index, CheckState.Unchecked);
					}
				}
			}
		}

		private void accept()
		{
			List<string> l_values = new List<string>();
			foreach (Item l_item in m_list.CheckedItems)
			{
				l_values.Add(System.Convert.ToString(l_item.value));
			}
			if (m_multiSelect)
			{
				m_selectedValue = l_values.ToArray();
			}
			else
			{
				m_selectedValue = l_values.Count > 0 ? l_values[0] : null;
			}
			closeWindow(DialogResult.OK);
		}

		private class Item
		{
			public object value;

			public Item(object a_value)
			{
				value = a_value;
			}

			public override string ToString()
			{
				return Translator.translate(System.Convert.ToString(value));
			}
		}
	}
}
