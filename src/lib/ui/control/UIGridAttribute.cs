using System.ComponentModel;

namespace lib.ui.control
{
	/// <summary>
	/// The behaviour a UIGrid is given in the designer: what the user may add, edit or delete,
	/// how a click selects, row headers, navigator, alternating colours and the column styles.
	/// The grid reads it when it lays out its columns (UIGrid.applyGridAttribute).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class UIGridAttribute
	{
		private readonly UIGridColumnStyleCollection m_columnStyles = new UIGridColumnStyleCollection();

		public UIGridAttribute()
		{
			// the screens only ever turn these off: a grid takes new rows, edits and deletes unless its designer says no
			this.allowAddNew = true;
			this.allowEdit = true;
			this.allowDelete = true;
			this.cellSelectionMode = UIGridCellSelectionMode.Row;
			this.rowSelectionMode = UIGridRowSelectionMode.Single;
			this.columnAutoResize = false;
			this.showAlternatingColors = true;
		}

		public bool allowAddNew { get; set; }

		public bool allowEdit { get; set; }

		public bool allowDelete { get; set; }

		public UIGridCellSelectionMode cellSelectionMode { get; set; }

		public UIGridRowSelectionMode rowSelectionMode { get; set; }

		/// <summary>
		/// Columns are stretched to fill the grid's width.
		/// </summary>
		public bool columnAutoResize { get; set; }

		public bool showRecordNavigator { get; set; }

		public bool showRowHeaders { get; set; }

		public bool showAlternatingColors { get; set; }

		/// <summary>
		/// Asked before deleteSelectedRows deletes; null deletes without asking.
		/// </summary>
		public string deleteRowWarningMessage { get; set; }

		/// <summary>
		/// Most rows shown; 0 for no limit.
		/// </summary>
		public int visibleRowCountLimit { get; set; }

		public UIGridEnterKeyBehavior enterKeyBehavior { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIGridColumnStyleCollection columnStyles
		{
			get { return m_columnStyles; }
		}
	}
}
