using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's context menu strip.
	/// </summary>
	public class UIContextMenuStrip : ContextMenuStrip
	{
		public UIContextMenuStrip()
			: base()
		{
		}

		public UIContextMenuStrip(IContainer a_container)
			: base(a_container)
		{
		}

		/// <summary>
		/// Shows the strip only when it has items.
		/// </summary>
		public virtual void initializeUI()
		{
			this.Enabled = this.Items.Count > 0;
		}
	}
}
