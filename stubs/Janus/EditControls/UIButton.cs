// Stand-in for the Janus EditControls UIButton, written for this project: a Button.
namespace Janus.Windows.EditControls
{
	public class UIButton : System.Windows.Forms.Button
	{
		public ButtonStyle ButtonStyle { get; set; }
	}
}
