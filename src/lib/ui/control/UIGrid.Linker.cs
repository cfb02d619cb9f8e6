using System.Data;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The grid's link to its table (linker): row actions queued and applied, the checks of a grid whose
	/// rows an input box edits, and the data and edit state the screens keep with it.
	/// </summary>
	public partial class UIGrid
	{
		/// <summary>Row action of the linker: the row is kept and stored as changed.</summary>
		public const int NEWLINK_ACTION_UPDATE = 1;
		/// <summary>Row action of the linker: the row is deleted.</summary>
		public const int NEWLINK_ACTION_DELETE = 2;

		private UITableDataLinker m_linker;

		/// <summary>The link of the grid to its table.</summary>
		public UITableDataLinker linker
		{
			get
			{
				if (m_linker == null)
				{
					m_linker = new UITableDataLinker(this);
				}
				return m_linker;
			}
		}

		/// <summary>The detail view whose input box edits the grid's rows.</summary>
		public Control inputView { get; set; }

		/// <summary>How the grid follows the grid it is linked to (the designer's flags).</summary>
		public int LinkingBehavior { get; set; }

		/// <summary>The rows the grid shows, as a view; null when it is not bound to a table.</summary>
		public DataView getDataSource()
		{
			DataView l_view = this.DataSource as DataView;
			if (l_view == null && this.DataSource is DataTable)
			{
				l_view = ((DataTable)this.DataSource).DefaultView;
			}
			return l_view;
		}

		/// <summary>Whether the grid's table has changes not yet accepted.</summary>
		public bool _dirty
		{
			get { return linker.drTable != null && linker.drTable.GetChanges() != null; }
		}

		/// <summary>Data the screen keeps with the grid (e.g. its field relations).</summary>
		public object UserData { get; set; }

		/// <summary>Whether the current cell has an edit not yet committed; setting it marks or unmarks it so.</summary>
		public bool CurrentCellDirty
		{
			get { return IsCurrentCellDirty; }
			set { NotifyCurrentCellDirty(value); }
		}

		/// <summary>Deletes the data rows of the selected rows (the current row when none is selected), without asking.</summary>
		public void DeleteSelected()
		{
			foreach (DataRow l_row in getSelectedRows())
			{
				l_row.Delete();
			}
		}

		/// <summary>Whether the grid's rows keep their table's constraints: none is marked with an error.</summary>
		public bool checkConstraints()
		{
			return linker.drTable == null || !linker.drTable.HasErrors;
		}

		/// <summary>Posts the edit in progress before OK; false when the row does not take it.</summary>
		public bool processBeforeOK()
		{
			try
			{
				postData();
				return true;
			}
			catch (System.Data.DataException l_ex)
			{
				MessageBox.Show(this.FindForm(), l_ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
	}
}
