using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace lib.dal
{
	/// <summary>
	/// The dialog of a lookup (UILookup.showLookup): the lookup's rows under its captions, a find
	/// box that narrows them to the rows whose shown columns hold the text, OK and Close. Enter or
	/// a double click takes the current row (the marked rows in a multiple choice).
	/// </summary>
	public class UILookupDialog : Form
	{
		#region Fields

		private UILookup m_lookup;
		private DataView m_view;
		private ArrayList m_selectedRows = new ArrayList();
		private TextBox txtFind;
		private DataGridView grid;
		private Button btnOK;
		private Button btnClose;

		#endregion

		#region Constructors

		public UILookupDialog(UILookup a_lookup, DataTable a_table, bool a_multiSelect)
		{
			m_lookup = a_lookup;
			m_view = new DataView(a_table);
			InitializeComponent();
			this.grid.MultiSelect = a_multiSelect;
			this.grid.DataSource = m_view;
		}

		#endregion

		#region Properties

		/// <summary>The rows taken on OK.</summary>
		public IList selectedRows
		{
			get { return m_selectedRows; }
		}

		/// <summary>The find text; setting it narrows the rows.</summary>
		public string findText
		{
			get { return this.txtFind.Text; }
			set { this.txtFind.Text = value; }
		}

		#endregion

		#region Methods

		/// <summary>Shows only the columns m_names (all when none is named), with their captions, widths and decimals.</summary>
		private void setColumns()
		{
			bool l_named = false;
			foreach (string l_name in m_lookup.m_names)
			{
				l_named |= l_name != null && m_view.Table.Columns.Contains(l_name);
			}
			if (!l_named)
			{
				return;
			}
			foreach (DataGridViewColumn l_column in this.grid.Columns)
			{
				l_column.Visible = false;
			}
			for (int i = 0; i < m_lookup.m_names.Length; i++)
			{
				string l_name = m_lookup.m_names[i];
				if (l_name == null || !this.grid.Columns.Contains(l_name))
				{
					continue;
				}
				DataGridViewColumn l_column = this.grid.Columns[l_name];
				l_column.Visible = true;
				l_column.DisplayIndex = Math.Min(i, this.grid.Columns.Count - 1);
				if (i < m_lookup.m_captions.Length && m_lookup.m_captions[i] != null)
				{
					l_column.HeaderText = m_lookup.m_captions[i];
				}
				if (i < m_lookup.m_widthRates.Length && m_lookup.m_widthRates[i] > 0)
				{
					l_column.FillWeight = m_lookup.m_widthRates[i];
				}
				if (i < m_lookup.m_decimalDigits.Length && m_view.Table.Columns[l_name].DataType != typeof(string))
				{
					l_column.DefaultCellStyle.Format = "N" + m_lookup.m_decimalDigits[i];
				}
			}
		}

		/// <summary>Narrows the rows to those whose shown columns hold the find text.</summary>
		private void applyFind()
		{
			string l_text = this.txtFind.Text.Trim();
			if (l_text.Length == 0)
			{
				m_view.RowFilter = "";
				return;
			}
			string l_pattern = "'%" + escapeLike(l_text) + "%'";
			string l_filter = "";
			foreach (DataGridViewColumn l_column in this.grid.Columns)
			{
				if (l_column.Visible)
				{
					l_filter += (l_filter.Length == 0 ? "" : " OR ") + "CONVERT([" + l_column.DataPropertyName + "], 'System.String') LIKE " + l_pattern;
				}
			}
			m_view.RowFilter = l_filter;
		}

		private static string escapeLike(string a_text)
		{
			string l_result = "";
			foreach (char l_char in a_text)
			{
				if (l_char == '*' || l_char == '%' || l_char == '[' || l_char == ']')
				{
					l_result += "[" + l_char + "]";
				}
				else if (l_char == '\'')
				{
					l_result += "''";
				}
				else
				{
					l_result += l_char;
				}
			}
			return l_result;
		}

		/// <summary>Takes the marked rows (else the current one) and closes with OK; nothing to take closes nothing.</summary>
		private void takeRows()
		{
			m_selectedRows.Clear();
			foreach (DataGridViewRow l_row in this.grid.SelectedRows)
			{
				m_selectedRows.Insert(0, ((DataRowView)l_row.DataBoundItem).Row);
			}
			if (m_selectedRows.Count == 0 && this.grid.CurrentRow != null)
			{
				m_selectedRows.Add(((DataRowView)this.grid.CurrentRow.DataBoundItem).Row);
			}
			if (m_selectedRows.Count == 0 && m_view.Count > 0)
			{
				m_selectedRows.Add(m_view[0].Row);
			}
			if (m_selectedRows.Count > 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		#endregion

		#region Event handlers

		/// <summary>The grid has its columns once the dialog loads: then they take their captions, and the columns shown fill the grid.</summary>
		private void UILookupDialog_Load(object sender, EventArgs e)
		{
			setColumns();
			this.grid.PerformLayout();
		}

		private void txtFind_TextChanged(object sender, EventArgs e)
		{
			applyFind();
		}

		private void txtFind_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				this.grid.Focus();
				e.Handled = true;
			}
		}

		private void grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				takeRows();
				e.Handled = true;
			}
		}

		private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				takeRows();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			takeRows();
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.txtFind = new TextBox();
			this.grid = new DataGridView();
			this.btnOK = new Button();
			this.btnClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// txtFind
			// 
			this.txtFind.Dock = DockStyle.Top;
			this.txtFind.Name = "txtFind";
			this.txtFind.TabIndex = 0;
			this.txtFind.TextChanged += new EventHandler(this.txtFind_TextChanged);
			this.txtFind.KeyDown += new KeyEventHandler(this.txtFind_KeyDown);
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grid.Location = new Point(0, 24);
			this.grid.Size = new Size(400, 236);
			this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowHeadersVisible = false;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.TabIndex = 1;
			this.grid.KeyDown += new KeyEventHandler(this.grid_KeyDown);
			this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.grid_CellDoubleClick);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(238, 266);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = StringResources.STR_BUTTON_OK;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new Point(319, 266);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = StringResources.STR_BUTTON_CLOSE;
			// 
			// UILookupDialog
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(400, 295);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UILookupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Lookup";
			this.Load += new EventHandler(this.UILookupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
