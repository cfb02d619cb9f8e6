using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Ui;

namespace lib.ui.control
{
	/// <summary>
	/// The bar under a grid (grid): first, previous, next and last row buttons and the position
	/// "row / rows"; extendPanel, when set, is shown beside them for the screen's own controls.
	/// </summary>
	public class UIGridNavigator : UserControl
	{
		#region Fields

		private UIGrid2 m_grid = null;
		private Panel m_extendPanel = null;
		private Button btnFirst;
		private Button btnPrevious;
		private Button btnNext;
		private Button btnLast;
		private Label lblPosition;

		#endregion

		#region Constructors

		public UIGridNavigator()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		[DefaultValue(null)]
		public UIGrid2 grid
		{
			get { return m_grid; }
			set
			{
				if (m_grid != null)
				{
					m_grid.RowAdded -= new GridRowEventHandler(this.grid_RowAdded);
					m_grid.RowRemoved -= new EventHandler<GridRowEventArgs>(this.grid_RowRemoved);
					m_grid.MouseClick -= new MouseEventHandler(this.grid_MouseClick);
				}
				m_grid = value;
				if (m_grid != null)
				{
					m_grid.RowAdded += new GridRowEventHandler(this.grid_RowAdded);
					m_grid.RowRemoved += new EventHandler<GridRowEventArgs>(this.grid_RowRemoved);
					m_grid.MouseClick += new MouseEventHandler(this.grid_MouseClick);
				}
				showPosition();
			}
		}

		[DefaultValue(null)]
		public Panel extendPanel
		{
			get { return m_extendPanel; }
			set
			{
				if (m_extendPanel != null)
				{
					this.Controls.Remove(m_extendPanel);
				}
				m_extendPanel = value;
				if (m_extendPanel != null)
				{
					m_extendPanel.Dock = DockStyle.Fill;
					this.Controls.Add(m_extendPanel);
					m_extendPanel.BringToFront();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>Focuses row a_index of the grid (kept within its rows) and shows it.</summary>
		public void moveTo(int a_index)
		{
			if (m_grid == null || m_grid.Rows.Count == 0)
			{
				return;
			}
			Row l_row = m_grid.Rows[Math.Max(0, Math.Min(a_index, m_grid.Rows.Count - 1))];
			m_grid.FocusedRow = l_row;
			l_row.EnsureVisible();
			showPosition();
		}

		private int getPosition()
		{
			return (m_grid == null || m_grid.FocusedRow == null) ? -1 : m_grid.Rows.IndexOf(m_grid.FocusedRow);
		}

		private void showPosition()
		{
			int l_count = (m_grid == null) ? 0 : m_grid.Rows.Count;
			this.lblPosition.Text = (getPosition() + 1) + " / " + l_count;
		}

		#endregion

		#region Event handlers

		private void btnFirst_Click(object sender, EventArgs e)
		{
			moveTo(0);
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			moveTo(getPosition() - 1);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			moveTo(getPosition() + 1);
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			moveTo(int.MaxValue);
		}

		private void grid_RowAdded(object sender, GridRowEventArgs e)
		{
			showPosition();
		}

		private void grid_RowRemoved(object sender, GridRowEventArgs e)
		{
			showPosition();
		}

		private void grid_MouseClick(object sender, MouseEventArgs e)
		{
			showPosition();
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.btnFirst = new Button();
			this.btnPrevious = new Button();
			this.btnNext = new Button();
			this.btnLast = new Button();
			this.lblPosition = new Label();
			this.SuspendLayout();
			this.btnFirst.Dock = DockStyle.Left;
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Text = "|<";
			this.btnFirst.Width = 28;
			this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
			this.btnPrevious.Dock = DockStyle.Left;
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Text = "<";
			this.btnPrevious.Width = 28;
			this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
			this.lblPosition.Dock = DockStyle.Left;
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.TextAlign = ContentAlignment.MiddleCenter;
			this.lblPosition.Width = 80;
			this.btnNext.Dock = DockStyle.Left;
			this.btnNext.Name = "btnNext";
			this.btnNext.Text = ">";
			this.btnNext.Width = 28;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnLast.Dock = DockStyle.Left;
			this.btnLast.Name = "btnLast";
			this.btnLast.Text = ">|";
			this.btnLast.Width = 28;
			this.btnLast.Click += new EventHandler(this.btnLast_Click);
			this.Controls.Add(this.btnLast);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lblPosition);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.btnFirst);
			this.Name = "UIGridNavigator";
			this.Size = new Size(400, 24);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
