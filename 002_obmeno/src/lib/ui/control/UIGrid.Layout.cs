using System;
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

		#endregion

		#region Properties

		public bool AutoEditOnKeyPress { get; set; }

		/// <summary>The text shown while the grid has no rows.</summary>
		public string EmptyText { get; set; }

		public bool enableAutoSaveLayout { get; set; }

		public bool handleDock { get; set; }

		public bool handleDragAndDrop { get; set; }

		public string handleDragAndDropColor { get; set; }

		public string handleDragAndDropContainerKey { get; set; }

		public string handleDragAndDropKey { get; set; }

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

		#endregion
	}
}
