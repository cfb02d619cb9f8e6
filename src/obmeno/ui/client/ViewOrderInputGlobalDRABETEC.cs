/*
 * Global order input view built on ViewOrderInputGlobal. It overrides, with bodies of its own, the
 * step run before an order is sent and the amount calculation.
 */
using lib.core;
using lib.ui;
using lib.util;
using obmeno.ui;
using lib.ui.control;
using Janus.Windows.GridEX;
using obmeno.order.core;
using obmeno.order;


namespace obmeno.ui.client
{
	public class ViewOrderInputGlobalDRABETEC : obmeno.ui.ViewOrderInputGlobal
	{
		public ViewOrderInputGlobalDRABETEC()
			: base()
		{
			InitializeComponent();
		}

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
		}

		protected override void setAmount()
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}
