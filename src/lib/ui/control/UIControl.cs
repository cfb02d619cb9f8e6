using System.Drawing;

namespace lib.ui.control
{
	/// <summary>
	/// What every maker control and view offers: a second initialisation step, run after the
	/// designer code, and the text-antialiasing settings that children copy from their parent.
	/// </summary>
	public interface UIControl
	{
		void initializeUI();

		bool UseTextAntialiasing { get; set; }

		Color AntialiasingBackColor { get; set; }
	}
}
