using System;
using System.Data;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;

namespace lib.ui.appform
{
	/// <summary>
	/// A dialog to choose one row of a lookup's code table (lookupKey): a search box over the codes and
	/// descriptions (none in no-criteria mode), the rows, OK and Cancel. getReturnValue is OK when a row
	/// was chosen; _linker tells which (row_Id, ix_desc, getMasterRow).
	/// </summary>
	public class UIModalBrowseDialog : UIView
	{
		#region fields
		public const int OK = 1;
		public const int CANCEL = 0;

		private readonly TextBox m_criteria = new TextBox();
		private readonly UIGrid m_grid = new UIGrid();
		private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();
		private readonly Button m_ok = new Button();
		private readonly Button m_cancel = new Button();
		private int m_returnValue = CANCEL;
		private string m_lookupKey;
		#endregion

		public UIModalBrowseDialog()
		{
			Size = new System.Drawing.Size(420, 320);
			m_criteria.Dock = DockStyle.Top;
			m_criteria.TextChanged += new EventHandler(criteria_TextChanged);
			m_grid.Dock = DockStyle.Fill;
			m_grid.ReadOnly = true;
			m_grid.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) { choose(); } };
			m_buttons.Dock = DockStyle.Bottom;
			m_buttons.AutoSize = true;
			m_buttons.FlowDirection = FlowDirection.RightToLeft;
			m_ok.Text = ClientInfo.msg("Btn.OK");
			m_cancel.Text = ClientInfo.msg("Btn.Cancel");
			m_ok.Click += delegate (object sender, EventArgs e) { choose(); };
			m_cancel.Click += delegate (object sender, EventArgs e) { closeWindow(DialogResult.Cancel); };
			m_buttons.Controls.AddRange(new Control[] { m_cancel, m_ok });
			Controls.Add(m_grid);
			Controls.Add(m_criteria);
			Controls.Add(m_buttons);
		}

		/// <summary>The lookup whose code table the dialog lists.</summary>
		public string lookupKey
		{
			get { return m_lookupKey; }
			set
			{
				m_lookupKey = value;
				m_grid.DataSource = string.IsNullOrEmpty(value) ? null : UIWinCombo.retrieveLookupTable(value, null, null);
			}
		}

		/// <summary>The link to the rows listed: the chosen row and its description column.</summary>
		public UITableDataLinker _linker
		{
			get { return m_grid.linker; }
		}

		/// <summary>Lists every row, without the search box.</summary>
		public void setNoCriteriaMode()
		{
			m_criteria.Visible = false;
			m_criteria.Text = "";
		}

		/// <summary>OK when a row was chosen, else CANCEL.</summary>
		public int getReturnValue()
		{
			return m_returnValue;
		}

		private void choose()
		{
			if (m_grid.getSelectedRow() == null)
			{
				return;
			}
			m_returnValue = OK;
			closeWindow(DialogResult.OK);
		}

		/// <summary>Keeps the rows whose code or description holds the typed text.</summary>
		private void criteria_TextChanged(object sender, EventArgs e)
		{
			DataView l_view = m_grid.getDataSource();
			if (l_view == null)
			{
				return;
			}
			string l_text = m_criteria.Text.Replace("'", "''");
			string l_filter = "";
			foreach (DataColumn l_column in l_view.Table.Columns)
			{
				if (l_column.DataType == typeof(string) && l_column.Ordinal <= 1)
				{
					l_filter += (l_filter.Length == 0 ? "" : " or ") + "[" + l_column.ColumnName + "] like '%" + l_text + "%'";
				}
			}
			l_view.RowFilter = l_text.Length == 0 ? "" : l_filter;
		}
	}
}
