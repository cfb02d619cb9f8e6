// Stand-in for the Janus EditControls UICheckBox, written for this project: a CheckBox.
namespace Janus.Windows.EditControls
{
	public class UICheckBox : System.Windows.Forms.CheckBox
	{
	}
}
