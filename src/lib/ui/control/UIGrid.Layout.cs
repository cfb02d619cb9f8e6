using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace lib.ui.control
{
	/// <summary>
	/// UIGrid, second half: what the order views set on their grids: the row click, the
	/// saved-layout and drag-and-drop handling flags, the text shown when empty, restoring a
	/// layout string and the popup menu of grid functions.
	/// </summary>
	public partial class UIGrid
	{
		#region Fields

		private UIGridPopupDialog m_popupDialog;

		#endregion

		#region Events

		/// <summary>A mouse click on a record row.</summary>
		public event MouseEventHandler RowClick;

		/// <summary>Before the selected records are deleted (set Cancel to keep them).</summary>
		public event System.ComponentModel.CancelEventHandler BeforeDeletingRecords
		{
			add { this.DeletingRecords += value; }
			remove { this.DeletingRecords -= value; }
		}

		#endregion

		#region Properties

		public bool AutoEditOnKeyPress { get; set; }

		/// <summary>The data set the grid's tables come from.</summary>
		public DataSet DataSet { get; set; }

		/// <summary>The file the layout is kept in (null: none).</summary>
		public string LayoutFile { get; set; }

		/// <summary>The sort keys of the layout as text (null: those of the layout).</summary>
		public string SortKeysString { get; set; }

		/// <summary>The look of the grid.</summary>
		public UIStyle UIStyle { get; set; }

		private string m_layoutString;

		/// <summary>The grid's layout as a layout string: setting one loads it.</summary>
		public string LayoutString
		{
			get { return m_layoutString; }
			set
			{
				m_layoutString = value;
				if (value != null)
				{
					restoreLayoutString(value);
				}
			}
		}

		/// <summary>A row click does not scroll the grid (the stand-in grid never scrolls on a click).</summary>
		public bool noScrollWhenRowClick { get; set; }

		/// <summary>The text shown while the grid has no rows.</summary>
		public string EmptyText { get; set; }

		public bool enableAutoSaveLayout { get; set; }

		public bool handleDock { get; set; }

		public bool handleDragAndDrop { get; set; }

		public string handleDragAndDropColor { get; set; }

		public string handleDragAndDropContainerKey { get; set; }

		public string handleDragAndDropKey { get; set; }

		/// <summary>The grid's description for accessibility clients.</summary>
		public string AccessibilityDescription
		{
			get { return this.AccessibleDescription; }
			set { this.AccessibleDescription = value; }
		}

		/// <summary>The grid's popup menu of layout, scheme and export functions.</summary>
		public UIGridPopupDialog PopupDialog
		{
			get
			{
				if (m_popupDialog == null)
				{
					m_popupDialog = new UIGridPopupDialog(this);
				}
				return m_popupDialog;
			}
		}

		#endregion

		#region Methods

		/// <summary>Loads the layout given as a layout string.</summary>
		public void restoreLayoutString(string a_layoutString)
		{
			GridEXLayout l_layout = new GridEXLayout();
			l_layout.LayoutString = a_layoutString;
			this.LoadLayout(l_layout);
		}

		/// <summary>Binds the grid again to its data source, after the source was given another table.</summary>
		public void ActivateDataSource()
		{
			this.DataSource = this.DataSource;
		}

		/// <summary>Deletes the selected data rows (the caller has asked the user).</summary>
		public void doDeleteRecords()
		{
			foreach (DataRow l_row in this.getSelectedRows())
			{
				l_row.Delete();
			}
		}

		/// <summary>Sizes the columns to their contents when a_autoSize is set.</summary>
		public void setAutoSizeColumns(bool a_autoSize)
		{
			if (a_autoSize)
			{
				this.AutoResizeColumns();
			}
		}

		/// <summary>Runs a_format on every row the grid loads.</summary>
		public void rowLoadExecute(Action<RowLoadEventArgs> a_format)
		{
			this.LoadingRow += delegate(object a_sender, RowLoadEventArgs a_e) { a_format(a_e); };
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (RowClick != null && this.getRowFromPoint(e.X, e.Y) != null)
			{
				RowClick(this, e);
			}
		}

		/// <summary>A double click is a row click of two clicks, which the screens that open a row wait for.</summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (RowClick != null && this.getRowFromPoint(e.X, e.Y) != null)
			{
				RowClick(this, e);
			}
		}

		/// <summary>
		/// True when the visible columns take one row of their column sets (all begin on the sets'
		/// first row), as in a summary view; false when some visible column is placed on a lower row.
		/// </summary>
		public bool isSingleColumnSetVisibleRow()
		{
			foreach (GridEXColumnSet l_set in this.RootTable.ColumnSets)
			{
				foreach (GridEXColumn l_column in l_set.Columns)
				{
					if (l_column.Visible && l_set.getColumnRow(l_column) > 0)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The grid's own menu (a font choice), set as its ContextMenu; views merge their items
		/// into it.
		/// </summary>
		public ContextMenu createDefaultContextMenu()
		{
			return UIGridUtil.createDefaultContextMenu(this);
		}

		#endregion
	}
}
