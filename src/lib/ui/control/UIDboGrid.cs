using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dapfor.Net.Ui;

namespace lib.ui.control
{
	/// <summary>
	/// The grid of a view's data object: rows added from the data object's rows (addRow), walked and edited
	/// row by row (MoveFirst/MoveNext/IsLastRow, SetValue, ApplyChanges), and the seek box whose text is the
	/// extra WHERE piece of the data object's reads (SeekAssistTextBox).
	/// </summary>
	public class UIDboGrid : UIGrid2
	{
		#region fields
		private readonly UISeekAssistTextBox m_seekAssistTextBox = new UISeekAssistTextBox();
		#endregion

		/// <summary>The seek box of the grid (not shown: the screen's buttons fill it).</summary>
		public UISeekAssistTextBox SeekAssistTextBox
		{
			get { return m_seekAssistTextBox; }
		}

		/// <summary>The key the grid's rows were read under ("" before a read).</summary>
		public string uniqueId { get; set; }

		/// <summary>Whether a value was set in the grid since it was last reset.</summary>
		public bool isUpdated { get; set; }

		/// <summary>Tells the user why the seek box refused a value.</summary>
		public void seekTextBoxError(string a_field, string a_message)
		{
			MessageBox.Show(FindForm(), a_field + ": " + a_message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>Holds the grid's painting until the scope is disposed.</summary>
		public IDisposable noUpdateScope()
		{
			return new UpdateScope(this);
		}

		/// <summary>Adds a row for the data row the accessor is on now (the accessor can then move on).</summary>
		public void addRow(UIGrid2DataRowAccessor a_accessor)
		{
			// a grid given no columns shows the fields of the data object's rows
			if (Headers.Count == 0)
			{
				retrieveStructure(a_accessor.Table);
			}
			Rows.Add(a_accessor.Source);
		}

		/// <summary>Takes the selected rows out of the grid (every row when none is selected); their data stays.</summary>
		public void DeleteSelected()
		{
			List<Row> l_rows = new List<Row>(Selection.Count > 0 ? (IEnumerable<Row>)Selection : Rows);
			foreach (Row l_row in l_rows)
			{
				l_row.Remove();
			}
		}

		public int GetTotalRows()
		{
			return Rows.Count;
		}

		#region walking the rows
		public void MoveFirst()
		{
			FocusedRow = Rows.Count == 0 ? null : Rows[0];
		}

		public void MoveNext()
		{
			int l_index = FocusedRow == null ? -1 : Rows.IndexOf(FocusedRow);
			FocusedRow = l_index + 1 < Rows.Count ? Rows[l_index + 1] : null;
		}

		/// <summary>Whether the walk is past the last row (MoveNext from the last one, or no rows).</summary>
		public bool IsLastRow()
		{
			return FocusedRow == null;
		}

		/// <summary>Sets column a_column of the focused row's data.</summary>
		public void SetValue(string a_column, object a_value)
		{
			DataRowView l_row = focusedData();
			if (l_row != null)
			{
				l_row[a_column] = a_value ?? DBNull.Value;
				isUpdated = true;
				FocusedRow.Invalidate();
			}
		}

		/// <summary>Whether the focused row's data has an edit not yet ended.</summary>
		public bool IsCurrentRowInEdit()
		{
			DataRowView l_row = focusedData();
			return l_row != null && l_row.IsEdit;
		}

		/// <summary>Ends the edit of the focused row's data.</summary>
		public void ApplyChanges()
		{
			DataRowView l_row = focusedData();
			if (l_row != null && l_row.IsEdit)
			{
				l_row.EndEdit();
			}
		}

		private DataRowView focusedData()
		{
			return FocusedRow == null ? null : FocusedRow.DataObject as DataRowView;
		}
		#endregion

		private class UpdateScope : IDisposable
		{
			private readonly UIDboGrid m_grid;

			public UpdateScope(UIDboGrid a_grid)
			{
				m_grid = a_grid;
				m_grid.SuspendLayout();
			}

			public void Dispose()
			{
				m_grid.ResumeLayout();
				m_grid.Invalidate();
			}
		}
	}
}
