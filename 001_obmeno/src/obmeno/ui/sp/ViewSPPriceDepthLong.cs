using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using lib.client;
using lib.ui;
using lib.ui.form;

using obmeno.pricefeed;
using obmeno.pricefeed.objects;

using QuoteOption = obmeno.pricefeed.objects.PriceQuoteOption;
using QuoteWarrant = obmeno.pricefeed.objects.PriceQuoteWarrant;


namespace obmeno.ui.sp
{
	public class ViewSPPriceDepthLong : UIFunctionFormView, IViewSP
	{
		/// <summary>
		/// Holds one ladder row as two dictionaries: the bid-side fields and the ask-side fields.
		/// </summary>
		public class RowData
		{
			/// <summary>
			/// Both dictionaries are kept by reference, not copied, and null is not rejected. Later
			/// changes to the caller's dictionaries therefore show through this row. The get-only
			/// properties mean a side can only be replaced by building a new RowData.
			/// </summary>
			public RowData(IDictionary a_bidFields, IDictionary a_askFields)
			{
				BidFields = a_bidFields;
				AskFields = a_askFields;
			}

			/// <summary>
			/// CompositeField makes the grid read this dictionary's contents as fields of the row
			/// rather than as a single value.
			/// </summary>
			[CompositeField]
			public IDictionary BidFields { get; }
			
			[CompositeField]
			public IDictionary AskFields { get; }
		}


		public class Setting
		{
			public Setting()
			{

			}
		}


		public ViewSPPriceDepthLong()
		{
		}


		public void refreshScreenSetting()
		{
		}


		private void resetWindowMode()
		{
		}


		private void cb0_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cb1_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cb2_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cb3_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void cbHelp_ActionPerformed(object sender, EventArgs e)
		{
		}


		public override void initializeUI()
		{
		}


		private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}


		private List<IDictionary> getPriceDepthList(string a_prefix, IList a_pq_list)
		{
			return null;
		}

		
		private void refreshGrid()
		{
		}


		private void menuProduct4_Click(object sender, EventArgs e) { }
		private void menuProduct3_Click(object sender, EventArgs e) { }
		private void menuProduct2_Click(object sender, EventArgs e) { }
		private void menuProduct1_Click(object sender, EventArgs e) { }


		public void setProductId(string a_product_id)
		{
		}


		private void handleMenuProductClick(object sender, EventArgs e)
		{
		}


		private void grid_MouseClick(object sender, MouseEventArgs e)
		{
		}


		private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}


		private void triggerGridAutoFill()
		{
		}


		private void fillDataToOrderInput(string a_bs, string a_price, string a_qty)
		{
		}


		private void handleMouseClick(MouseEventArgs e)
		{
		}


		private void debugOut(object a_msg, params object[] a_param) 
		{
		}


		private void initProductList()
		{
		}


        public override void setMiscSettings(string a_setting)
        {
        }
        public override string getMiscSettings()
        {
            return null;
        }


		private void grid_PaintCell(object sender, PaintCellEventArgs e)
		{
		}


        override protected void Dispose(bool disposing)
        {
        }


        #region Designer
		
		private void InitializeComponent()
        {	
        }

		#endregion
	}
}
