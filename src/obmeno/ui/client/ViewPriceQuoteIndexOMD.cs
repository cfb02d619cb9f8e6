/*
 * Index price quote view on ViewPriceQuote whose initializeUI defers entirely to the base. The
 * storage setup, message receiver, register button and product-code handlers have empty bodies, so
 * debugOut is the only method here that acts.
 */
using System;
using System.Windows.Forms;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using lib.ui.control;

using CommonLib;
using obmeno.common;
using obmeno.control;
using obmeno.pricefeed;

namespace obmeno.ui.client
{
	public class ViewPriceQuoteIndexOMD : ViewPriceQuote
	{
		private class IndexData {
		}

		public ViewPriceQuoteIndexOMD()
			: base()
		{
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		private void initializeStorages()
		{
		}

		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}

		private void tempShowUpdate(string a_productCode)
		{
		}

		private void btn_Register_Click(object sender, EventArgs e)
		{
		}

		private void getProductCodes()
		{
		}

		#region Utilities
		/// <summary>
		/// Example: debugOut("start") prints "ViewPriceQuoteIndexOMD: start". A null a_msg prints
		/// the prefix alone, since string concatenation treats null as empty.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
        {
			Console.WriteLine("ViewPriceQuoteIndexOMD: " + a_msg);
        }
		#endregion

		#region Finalizer
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion region

		#region WinForm UI Designer generated code
		private void InitializeComponent()
		{ 
		}
		#endregion
	}
}
