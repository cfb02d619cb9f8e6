using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A code field that lists what its lookups (Lookups) answer: the list is asked for when the
	/// field is set up, dropped down or a code is selected into an empty list. SelectedValue is the
	/// code chosen, CodeText the code or the text typed; ValueChanged follows the choice.
	/// </summary>
	public class UILookupField : ComboBox, UIControl
	{
		private const string COL_CODE = "code";
		private const string COL_TEXT = "text";

		private readonly UILookupCollection m_lookups = new UILookupCollection();
		private bool m_quiet;

		public event EventHandler ValueChanged;

		public UILookupField()
		{
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public UILookupCollection Lookups
		{
			get { return m_lookups; }
		}

		/// <summary>The code selected when a list comes and none is.</summary>
		public string defaultValue { get; set; }

		public bool UseTextAntialiasing { get; set; }

		public Color AntialiasingBackColor { get; set; }

		public new string SelectedValue
		{
			get { return base.SelectedValue == null ? null : base.SelectedValue.ToString(); }
			set
			{
				if (string.IsNullOrEmpty(value) || this.DataSource == null)
				{
					this.SelectedIndex = -1;
				}
				else
				{
					base.SelectedValue = value;
				}
			}
		}

		public string CodeText
		{
			get { return this.SelectedValue ?? this.Text; }
		}

		public void initializeUI()
		{
			refreshList();
		}

		/// <summary>Fills the list from the lookups that answer, keeping the selected code.</summary>
		public void refreshList()
		{
			DataTable l_list = new DataTable();
			l_list.Columns.Add(COL_CODE, typeof(string));
			l_list.Columns.Add(COL_TEXT, typeof(string));
			bool l_answered = false;
			foreach (UILookupObject l_lookup in m_lookups.all)
			{
				int l_append;
				DataTable l_table = l_lookup.query(this, out l_append);
				if (l_table == null || l_lookup.Profile == null)
				{
					continue;
				}
				l_answered = true;
				foreach (DataRow l_row in l_table.Rows)
				{
					string l_code = l_row[l_lookup.Profile.CodeColumn].ToString();
					string l_name = l_row[l_lookup.Profile.NameColumn].ToString();
					l_list.Rows.Add(l_code, l_append == UILookupObject.APPEND_CONDITION_METADATA ? l_code + " " + l_name : l_name);
				}
			}
			if (!l_answered)
			{
				return;
			}
			string l_selected = this.SelectedValue ?? this.defaultValue;
			m_quiet = true;
			try
			{
				this.DataSource = null;
				this.ValueMember = COL_CODE;
				this.DisplayMember = COL_TEXT;
				this.DataSource = l_list;
				this.SelectedValue = l_selected;
			}
			finally
			{
				m_quiet = false;
			}
		}

		public void selectValue(string a_code)
		{
			selectValue(a_code, 0);
		}

		/// <summary>Selects a_code; with UIConst.LF_SELECTED_QUIETEVENT_SETVALUE_FALSE no ValueChanged follows.</summary>
		public void selectValue(string a_code, int a_flags)
		{
			if (this.DataSource == null)
			{
				refreshList();
			}
			bool l_quiet = m_quiet;
			m_quiet = l_quiet || (a_flags & lib.ui.form.UIConst.LF_SELECTED_QUIETEVENT_SETVALUE_FALSE) != 0;
			try
			{
				this.SelectedValue = a_code;
			}
			finally
			{
				m_quiet = l_quiet;
			}
		}

		/// <summary>Shows a_text with no code chosen.</summary>
		public void setText(string a_text)
		{
			this.SelectedIndex = -1;
			this.Text = a_text;
		}

		/// <summary>Lets the user change the field or not; the value stays as it is.</summary>
		public void enableSoft(bool a_enabled)
		{
			this.Enabled = a_enabled;
		}

		protected override void OnDropDown(EventArgs e)
		{
			refreshList();
			base.OnDropDown(e);
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			foreach (UILookupObject l_lookup in m_lookups.all)
			{
				l_lookup.chosenCode = this.SelectedValue;
			}
			base.OnSelectionChangeCommitted(e);
		}

		protected override void OnSelectedValueChanged(EventArgs e)
		{
			base.OnSelectedValueChanged(e);
			if (!m_quiet && ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}
	}
}
