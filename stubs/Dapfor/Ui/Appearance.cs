// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): colours of headers, rows and cells.
using System.Drawing;

namespace Dapfor.Net.Ui
{
	/// <summary>Fore and back colour, with an optional gradient to a second back colour.</summary>
	public class Appearance
	{
		public Appearance(Color a_fore, Color a_back)
		{
			ForeColor = a_fore;
			BackColor = a_back;
		}

		public Appearance(Color a_fore, Color a_back, bool a_gradient, Color a_gradient_end, GradientDirection a_direction) : this(a_fore, a_back)
		{
			Gradient = a_gradient;
			GradientEndColor = a_gradient_end;
			Direction = a_direction;
		}

		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public bool Gradient { get; set; }
		public Color GradientEndColor { get; set; }
		public GradientDirection Direction { get; set; }
	}

	/// <summary>The colours a cell is about to be painted with (PaintCellEventArgs.Appearance).</summary>
	public class CellAppearance
	{
		public CellAppearance(Color a_fore, Color a_back)
		{
			ForeColor = a_fore;
			BackColor = a_back;
		}

		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
	}

	public class HeaderAppearance
	{
		public Font RowFont { get; set; }
		public Font ColumnCaptionFont { get; set; }
		public Appearance ColumnPanel { get; set; } = new Appearance(Color.Black, SystemColors.Control);
		public Appearance OddRows { get; set; } = new Appearance(SystemColors.WindowText, SystemColors.Window);
		public Appearance EvenRows { get; set; } = new Appearance(SystemColors.WindowText, SystemColors.Window);
	}

	public class ColumnAppearance
	{
		public ContentAlignment? CellTextAlignment { get; set; }
		public ContentAlignment? CaptionTextAlignment { get; set; }
	}

	public class GridAppearance
	{
		public bool HorizontalLines { get; set; }
		public bool VerticalLines { get; set; }
	}
}
