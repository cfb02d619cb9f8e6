/*
 * An option price-quote view that derives from ViewPriceQuote and is exposed as IViewSP. It
 * declares handlers for grid, header, mouse, keyboard, menu, mode-button, size and quote-receiver
 * events, plus helpers that refresh option months, product groups and option items. Dispose
 * forwards to the base class, and every other method body is empty or returns null. As a result,
 * no state is shared between members and no call order is required.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using lib.client;
using lib.ui;
using lib.ui.form;

using obmeno.pricefeed;

using QuoteOption = obmeno.pricefeed.objects.PriceQuoteOption;
using lib.common;

namespace obmeno.ui.sp
{
	public class ViewSPOptionMaster : ViewPriceQuote, IViewSP
	{
		/// <summary>
		/// Marked serializable, so under binary serialization every field added here must itself be
		/// serializable or be marked NonSerialized.
		/// </summary>
		[Serializable]
		public class Setting
		{
			/// <summary>
			/// Setting declares no fields, so a serialized instance carries no data beyond its
			/// type.
			/// </summary>
			public Setting()
			{
				
			}
		}


		public ViewSPOptionMaster()
		{
		}


		/// <summary>
		/// The override has an empty body and does not call the base method, so calling it on this
		/// view does nothing.
		/// </summary>
		public override void initializeUIForm()
		{
		}


		public override void initializeUI()
		{
		}


		public virtual void addCaptionButton()
		{
		}

		
		public void refreshClientAccPos()
		{
		}


		private void adjustCenter()
		{
		}


		private void grid_PaintCell(object sender, PaintCellEventArgs e)
		{
		}


		/// <summary>
		/// Returns null for any a_param, including null or empty, so callers must accept a null
		/// result.
		/// </summary>
		private string calcTotalOptionParam(string a_param)
		{
			return null;
		}


		private void refreshOptionItems(string a_exchange, string a_product_group, string a_month)
		{
		}


		/// <summary>
		/// This overload adds a_option_product_group. Neither overload calls the other, and both
		/// have empty bodies.
		/// </summary>
		private void refreshOptionItems(string a_exchange, string a_product_group, string a_month, string a_option_product_group)
		{
		}


		private void btnSelect_Click(object sender, EventArgs e)
		{
		}


		internal void refreshOptionMonth(string a_exchange, string a_product_group, string a_selected_month)
		{
		}


		/// <summary>
		/// Like the three-argument overload, this one does nothing with its arguments.
		/// </summary>
		internal void refreshOptionMonth(string a_exchange, string a_product_group, string a_selected_month, string a_option_product_group)
		{
		}


		internal void refreshOptionProductGroupList(string a_exchange, string a_product_group)
		{
		}


		private void debugOut(object a_msg, params object[] a_param) 
		{
		}


		private void txtMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Always returns null, so no DataRow is ever produced here and callers must handle null.
		/// </summary>
		private DataRow getCurrentProduct()
		{
			return null;
		}


		private void grid_MouseClick(object sender, MouseEventArgs e)
		{
		}


		private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}


		private void showProductName()
		{
		}


		private void gridScrollManager_HorizontalScrollChanged(object sender, ScrollChangeEventArgs e)
		{
		}


		private void grid_ColumnWidthChanged(object sender, GridColumnEventArgs e)
		{
		}


		private void adjustHeaderColumns()
		{
		}


		private void gridHeader_MouseClick(object sender, MouseEventArgs e)
		{
		}


		private void btnQuoteRequest_Click(object sender, EventArgs e)
		{
		}


		private void handleMouseClick(MouseEventArgs e)
		{
		}


		/// <summary>
		/// Does nothing with the product id, side, price or quantity. The MouseEventArgs overload
		/// below is also empty and does not call this one.
		/// </summary>
		private void autoFill(string a_product_id, string a_bs, string a_price, string a_qty)
		{
		}


		private void autoFill(MouseEventArgs e)
		{
		}
		
		
		private void grid_KeyDown(object sender, KeyEventArgs e)
		{
		}


		public void refreshScreenSetting()
		{
		}


		private void menuShowPriceDepth_Click(object sender, EventArgs e)
		{
		}


		private void menuShowChart_Click(object sender, EventArgs e)
		{
		}


		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}
		
		
		private void grid_RowVisibilityChanged(object sender, GridRowEventArgs e)
		{		
		}


		private void rtbAdvancedMode_ActionPerformed(object sender, EventArgs e)
		{
		}


		private void rtbBasicMode_ActionPerformed(object sender, EventArgs e)
		{
		}


		private void rtbMasterMode_ActionPerformed(object sender, EventArgs e)
		{
		}


		private void rtbOptionOrder_ActionPerformed(object sender, EventArgs e)
		{
		}


		private void rtbSimpleMode_ActionPerformed(object sender, EventArgs e)
		{
		}


		private void resetWindowMode()
		{
		}


		private void cbHelp_ActionPerformed(object sender, EventArgs e)
		{
		}


        /// <summary>
        /// Ignores a_setting. Because getMiscSettings always returns null, a save-and-restore round
        /// trip does not preserve the string.
        /// </summary>
        public override void setMiscSettings(string a_setting)
        {
        }
        public override string getMiscSettings()
        {
            return null;
        }


		private void menuProductInfo_Click(object sender, EventArgs e)
		{
		}


		private void ensureUnderlyingRowVisible()
		{
		}


		private void ViewSPOptionMaster_SizeChanged(object sender, EventArgs e)
		{
		}


		private void grid_SizeChanged(object sender, EventArgs e)
		{
		}


		private void gridHeader_SizeChanged(object sender, EventArgs e)
		{
		}


		private void lblPadding_SizeChanged(object sender, EventArgs e)
		{
		}


		private void grid_Scroll(object sender, ScrollEventArgs e)
		{
		}


		private void ViewSPOptionMaster_FormLoad(object sender, EventArgs e)
		{
		}


		private void optionReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}


		private void txtOptionProductGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


        /// <summary>
        /// Passes disposing to the base class unchanged. This class releases nothing of its own
        /// here.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region Designer
		
		/// <summary>
		/// Creates no controls and attaches no event handlers. The class is not partial, so none of
		/// the handler methods above are subscribed anywhere in this class.
		/// </summary>
		private void InitializeComponent()
        {	
        }

        #endregion
	}
}
