/*
 * Buy-side variant of the global order input: it renames itself after base initialisation, logs
 * its lifecycle calls and reports every side as supported.
 */
using System;

using Dapfor.Windows.Forms.COM;

using lib.appevent;
using lib.client;
using lib.ui.events;
using lib.util;

using obmeno.order;

namespace obmeno.ui
{
	public class ViewOrderInputGlobalBuy : ViewOrderInputGlobal
	{
		public ViewOrderInputGlobalBuy()
		{
			this.InitializeComponent();
		}

		public override void initializeUI()
		{
			lib.util.Logs.logOut (this, "initializeUI");

			base.initializeUI ();

			this.Name = UOADViewManager.VNAME_ORDER_INPUT_GLOBAL_BUY;
		}

		/// <summary>
		/// Returns true for any side value, including SELL, so no side is rejected here.
		/// </summary>
		public override Boolean isBSFlagSupported(String a_bs)
		{
			lib.util.Logs.logOut (this, "isBSFlagSupported", a_bs);

			// difference from normal input mode
			// 1. Buy Allowed

			return true;
		}

		protected override void Dispose(bool disposing)
		{
			lib.util.Logs.logOut (this, "Dispose");

			if (disposing)
			{
				if (components != null) {components.Dispose();}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
