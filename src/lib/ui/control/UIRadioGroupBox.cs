using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A group of UIRadioButtons whose Value is the checkedValue of the checked button, so the
	/// group can be bound to one column.
	/// </summary>
	public class UIRadioGroupBox : GroupBox
	{
		#region Fields

		private UIBinding m_binding;

		#endregion

		#region Events

		public event EventHandler ValueChanged;

		#endregion

		#region Constructors

		public UIRadioGroupBox()
			: base()
		{
			m_binding = new UIBinding(this, "Value");
		}

		#endregion

		#region Properties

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

		/// <summary>
		/// checkedValue of the checked button, null when none is checked; setting it checks the
		/// button with that value (and unchecks all when none has it).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get
			{
				foreach (Control l_control in this.Controls)
				{
					UIRadioButton l_button = l_control as UIRadioButton;
					if (l_button != null && l_button.Checked)
					{
						return l_button.checkedValue;
					}
				}
				return null;
			}
			set
			{
				string l_value = (value == null || value == DBNull.Value) ? null : Convert.ToString(value);
				foreach (Control l_control in this.Controls)
				{
					UIRadioButton l_button = l_control as UIRadioButton;
					if (l_button != null)
					{
						l_button.Checked = (l_value != null && l_value == l_button.checkedValue);
					}
				}
			}
		}

		#endregion

		#region Methods

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			RadioButton l_button = e.Control as RadioButton;
			if (l_button != null)
			{
				l_button.CheckedChanged += new EventHandler(button_CheckedChanged);
			}
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			RadioButton l_button = e.Control as RadioButton;
			if (l_button != null)
			{
				l_button.CheckedChanged -= new EventHandler(button_CheckedChanged);
			}
			base.OnControlRemoved(e);
		}

		private void button_CheckedChanged(object a_sender, EventArgs a_e)
		{
			if (((RadioButton)a_sender).Checked)
			{
				EventHandler l_handler = this.ValueChanged;
				if (l_handler != null)
				{
					l_handler(this, a_e);
				}
			}
		}

		#endregion
	}
}
