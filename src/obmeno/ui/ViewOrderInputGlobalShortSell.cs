/*
 * An order-input view built on ViewOrderInputGlobal that accepts every exchange and overrides two
 * base hooks with empty bodies, so resetting values and the pre-send step do nothing here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.core;
using lib.form;
using mkt.market;
using mkt.news;
using mkt.price;
using mkt.session;
using mkt.stock;
using lib.util;
using lib.common;
using obmeno.common.form;
using obmeno.common;
using mts.data;
using mts.foreignBuy;
using obmeno.order;
using mts.trader;
using lib.comp;
using System.Runtime.CompilerServices;


namespace obmeno.ui
{
	public class ViewOrderInputGlobalShortSell : ViewOrderInputGlobal
	{
		#region Constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderInputGlobalShortSell()
		{
		}
		#endregion

		#region Override
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isExchangeSupported( string a_exchange )
		{
			// Returns true for any argument, including null or empty, so this view rejects no
			// exchange.
			return true;
		}
		#endregion

		#region override OrderInputGlobal
		/// <summary>
		/// Does not call base.resetValue, so a reset changes nothing in this view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void resetValue()
		{
		}
		/// <summary>
		/// Does not call the base hook and leaves a_info untouched before the order is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void sendOrderBefore( OrderInputInfo a_info )
		{
		}
		#endregion

		#region override Form
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// This class declares no fields of its own, so disposal is left entirely to the base.
			base.Dispose( disposing ); 
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}
		#endregion
		#endregion
	}
}
