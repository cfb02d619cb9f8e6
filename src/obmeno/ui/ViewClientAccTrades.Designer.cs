using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.streaming;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>
	/// The designer half of ViewClientAccTrades: its grid, the account row and lock it reads, and the small members its code calls.
	/// </summary>
	public partial class ViewClientAccTrades
	{
		#region fields
		private UIGrid m_grid;
		private readonly object _lock = new object();
		private string m_uid = Guid.NewGuid().ToString();
		private BroadcastReceiverEventArgs m_lastMessage;
		/// <summary>The client account row the trades belong to (fee and brokerage rates).</summary>
		public DataRow cacc;
		#endregion

		/// <summary>
		/// The trades grid, made and added to the view on first use.
		/// </summary>
		public UIGrid grid
		{
			get
			{
				if (this.m_grid == null)
				{
					this.m_grid = new UIGrid();
					this.m_grid.Dock = DockStyle.Fill;
					this.m_grid.Name = "grid";
					this.m_grid.gridAttribute.allowAddNew = false;
					this.m_grid.gridAttribute.allowDelete = false;
					this.m_grid.gridAttribute.allowEdit = false;
					this.m_grid.LoadingRow += new RowLoadEventHandler(this.grid_LoadingRow);
					this.m_grid.FormattingRow += new RowLoadEventHandler(this.grid_FormattingRow);
					this.m_grid.MouseDoubleClick += new MouseEventHandler(this.grid_RowClick);
					this.Controls.Add(this.m_grid);
				}
				return this.m_grid;
			}
		}

		/// <summary>The id of this view, handed to the dialogs it opens.</summary>
		public string UID
		{
			get { return this.m_uid; }
		}

		/// <summary>Keeps the message being handled (the current ware).</summary>
		private void setCware(BroadcastReceiverEventArgs e)
		{
			this.m_lastMessage = e;
		}

		/// <summary>Shows the trade table in the grid.</summary>
		private void updateData()
		{
			this.grid.DataSource = this._dataTable;
		}

		/// <summary>Puts the grid's columns in the order of their column styles.</summary>
		private void updateColumnOrder()
		{
			this.grid.applyGridAttribute();
		}

		/// <summary>Releases the price subscriptions of the view.</summary>
		private void dispose_rtd()
		{
			this.m_lastMessage = null;
		}

		private void setTooltip(GridEXRow a_row, GridEXCell a_cell, string a_text)
		{
			a_cell.ToolTipText = a_text;
		}
	}
}
