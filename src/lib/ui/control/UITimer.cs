using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A UI-thread timer owned by the form's component container.
	/// </summary>
	public class UITimer : Timer
	{
		public UITimer()
			: base()
		{
		}

		public UITimer(IContainer a_container)
			: base(a_container)
		{
		}

		/// <summary>Starts or stops the timer.</summary>
		public void setEnable(bool a_enable)
		{
			Enabled = a_enable;
		}
	}
}
