using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A box that records a key combination instead of text: pressing keys sets the key, Delete or
	/// Backspace alone clears it. Value is the key in its Keys.ToString() form ("F5", "S, Control"),
	/// which is how the shortcut tables store it and how KeyDown handlers compare it.
	/// </summary>
	public class UIShortcutKeyEdit : TextBox
	{
		#region Fields

		private Keys m_key = Keys.None;
		private UIBinding m_binding;

		#endregion

		#region Events

		public event EventHandler ValueChanged;

		#endregion

		#region Constructors

		public UIShortcutKeyEdit()
			: base()
		{
			m_binding = new UIBinding(this, "Value");
			this.ReadOnly = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ShortcutsEnabled = false;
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
		/// The shown text; empty for no key.
		/// </summary>
		[DefaultValue(null)]
		public string KeyText
		{
			get { return this.Text; }
			set { this.Text = value ?? ""; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Keys Key
		{
			get { return m_key; }
		}

		/// <summary>
		/// The key as stored: Keys.ToString(), or null for none.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return (m_key == Keys.None) ? null : m_key.ToString(); }
			set
			{
				Keys l_key = Keys.None;
				if (value is Keys)
				{
					l_key = (Keys)value;
				}
				else if (value != null && value != DBNull.Value && Convert.ToString(value).Length > 0)
				{
					l_key = (Keys)Enum.Parse(typeof(Keys), Convert.ToString(value), true);
				}
				setKey(l_key);
			}
		}

		#endregion

		#region Methods

		public void setKey(Keys a_key)
		{
			bool l_changed = (a_key != m_key);
			m_key = a_key;
			this.Text = (a_key == Keys.None) ? "" : new KeysConverter().ConvertToString(a_key);
			if (l_changed)
			{
				EventHandler l_handler = this.ValueChanged;
				if (l_handler != null)
				{
					l_handler(this, EventArgs.Empty);
				}
			}
		}

		protected override bool IsInputKey(Keys a_keyData)
		{
			return true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			Keys l_code = e.KeyCode;
			e.Handled = true;
			e.SuppressKeyPress = true;
			if (l_code == Keys.ControlKey || l_code == Keys.ShiftKey || l_code == Keys.Menu)
			{
				return;
			}
			if ((l_code == Keys.Delete || l_code == Keys.Back) && e.Modifiers == Keys.None)
			{
				setKey(Keys.None);
				return;
			}
			setKey(e.KeyData);
		}

		#endregion
	}
}
