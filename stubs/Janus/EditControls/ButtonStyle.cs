// Stand-in for the Janus EditControls, written for this project: the button style of a UIButton.
namespace Janus.Windows.EditControls
{
	public enum ButtonStyle
	{
		Empty,
		DropDownList
	}
}
