// Stand-in for the Janus GridEX edit controls, written for this project: the base of the text
// edit controls, a TextBox.
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class EditControl : TextBox
	{
		public ControlStyle ControlStyle { get; } = new ControlStyle();
	}
}
