using System.Drawing;
using Janus.Windows.GridEX;

namespace lib.util
{
	/// <summary>
	/// Shared grid row styles.
	/// </summary>
	public class Style
	{
		/// <summary>Rows shown only because of other rows that match the filter: greyed.</summary>
		public static readonly GridEXFormatStyle GRID_ROW_FILTER = newStyle("GRID_ROW_FILTER", Color.Gray);

		private static GridEXFormatStyle newStyle(string a_key, Color a_foreColor)
		{
			GridEXFormatStyle l_style = new GridEXFormatStyle(a_key);
			l_style.ForeColor = a_foreColor;
			return l_style;
		}
	}
}
