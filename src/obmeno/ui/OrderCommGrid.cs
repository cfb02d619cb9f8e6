using System;
using System.Data;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>
	/// The commission lines of a client order (type, amount, currency): a new line takes the
	/// commission last entered (the handlers of OnNewRow set it from m_lastCommAmt / m_lastCommCcy),
	/// a change of a line's amount or currency is told by OnCommAmtChange / OnCommCcyChange, and
	/// EmptyAction is raised when the lines are cleared so the screen can fill them again.
	/// </summary>
	public class OrderCommGrid : UIGrid2
	{
		private DataTable m_lines = new DataTable("comm");

		public object m_lastCommAmt = DBNull.Value;
		public object m_lastCommCcy = DBNull.Value;

		public event EventHandler EmptyAction;
		public event DataTableNewRowEventHandler OnNewRow;
		public event UIGridViewRow.CellValueChangeEventHandler OnCommAmtChange;
		public event UIGridViewRow.CellValueChangeEventHandler OnCommCcyChange;

		public OrderCommGrid()
		{
			m_lines.Columns.Add("comm_type", typeof(string));
			m_lines.Columns.Add("comm_amt", typeof(decimal));
			m_lines.Columns.Add("comm_ccy", typeof(string));
			m_lines.TableNewRow += delegate (object sender, DataTableNewRowEventArgs e)
			{
				if (this.OnNewRow != null)
				{
					this.OnNewRow(this, e);
				}
			};
			m_lines.ColumnChanged += delegate (object sender, DataColumnChangeEventArgs e)
			{
				UIGridViewRow.CellValueChangeEventHandler l_handler = e.Column.ColumnName == "comm_amt" ? this.OnCommAmtChange : (e.Column.ColumnName == "comm_ccy" ? this.OnCommCcyChange : null);
				if (l_handler != null)
				{
					l_handler(this, new UIGridViewRow.CellValueChangeEventArgs(e.Row, e.Column.ColumnName));
				}
			};
			m_lines.TableCleared += delegate (object sender, DataTableClearEventArgs e)
			{
				if (this.EmptyAction != null)
				{
					this.EmptyAction(this, EventArgs.Empty);
				}
			};
			this.DataSource = m_lines;
		}

		/// <summary>The commission lines.</summary>
		public DataTable lines
		{
			get { return m_lines; }
		}
	}
}
