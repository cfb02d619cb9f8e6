using System.Windows.Forms;

namespace obmeno.control.detail
{
	/// <summary>
	/// The button bar of a detail (order entry) screen; ButtonState tells the mode the screen is in, NEW
	/// until it is set otherwise.
	/// </summary>
	public class UIDetailButtons : FlowLayoutPanel
	{
		private ButtonStates m_buttonState = ButtonStates.NEW;

		public UIDetailButtons()
		{
			this.FlowDirection = FlowDirection.LeftToRight;
		}

		public ButtonStates ButtonState
		{
			get { return m_buttonState; }
			set { m_buttonState = value; }
		}
	}
}
