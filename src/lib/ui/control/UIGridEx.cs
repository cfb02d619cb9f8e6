using System.Drawing;

namespace lib.ui.control
{
	/// <summary>
	/// A UIGrid with the maker's designer settings: its font (gridFont), which cells the user may edit
	/// (LockMethod), the tiles of its filter row, and texts and settings it keeps for its screens.
	/// </summary>
	public class UIGridEx : UIGrid
	{
		#region fields
		private readonly UIGridTile m_filteredTile = new UIGridTile();
		private readonly UIGridTile m_filteringTile = new UIGridTile();
		private lib.ui.LockMethod m_lockMethod;
		#endregion

		/// <summary>The tile shown while a filter is applied.</summary>
		public UIGridTile FilteredTile
		{
			get { return m_filteredTile; }
		}

		/// <summary>The tile shown while a filter is typed.</summary>
		public UIGridTile FilteringTile
		{
			get { return m_filteringTile; }
		}

		/// <summary>The font of the grid (the grid keeps its own when the size is 0 or the family empty).</summary>
		public Font gridFont
		{
			get { return Font; }
			set
			{
				if (value != null && value.Size > 0 && value.FontFamily.Name.Length > 0)
				{
					Font = value;
				}
			}
		}

		/// <summary>Which cells the user may edit: EditAll leaves the grid editable.</summary>
		public lib.ui.LockMethod LockMethod
		{
			get { return m_lockMethod; }
			set
			{
				m_lockMethod = value;
				ReadOnly = value != lib.ui.LockMethod.EditAll;
			}
		}

		/// <summary>Whether the grid's layout has been made (the designer sets false).</summary>
		public bool initialized { get; set; }

		/// <summary>Whether the sort keys stay on the unbound columns.</summary>
		public bool SortKeysOnUnbound { get; set; }

		/// <summary>The texts the screens show around a special action of the grid.</summary>
		public string TextAfterSpecialAction { get; set; }
		public string TextBeforeSpecialAction { get; set; }

		/// <summary>Settings the screens keep with the grid (the designer sets none).</summary>
		public object referenceColumns { get; set; }
		public object textManager { get; set; }
	}
}
