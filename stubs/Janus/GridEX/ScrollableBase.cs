// Stand-in for the Janus GridEX control, written for this project: the scrollable base of the
// grid, a DataGridView taking the GridEX scroll-bar, border and back-colour settings.
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public class ScrollableBase : System.Windows.Forms.DataGridView
	{
		private ScrollBars m_scrollBars = ScrollBars.Automatic;
		private BorderStyle m_borderStyle = BorderStyle.Default;

		public new ScrollBars ScrollBars
		{
			get { return m_scrollBars; }
			set
			{
				m_scrollBars = value;
				switch (value)
				{
					case ScrollBars.None:
						base.ScrollBars = System.Windows.Forms.ScrollBars.None;
						break;
					case ScrollBars.Horizontal:
						base.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
						break;
					case ScrollBars.Vertical:
						base.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
						break;
					default:
						base.ScrollBars = System.Windows.Forms.ScrollBars.Both;
						break;
				}
			}
		}

		public new BorderStyle BorderStyle
		{
			get { return m_borderStyle; }
			set
			{
				m_borderStyle = value;
				switch (value)
				{
					case BorderStyle.None:
						base.BorderStyle = System.Windows.Forms.BorderStyle.None;
						break;
					case BorderStyle.Flat:
					case BorderStyle.FixedSingle:
						base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						break;
					default:
						base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
						break;
				}
			}
		}

		/// <summary>The colour of the grid's empty area and of its cells.</summary>
		public new Color BackColor
		{
			get { return BackgroundColor; }
			set
			{
				base.BackColor = value;
				BackgroundColor = value;
				DefaultCellStyle.BackColor = value;
			}
		}
	}
}
