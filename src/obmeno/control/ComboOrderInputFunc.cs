/*
 * A UIWinCombo subclass whose initializeUI override adds no setup.
 */
using lib.ui.control;
namespace obmeno.control
{
	public class ComboOrderInputFunc : UIWinCombo
	{
    public override void initializeUI()
		{
		}
	}
}
