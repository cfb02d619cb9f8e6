// Stand-in for the Janus GridEX edit controls, written for this project: how a combo shows its button.
namespace Janus.Windows.GridEX.EditControls
{
	public enum ControlType
	{
		ComboBox,
		ButtonCombo
	}
}
