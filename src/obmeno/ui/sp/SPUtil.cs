using System;
using System.Data;
using System.Drawing;

using lib.util;
using lib.ui.control;
using obmeno.info;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The user's fonts and colours of the SP screens (ViewSPUserSetting): each is the user setting,
	/// else the system setting, else the SPConstants default; and how the SP grids apply them.
	/// </summary>
	public class SPUtil
	{
		#region settings
		public static Font UserFont
		{
			get { return getFont("font", SPConstants.DefaultFont); }
		}

		public static Font UserTickerFont
		{
			get { return getFont("ticker_font", SPConstants.TickerFont); }
		}

		public static Color UserDataColor
		{
			get { return getColor("data_color", SPConstants.DataColor); }
		}

		public static Color UserBidColor
		{
			get { return getColor("bid_color", SPConstants.BidColor); }
		}

		public static Color UserAskColor
		{
			get { return getColor("ask_color", SPConstants.AskColor); }
		}

		public static Color UserTableColor1
		{
			get { return getColor("table_color_1", SPConstants.TableColor1); }
		}

		public static Color UserTableColor2
		{
			get { return getColor("table_color_2", SPConstants.TableColor2); }
		}

		public static Color UserOrderEntryColor
		{
			get { return getColor("order_entry_color", SPConstants.OrderEntryColor); }
		}

		private static string getSetting(string a_field)
		{
			string l_value = MTSClientInfo.getUserInfoSettingString(a_field);
			if (Library.isEmpty(l_value))
			{
				DataRow l_sys = MTSClientInfo.systemSetting();
				if (l_sys != null && l_sys.Table.Columns.Contains(a_field))
				{
					l_value = Library.toString(l_sys[a_field]);
				}
			}
			return l_value;
		}

		private static Font getFont(string a_field, Font a_default)
		{
			return Library.convertStringToFont(getSetting(a_field), a_default);
		}

		private static Color getColor(string a_field, Color a_default)
		{
			return Library.convertStringToColor(getSetting(a_field), a_default);
		}

		/// <summary>Reads the user's settings again after they were saved.</summary>
		public static void refreshSPSetting()
		{
			MTSClientInfo.resetUserInfo();
		}
		#endregion

		#region grids
		public static void initGrid(UIGrid2 a_grid)
		{
			initGridAppearance(a_grid);
			initGridFont(a_grid);
		}

		/// <summary>Rows in the user's data colour on the two alternating table colours.</summary>
		public static void initGridAppearance(UIGrid2 a_grid)
		{
			if (a_grid.Headers.Count == 0)
			{
				return;
			}
			Color l_data = UserDataColor;
			a_grid.Headers[0].Appearance.OddRows.ForeColor = l_data;
			a_grid.Headers[0].Appearance.OddRows.BackColor = UserTableColor1;
			a_grid.Headers[0].Appearance.EvenRows.ForeColor = l_data;
			a_grid.Headers[0].Appearance.EvenRows.BackColor = UserTableColor2;
		}

		public static void initGridFont(UIGrid2 a_grid)
		{
			Font l_font = UserFont;
			a_grid.Font = l_font;
			if (a_grid.Headers.Count > 0)
			{
				a_grid.Headers[0].Appearance.RowFont = l_font;
				a_grid.Headers[0].Appearance.ColumnCaptionFont = l_font;
			}
		}

		/// <summary>Applies the user's current settings to a grid already shown.</summary>
		public static void refreshSPGridSetting(UIGrid2 a_grid)
		{
			initGrid(a_grid);
			a_grid.Invalidate();
		}
		#endregion
	}
}
