using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A drop-down of Y, N or the default (empty, stored as null), its Value bound to a column of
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
			// the box's own list, bound by its Value: Mono fills a list bound by DataSource only once the
			// box has a binding context, and the value bound before that showed blank
			m_binding = new UIBinding(this, "Value");
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Items.AddRange(new object[] { "", "Y", "N" });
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

		/// <summary>Y, N, or null for the default.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return this.SelectedIndex <= 0 ? null : this.SelectedItem; }
			set { this.SelectedIndex = Math.Max(0, this.Items.IndexOf(value == null || value == DBNull.Value ? "" : value.ToString())); }
		}

		/// <summary>Raised when Value changes.</summary>
		public event EventHandler ValueChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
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
