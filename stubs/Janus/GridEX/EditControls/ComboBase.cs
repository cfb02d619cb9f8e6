// Stand-in for the Janus GridEX edit controls, written for this project: the base of the combos,
// a ComboBox taking the GridEX combo style, button look and read-only setting.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class ComboBase : ComboBox
	{
		private ComboStyle m_comboStyle = ComboStyle.Combo;
		private bool m_readOnly;

		public ControlStyle ControlStyle { get; } = new ControlStyle();
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
		public ControlType ControlType { get; set; }

		public ComboStyle ComboStyle
		{
			get { return m_comboStyle; }
			set
			{
				m_comboStyle = value;
				DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		/// <summary>A read-only combo shows its value but neither drops down nor takes typing.</summary>
		public bool ReadOnly
		{
			get { return m_readOnly; }
			set { m_readOnly = value; }
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (m_readOnly)
			{
				BeginInvoke(new MethodInvoker(() => DroppedDown = false));
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (m_readOnly)
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Keys l_key = keyData & Keys.KeyCode;
			if (m_readOnly && (l_key == Keys.Up || l_key == Keys.Down || l_key == Keys.PageUp || l_key == Keys.PageDown
				|| l_key == Keys.Delete || l_key == Keys.Back || l_key == Keys.F4))
			{
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
