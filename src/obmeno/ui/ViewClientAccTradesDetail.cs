/*
 * A dialog view opened modally when a row is clicked in ViewClientAccTrades. The opener sets
 * from_ctrl_id to its own UID before showing it. retrieveTrades takes an account id, a buy/sell
 * side and a product id. Dispose forwards to the base view.
 */
using System;
using System.Runtime.CompilerServices;
using Janus.Windows.GridEX.EditControls;
using lib.ui.control;
using lib.util;

namespace obmeno.ui
{
	public class ViewClientAccTradesDetail: lib.ui.control.UIView
	{
		/// <summary>The UID of the view that opened this dialog.</summary>
		public string from_ctrl_id;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewClientAccTradesDetail()
		{
		}

		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void retrieveTrades(string a_cacc_id, string a_bs, string a_product_id)
		{
		}

		#endregion

		#region event
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, EventArgs e)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCalcAvgPrice_Click(object sender, EventArgs e)
		{
		}

		#endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Disposal is forwarded unchanged to the base view.
			base.Dispose(disposing);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}
	}
}
