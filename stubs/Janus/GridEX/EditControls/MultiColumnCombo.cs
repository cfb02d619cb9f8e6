// Stand-in for the Janus GridEX MultiColumnCombo, written for this project: a ComboBox bound to
// DataSource, showing DisplayMember and giving the ValueMember field of the chosen row as Value.
// The drop-down columns of DesignTimeLayout are kept; when no DisplayMember is set the combo
// shows the first layout column's field.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class MultiColumnCombo : ComboBase
	{
		#region fields
		private object m_value;
		private GridEXLayout m_designTimeLayout;
		private GridEXTable m_layoutTable = new GridEXTable();
		private GridEXDropDown m_dropDown = new GridEXDropDown();
		private bool m_settingValue;
		#endregion

		public event EventHandler ValueChanged;

		#region properties
		public GridEXLayout DesignTimeLayout
		{
			get { return m_designTimeLayout; }
			set
			{
				m_designTimeLayout = value;
				GridEX l_reader = new GridEX();
				if (value != null)
				{
					value.applyTo(l_reader);
				}
				m_layoutTable = l_reader.RootTable;
				l_reader.Dispose();
			}
		}

		/// <summary>The columns of the drop-down list (from the layout).</summary>
		public GridEXTable DropDownTable
		{
			get { return m_layoutTable; }
		}

		public GridEXDropDown DropDownList
		{
			get { return m_dropDown; }
		}

		/// <summary>The ValueMember field of the chosen row (or the chosen item); a value set that no row holds is kept as is.</summary>
		[Bindable(true)]
		public object Value
		{
			get
			{
				if (SelectedIndex >= 0)
				{
					return string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue;
				}
				return m_value;
			}
			set
			{
				object l_old = Value;
				m_settingValue = true;
				try
				{
					m_value = value;
					int l_index = indexOfValue(value);
					SelectedIndex = l_index;
					if (l_index < 0 && DropDownStyle != ComboBoxStyle.DropDownList)
					{
						Text = (value == null || value is DBNull) ? "" : value.ToString();
					}
				}
				finally
				{
					m_settingValue = false;
				}
				if (!object.Equals(l_old, Value))
				{
					OnValueChanged(EventArgs.Empty);
				}
			}
		}
		#endregion

		#region methods
		private int indexOfValue(object a_value)
		{
			if (a_value == null || a_value is DBNull)
			{
				return -1;
			}
			for (int i = 0; i < Items.Count; i++)
			{
				object l_itemValue = string.IsNullOrEmpty(ValueMember) ? Items[i] : FilterItemOnProperty(Items[i], ValueMember);
				if (object.Equals(l_itemValue, a_value) || (l_itemValue != null && l_itemValue.ToString() == a_value.ToString()))
				{
					return i;
				}
			}
			return -1;
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		/// <summary>A new list keeps the value: no row is picked for it, as the combo of the library does.</summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			object l_value = m_value;
			m_settingValue = true;
			try
			{
				base.OnDataSourceChanged(e);
				m_value = l_value;
				SelectedIndex = indexOfValue(l_value);
			}
			finally
			{
				m_settingValue = false;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!m_settingValue)
			{
				m_value = SelectedIndex >= 0 ? Value : null;
				OnValueChanged(EventArgs.Empty);
			}
		}

		protected override void OnFormat(ListControlConvertEventArgs e)
		{
			base.OnFormat(e);
			if (string.IsNullOrEmpty(DisplayMember) && !(e.ListItem is string))
			{
				foreach (GridEXColumn l_col in m_layoutTable.Columns)
				{
					if (l_col.Visible && !string.IsNullOrEmpty(l_col.DataMember))
					{
						object l_field = FilterItemOnProperty(e.ListItem, l_col.DataMember);
						if (l_field != null)
						{
							e.Value = l_field.ToString();
						}
						break;
					}
				}
			}
		}
		#endregion
	}
}
