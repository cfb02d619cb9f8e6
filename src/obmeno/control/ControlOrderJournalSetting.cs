using System.Windows.Forms;

using obmeno.order;

namespace obmeno.control
{
	/// <summary>
	/// The editor of an order journal's settings (DSOrderJournalSetting) in the setting dialog: a grid of the
	/// table "setting" (the journal's row: columns, sort, short-cut keys, filters, alerts and the order
	/// statuses shown) above a grid of the filter entries of the table "tbl_config". It works on its own copy
	/// of the data set given to setDataSet, which getDataSet hands back. The filter grid's row last
	/// right-clicked is kept in rightClickIndex for the dialog's buttons.
	/// </summary>
	public class ControlOrderJournalSetting : UserControl
	{
		#region fields
		private DSOrderJournalSetting m_dataSet = new DSOrderJournalSetting();
		private DataGridView m_gridSetting;
		private DataGridView m_gridConfig;
		private bool m_gridRightClickEnabled = true;
		private string m_curBlotter = "1";

		/// <summary>The filter grid's row last right-clicked; its Index is -1 until a row is.</summary>
		public DataGridViewRow rightClickIndex = new DataGridViewRow();
		#endregion

		public ControlOrderJournalSetting()
		{
			m_gridSetting = new DataGridView();
			m_gridSetting.Name = "gridSetting";
			m_gridSetting.Dock = DockStyle.Top;
			m_gridSetting.Height = 64;
			m_gridSetting.AllowUserToAddRows = false;
			m_gridSetting.AllowUserToDeleteRows = false;

			m_gridConfig = new DataGridView();
			m_gridConfig.Name = "gridConfig";
			m_gridConfig.Dock = DockStyle.Fill;
			m_gridConfig.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_gridConfig.ColumnAdded += new DataGridViewColumnEventHandler(gridConfig_ColumnAdded);
			m_gridConfig.MouseDown += new MouseEventHandler(gridConfig_MouseDown);

			Controls.Add(m_gridConfig);
			Controls.Add(m_gridSetting);
			Name = "ControlOrderJournalSetting";
			bindGrids();
		}

		#region properties
		/// <summary>Whether a right-click also selects the row under the mouse.</summary>
		public bool GridRightClickEnabled
		{
			get { return m_gridRightClickEnabled; }
			set { m_gridRightClickEnabled = value; }
		}

		/// <summary>The blotter the settings belong to ("1" unless set).</summary>
		public string CurBlotter
		{
			get { return m_curBlotter; }
			set { m_curBlotter = value; }
		}
		#endregion

		#region data
		/// <summary>Shows a copy of a_setting; the right-clicked row is forgotten.</summary>
		public void setDataSet(DSOrderJournalSetting a_setting)
		{
			m_dataSet = (DSOrderJournalSetting)a_setting.Copy();
			rightClickIndex = new DataGridViewRow();
			bindGrids();
		}

		/// <summary>The copy being edited, with the edits applied so far (see applyField_SharedSetting).</summary>
		public DSOrderJournalSetting getDataSet()
		{
			return m_dataSet;
		}

		/// <summary>Puts the values being edited in the grids into the data set.</summary>
		public void applyField_SharedSetting()
		{
			m_gridSetting.EndEdit();
			m_gridConfig.EndEdit();
			BindingContext[m_dataSet.setting].EndCurrentEdit();
			BindingContext[m_dataSet.tbl_config].EndCurrentEdit();
		}

		/// <summary>a_index when that row of the filter grid holds a filter entry and is selected, else -1.</summary>
		public int getSelectedRow(int a_index)
		{
			if (a_index >= 0 && a_index < m_dataSet.tbl_config.Rows.Count && a_index < m_gridConfig.Rows.Count && m_gridConfig.Rows[a_index].Selected)
			{
				return a_index;
			}
			return -1;
		}

		/// <summary>Lets the user edit (or not) the remark column of the settings, when the settings have one.</summary>
		public void enableEditOrderJournalRemark(bool a_enable)
		{
			DataGridViewColumn l_column = m_gridSetting.Columns["remark"];
			if (l_column != null)
			{
				l_column.ReadOnly = !a_enable;
			}
		}

		private void bindGrids()
		{
			m_gridSetting.DataSource = m_dataSet.setting;
			m_gridConfig.DataSource = m_dataSet.tbl_config;
		}
		#endregion

		#region events
		/// <summary>The filter grid keeps the table's row order, as rightClickIndex indexes the table.</summary>
		private void gridConfig_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
		}

		private void gridConfig_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			DataGridView.HitTestInfo l_hit = m_gridConfig.HitTest(e.X, e.Y);
			if (l_hit.RowIndex < 0)
			{
				return;
			}
			rightClickIndex = m_gridConfig.Rows[l_hit.RowIndex];
			if (m_gridRightClickEnabled)
			{
				m_gridConfig.ClearSelection();
				rightClickIndex.Selected = true;
			}
		}
		#endregion
	}
}
