// Stand-in for the Janus GridEX edit controls, written for this project: the look of an edit
// control's buttons.
namespace Janus.Windows.GridEX.EditControls
{
	public class ControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
	}
}
