using System;
using System.Data;

using Janus.Windows.GridEX;

namespace obmeno.ui
{
	// The other half of ViewPriceQuoteList2: the settings of the quote list it was written over and
	// the columns its row format reads, declared nowhere in the source.
	public partial class ViewPriceQuoteList2
	{
		#region settings
		/// <summary>The list shows the DZHI feed's quotes (prices formatted by the list, not the grid).</summary>
		protected bool m_isDzhiMode = false;

		/// <summary>Prices show mDecimalPlace decimals; else as whole numbers (or fractions of their denominator).</summary>
		protected bool showDecimal = true;
		protected int mDecimalPlace = 3;

		/// <summary>The text of a change of zero.</summary>
		protected string m_zeroString = "0";

		/// <summary>Whether a product needs all its quote fields before its row shows.</summary>
		public bool EnforceMinimumDataRequired { get; set; }
		#endregion

		/// <summary>
		/// Adds the columns the row format reads and the list's table lacks (the changes of bid, ask
		/// and last, the stock type and Chinese name) to the table and to the grid.
		/// </summary>
		private void addFormattedColumns()
		{
			// the grid's columns from its styles first, so that those added here stay beside them
			this.grid.applyGridAttribute();
			DataTable l_table = this.grid.DataSource as DataTable;
			string[] l_names = new string[] { InternalColName.CL_BID_CHG, InternalColName.CL_ASK_CHG, InternalColName.CL_LAST_CHG, InternalColName.CL_STOCK_TYPE, InternalColName.CL_STOCK_CNAME };
			foreach (string l_name in l_names)
			{
				if (l_table != null && !l_table.Columns.Contains(l_name))
				{
					l_table.Columns.Add(l_name, (l_name == InternalColName.CL_STOCK_TYPE || l_name == InternalColName.CL_STOCK_CNAME) ? typeof(string) : typeof(decimal));
				}
				if (this.grid.RootTable.Columns[l_name] == null)
				{
					this.grid.RootTable.Columns.Add(new GridEXColumn(l_name, l_name, true));
				}
			}
		}

		/// <summary>The cell's price as a whole part and a fraction of a_denominator (e.g. 99 16/32); a
		/// denominator under 2 shows the whole number.</summary>
		private void formatPriceNonDecimal(RowLoadEventArgs e, string a_column, int a_denominator)
		{
			GridEXCell l_cell = e.Row.Cells[a_column];
			if (l_cell == null || l_cell.Value == null || l_cell.Value == DBNull.Value)
			{
				return;
			}
			decimal l_price = Convert.ToDecimal(l_cell.Value);
			decimal l_whole = Math.Truncate(l_price);
			int l_numerator = (int)Math.Round(Math.Abs(l_price - l_whole) * a_denominator);
			l_cell.Text = (a_denominator < 2 || l_numerator == 0) ? l_whole.ToString("#,##0") : l_whole.ToString("#,##0") + " " + l_numerator + "/" + a_denominator;
		}

		/// <summary>The cell's price as a whole number.</summary>
		private void formatPriceInt(RowLoadEventArgs e, string a_column)
		{
			GridEXCell l_cell = e.Row.Cells[a_column];
			if (l_cell == null || l_cell.Value == null || l_cell.Value == DBNull.Value)
			{
				return;
			}
			l_cell.Text = Math.Round(Convert.ToDecimal(l_cell.Value)).ToString("#,##0");
		}
	}
}
