using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A drop-down of Y, N or the default (empty, stored as null), its value bound to a column of
	/// bindingDataSource (bindingDataMember).
	/// </summary>
	public class UIComboYesNoDefault : ComboBox
	{
		#region Fields

		private UIBinding m_binding;

		#endregion

		#region Constructors

		public UIComboYesNoDefault()
			: base()
		{
			m_binding = new UIBinding(this, "SelectedValue");
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			DataTable l_table = new DataTable("YesNoDefault");
			l_table.Columns.Add("value", typeof(string));
			l_table.Columns.Add("text", typeof(string));
			l_table.Rows.Add(null, "");
			l_table.Rows.Add("Y", "Y");
			l_table.Rows.Add("N", "N");
			this.DisplayMember = "text";
			this.ValueMember = "value";
			this.DataSource = l_table;
		}

		#endregion

		#region Properties

		/// <summary>
		/// A read-only box shows its value but cannot be changed.
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return !this.Enabled; }
			set { this.Enabled = !value; }
		}

		[DefaultValue(null)]
		public object bindingDataSource
		{
			get { return m_binding.dataSource; }
			set { m_binding.dataSource = value; }
		}

		[DefaultValue(null)]
		public string bindingDataMember
		{
			get { return m_binding.dataMember; }
			set { m_binding.dataMember = value; }
		}

		#endregion
	}
}
