// Stand-in for the Janus GridEX control, written for this project: the grid's named format styles.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXFormatStyleCollection : List<GridEXFormatStyle>
	{
		/// <summary>Adds a new empty style and returns it.</summary>
		public GridEXFormatStyle Add()
		{
			GridEXFormatStyle l_style = new GridEXFormatStyle();
			base.Add(l_style);
			return l_style;
		}

		public new GridEXFormatStyle Add(GridEXFormatStyle a_style)
		{
			base.Add(a_style);
			return a_style;
		}

		/// <summary>The style with this key, or null.</summary>
		public GridEXFormatStyle this[string a_key]
		{
			get { return Find(s => s.Key == a_key); }
		}
	}
}
