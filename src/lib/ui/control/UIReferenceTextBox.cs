using System;
using System.Data;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A code box on a reference table (SetReferenceDataSet: a lookup's code table, its code column, kept in
	/// a data set of code tables and narrowed by a filter). With LimitToList a code must be in the table;
	/// RowAlias names columns whose text also finds a row (a name typed in place of the code).
	/// ValueChanged is raised when the text changes.
	/// </summary>
	public class UIReferenceTextBox : UILookupTextBox
	{
		#region Fields

		private bool m_limitToList = true;

		#endregion

		public event EventHandler ValueChanged;

		#region Properties

		/// <summary>Whether the code must be one of the reference table.</summary>
		public bool LimitToList
		{
			get { return m_limitToList; }
			set { m_limitToList = value; }
		}

		/// <summary>Columns of the reference table whose text also finds a row.</summary>
		public string[] RowAlias { get; set; }

		#endregion

		#region Methods

		/// <summary>The code table of lookup a_lookup, its code column a_column.</summary>
		public void SetReferenceDataSet(string a_lookup, string a_column)
		{
			SetReferenceDataSet(a_lookup, a_column, null, null);
		}

		/// <summary>The code table a_lookup of a_codes (read and kept there when it is not yet), its code column a_column.</summary>
		public void SetReferenceDataSet(string a_lookup, string a_column, DataSet a_codes)
		{
			SetReferenceDataSet(a_lookup, a_column, a_codes, null);
		}

		/// <summary>As SetReferenceDataSet(a_lookup, a_column, a_codes), the rows narrowed to those of a_filter.</summary>
		public void SetReferenceDataSet(string a_lookup, string a_column, DataSet a_codes, string a_filter)
		{
			DataTable l_table = a_codes == null ? null : a_codes.Tables[a_lookup];
			if (l_table == null)
			{
				l_table = UIWinCombo.retrieveLookupTable(a_lookup, null, null);
				if (a_codes != null)
				{
					l_table.TableName = a_lookup;
					a_codes.Tables.Add(l_table);
				}
			}
			DataTable l_rows = new DataView(l_table, a_filter ?? "", "", DataViewRowState.CurrentRows).ToTable();
			l_rows.Columns[a_column].SetOrdinal(0);
			this.lookupKey = a_lookup;
			setLookupTable(l_rows);
		}

		/// <summary>Takes the code of a_row (a row of the reference table, else the value itself).</summary>
		public void setLinkValue(object a_row, DataTable a_table)
		{
			DataRow l_row = a_row as DataRow;
			this.Text = l_row == null ? Convert.ToString(a_row) : Convert.ToString(l_row[0]).Trim();
			setSelectedRow(l_row == null ? findRow(this.Text) : l_row);
		}

		/// <summary>A code not in the table passes when LimitToList is off; a text of an alias column takes that row's code.</summary>
		public override bool requestValidate()
		{
			if (base.requestValidate())
			{
				return true;
			}
			DataRow l_alias = findAliasRow(formatValidatingText(this.Text));
			if (l_alias != null)
			{
				this.Text = Convert.ToString(l_alias[0]).Trim();
				return base.requestValidate();
			}
			if (!m_limitToList)
			{
				this.ErrorMsg = string.Empty;
				setSelectedRow(null);
				return true;
			}
			return false;
		}

		/// <summary>The first row whose alias column holds a_text, or null.</summary>
		private DataRow findAliasRow(string a_text)
		{
			DataTable l_table = getLookupTable();
			if (l_table == null || this.RowAlias == null || a_text.Length == 0)
			{
				return null;
			}
			foreach (DataRow l_row in l_table.Rows)
			{
				foreach (string l_column in this.RowAlias)
				{
					if (l_table.Columns.Contains(l_column) && Convert.ToString(l_row[l_column]).IndexOf(a_text, StringComparison.OrdinalIgnoreCase) >= 0)
					{
						return l_row;
					}
				}
			}
			return null;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			EventHandler l_handler = this.ValueChanged;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		#endregion
	}
}
