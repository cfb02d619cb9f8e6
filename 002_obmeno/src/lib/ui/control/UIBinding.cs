using System;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// Binds one property of a control to a column of the control's bindingDataSource (a DataTable,
	/// DataView, DataSet table or BindingSource), as named by bindingDataMember. The widgets call
	/// it whenever either of the two is set, so the order in which the designer sets them does not
	/// matter.
	/// </summary>
	public static class UIBinding
	{
		#region Methods

		public static void bind(Control a_control, string a_property, object a_source, string a_member)
		{
			bind(a_control, a_property, a_source, a_member, null);
		}

		/// <summary>
		/// Drops the earlier binding of a_property and, when both source and member are given, adds
		/// the new one. A DBNull value shows as an empty text.
		/// </summary>
		public static void bind(Control a_control, string a_property, object a_source, string a_member, string a_format)
		{
			Binding l_old = a_control.DataBindings[a_property];
			if (l_old != null)
			{
				a_control.DataBindings.Remove(l_old);
			}
			if (a_source == null || string.IsNullOrEmpty(a_member))
			{
				return;
			}
			Binding l_binding = new Binding(a_property, a_source, a_member, true, DataSourceUpdateMode.OnValidation);
			l_binding.NullValue = (a_property == "Text") ? (object)"" : null;
			l_binding.DataSourceNullValue = DBNull.Value;
			if (!string.IsNullOrEmpty(a_format))
			{
				l_binding.FormatString = a_format;
			}
			a_control.DataBindings.Add(l_binding);
		}

		#endregion
	}
}
