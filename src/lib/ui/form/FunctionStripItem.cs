using System.Windows.Forms;

namespace lib.ui.form
{
	/// <summary>
	/// An item of a function view's tool strip whose status decides whether it can be used.
	/// </summary>
	public class FunctionStripItem : ToolStripButton
	{
		public enum StatusType
		{
			ENABLED,
			DISABLED
		}

		private StatusType m_status = StatusType.ENABLED;

		public StatusType Status
		{
			get { return m_status; }
			set
			{
				m_status = value;
				this.Enabled = value == StatusType.ENABLED;
			}
		}
	}
}
