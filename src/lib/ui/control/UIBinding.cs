using System;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// Binds one property of a control to a column of the control's bindingDataSource (a DataTable,
	/// DataView, DataSet table or BindingSource), as named by bindingDataMember. The widgets keep one
	/// and hand it both whenever either is set, so the order in which the designer sets them does not
	/// matter.
	/// </summary>
	public class UIBinding
	{
		#region Fields

		private Control m_control;
		private string m_property;
		private object m_dataSource = null;
		private string m_dataMember = null;
		private string m_formatString = null;
		private System.Data.DataTable m_table = null;

		#endregion

		#region Events

		/// <summary>Given to each binding made, to turn the bound value into the value shown.</summary>
		public event ConvertEventHandler Format;

		#endregion

		#region Constructors

		public UIBinding(Control a_control, string a_property)
		{
			m_control = a_control;
			m_property = a_property;
			m_control.Disposed += delegate (object sender, EventArgs e)
			{
				if (m_table != null)
				{
					m_table.ColumnChanged -= table_ColumnChanged;
					m_table = null;
				}
			};
			// a list control given its list before it is made takes its parent's binding context under Mono without
			// telling its bindings, and is then made without telling them either (Windows binds when it is made)
			m_control.HandleCreated += delegate (object sender, EventArgs e)
			{
				Binding l_binding = m_control.DataBindings[m_property];
				if (l_binding != null && l_binding.BindingManagerBase == null)
				{
					bind();
				}
			};
		}

		#endregion

		#region Properties

		public object dataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				bind();
			}
		}

		public string dataMember
		{
			get { return m_dataMember; }
			set
			{
				m_dataMember = value;
				bind();
			}
		}

		/// <summary>
		/// Format of a bound value (e.g. "n2", "G"), also given to the binding that stands.
		/// </summary>
		public string formatString
		{
			get { return m_formatString; }
			set
			{
				m_formatString = value;
				Binding l_binding = m_control.DataBindings[m_property];
				if (l_binding != null)
				{
					l_binding.FormatString = value;
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Drops the earlier binding of the property and, when both source and member are given, adds
		/// the new one. A DBNull value shows as an empty text.
		/// </summary>
		private void bind()
		{
			Binding l_old = m_control.DataBindings[m_property];
			if (l_old != null)
			{
				m_control.DataBindings.Remove(l_old);
			}
			if (m_table != null)
			{
				m_table.ColumnChanged -= table_ColumnChanged;
				m_table = null;
			}
			if (m_dataSource == null || string.IsNullOrEmpty(m_dataMember))
			{
				return;
			}
			Binding l_binding = new Binding(m_property, m_dataSource, m_dataMember, true, DataSourceUpdateMode.OnValidation);
			l_binding.NullValue = (m_property == "Text") ? (object)"" : null;
			l_binding.DataSourceNullValue = DBNull.Value;
			if (!string.IsNullOrEmpty(m_formatString))
			{
				l_binding.FormatString = m_formatString;
			}
			if (Format != null)
			{
				l_binding.Format += Format;
			}
			m_control.DataBindings.Add(l_binding);
			// a value the code sets in the current row shows at once (Mono's binding waits for a reset)
			m_table = (m_dataSource is System.Data.DataView) ? ((System.Data.DataView)m_dataSource).Table : m_dataSource as System.Data.DataTable;
			if (m_table != null)
			{
				m_table.ColumnChanged += table_ColumnChanged;
			}
		}

		private void table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			Binding l_binding = m_control.DataBindings[m_property];
			if (m_control.IsDisposed || l_binding == null || l_binding.BindingManagerBase == null || e.Column.ColumnName != m_dataMember || l_binding.BindingManagerBase.Position < 0)
			{
				return;
			}
			System.Data.DataRowView l_current = l_binding.BindingManagerBase.Current as System.Data.DataRowView;
			if (l_current != null && l_current.Row == e.Row)
			{
				l_binding.ReadValue();
			}
		}

		#endregion
	}
}
