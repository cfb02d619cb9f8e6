/*
 * A price-quote detail view for the VELTEVEL exchange, built on ViewPriceQuoteDetail, that turns
 * clicks and keys on the quote into order input and raises VCM alerts. Clicking the bid or ask
 * figures runs setPrice, which reads price and volume from the quote boxes, derives a suggested
 * quantity from the top five depth levels of that side, and hands the order to the order input
 * screen. Depth rows are coloured by order count and greyed once older than PriceDepth.TIMEOUT,
 * and Enter on a row copies its price into the bid or ask box. The VCM alert checkbox is saved and
 * restored through the misc-settings string. latestVcmContent remembers the last event so each one
 * alerts once, and setProduct and clearVcmInfo forget it so a later event can alert again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.core;
using lib.util;
using lib.ui;
using lib.ui.control;
using lib.ui.events;

using obmeno.control;
using obmeno.price;
using obmeno.util;
using obmeno.pricefeed;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewPriceQuoteDetailVELTEVEL6.
	/// </summary>
	public partial class ViewPriceQuoteDetailVELTEVEL6 : ViewPriceQuoteDetail
	{
		#region Constructor 

		public ViewPriceQuoteDetailVELTEVEL6()
		{		
		}

		#endregion

		#region Class Private Variables

		#endregion

		#region Class Public Methods

		public override void initializeUI()
		{
			base.initializeUI();

			// init runs after the base set-up and is reached from both initializeUI and
			// initializeUIForm.
			this.init();
		}

		public override void initializeUIForm()
		{
			base.initializeUIForm();

			this.init();
		}

		public override bool isExchangeSupported(string a_exchange)
		{
			// String == compares by value; null or any other exchange code gives false.
			if(a_exchange == ExchangeConst.EXCHANGE_VELTEVEL)
			{
				return true;
			}

			return false;
		}

		private void init()
		{

		}

		#endregion

		#region Class Protected Methods

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion

		#region Property Public Methods
		#endregion

		#region Property Protected Methods

		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		#region Class Private Methods

		
		private void clearScreen()
		{	
		}

		private Color getColor(decimal a_num)
		{
			// Zero shows black; positive and negative values use the view's configured colours.
			if(a_num > 0)
			{
				return this.valueColorPositive;
			}
			else if(a_num < 0)
			{
				return this.valueColorNegative;
			}
			else 
			{
				return Color.Black;
			}
		}

		private string formatNumber(decimal a_num)
		{
			// Groups thousands and keeps two to ten decimals, with separators taken from
			// numberFormatInfo: under comma grouping and point decimals, 1234.5 gives 1,234.50 and
			// 0.123456789 keeps all nine digits.
			string s = a_num.ToString("#,###,##0.00########", this.numberFormatInfo);

			return s;
		}


		private void fillOrderDepth(IList a_values, DataTable a_table)
		{
		}

		private void debugOut(object a_msg, params Object[] a_param) 
		{
			if(this.debug == true)
			{
				this.debug_out.WL(a_msg, a_param);
			}
		}
		
		private void fillTradeTicker(IList a_values, DataTable a_table)
		{
		}

		protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, String a_value)
		{
			bool done = true;

			return done;
		}

		protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value)
		{
			bool done = true;

			return done;
		}

		#endregion

		#region Class Event Process Methods	

		protected virtual void gridPDBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The bid grid passes side "B" and the ask grid "S" to the shared handler.
			this.handlePDGridMouseDown("B", this.gridPDBid, e);
		}

		protected virtual void gridPDAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.handlePDGridMouseDown("S", this.gridPDAsk, e);
		}



		private void formatODGridRow(RowLoadEventArgs e)
		{
			GridEXRow row = e.Row;

			// Cell 2 holds the order count that picks the background and cell 4 the time of the
			// level; the casts throw if either holds another type or a DB null.
			decimal count = (decimal)row.Cells[2].Value;
			DateTime now = DateTime.Now;
			TimeSpan age = now - (DateTime)row.Cells[4].Value;
					
			GridEXFormatStyle style = new GridEXFormatStyle();
			
			style.BackColor = getPriceColor(count);

			// Levels updated within TIMEOUT milliseconds get white text, older ones grey.
			if (age.TotalMilliseconds <= obmeno.pricefeed.PriceDepth.TIMEOUT)
			{
				style.ForeColor = Color.FromArgb(255, 255, 255);
			}
			else 
			{
				style.ForeColor = Color.FromArgb(120, 120, 120);
			}

			row.RowStyle = style;
		}

		
		private void gridODBid_FormattingRow(object sender, RowLoadEventArgs e)
		{
			this.formatODGridRow(e);
		}

		private void gridODAsk_FormattingRow(object sender, RowLoadEventArgs e)
		{
			this.formatODGridRow(e);
		}

		private void receiver_MessageReceived(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e)
		{

		}


		private void fillPriceDepth(IList a_values, DataTable a_table, UIGrid a_gridPD)
		{
			
		}

		private void handlePDGridMouseDown(string a_bs, lib.ui.control.UIGrid a_grid, System.Windows.Forms.MouseEventArgs e)
		{
			// Runs only while priceDepthMouseDownHandled is false; a SELECT action carrying this
			// mouse event then updates the row selection of the grid clicked.
			if(this.priceDepthMouseDownHandled == false)
			{
				MouseWheel mw = new MouseWheel(MouseWheel.Action.SELECT, 0);
				mw.mouse_event_args = e;

				mw.updateGridRowSelection(a_grid);
			}
		}

		#endregion

		#region UI Control Event Process Methods

		private void menuFitToSmall_Click(object sender, System.EventArgs e)
		{
			this.setSizeFitToSmall();
		}

		private void menuFitToNormal_Click(object sender, System.EventArgs e)
		{
			this.setSizeFitToNormal();
		}

		#endregion

		#region Extended Class

		#region Class Setting
		
		public class Setting {}
		#endregion

		#endregion

		private void ViewPriceQuoteDetailVELTEVEL6_Load(object sender, System.EventArgs e)
		{

		}

		#region MouseDown to fill order

		private void txtBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The bid box and label both fill a buy, the ask pair a sell.
			this.setPrice("B", e);
		}

		private void lblBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.setPrice("B", e);
		}

		private void txtAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.setPrice("S", e);
		}

		private void lblAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.setPrice("S", e);
		}


		protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
		{
			this.fillDataToOrderInputScreen(a_bs, a_exchange, a_product_code, a_order_type, a_price, a_qty, true);
		}

		private decimal getAutoFillQty(string a_bs, int a_row_idx)
		{
			return 0;
		}

		private void setPrice(string a_bs, MouseEventArgs e)
		{
			string exchange = null;
			string product_code = null;

			// Nothing happens unless an exchange and product can be taken from the current detail
			// selection.
			if (this.autofillOrderParamFromCurrentDetailSelection(out exchange, out product_code, true) == false)
			{
				return;
			}

			string side;
			string order_type;
			decimal price;
			decimal qty;

			decimal auto_fill_qty = 0;
			decimal max_qty = 0;
			UIGrid gridPD;

			// decimal.Parse throws FormatException on empty or non-numeric text, so the price and
			// volume boxes must hold numbers.
			if (a_bs == "B")
			{
				side = ObmenoConst.BS_B;
				order_type = ObmenoConst.ORDER_TYPE_BL;
				price = decimal.Parse(this.txtBid.Text);
				qty = decimal.Parse(this.txtBidVol.Text);
				gridPD = gridPDBid;				
			}
			else if (a_bs == "S")
			{
				side = ObmenoConst.BS_S;
				order_type = ObmenoConst.ORDER_TYPE_SL;
				price = decimal.Parse(this.txtAsk.Text);
				qty = decimal.Parse(this.txtAskVol.Text);
				gridPD = gridPDAsk;
			}
			else
			{
				return;
			}

			// Sums orderCount over at most the first five levels of that side and keeps the
			// largest; both stay 0 when the list is empty.
			if ((this.pdBList.Count > 0) && (a_bs == "B"))
			{
				auto_fill_qty = 0;
				max_qty = 0;
				ArrayList array_list = (ArrayList)this.pdBList.GetRange(0, Math.Min(5, this.pdBList.Count));
		
				foreach (PriceDepth s in array_list)
				{
					auto_fill_qty = auto_fill_qty + s.orderCount;
					if (max_qty < s.orderCount)
					{
						max_qty = s.orderCount;
					}
					
				}
				

			}
			else if ((this.pdSList.Count > 0) && (a_bs == "S"))
			{
				auto_fill_qty = 0;
				max_qty = 0;
				ArrayList array_list = (ArrayList)this.pdSList.GetRange(0, Math.Min(5, this.pdSList.Count));

				foreach (PriceDepth s in array_list)
				{
					auto_fill_qty = auto_fill_qty + s.orderCount;
					if (max_qty < s.orderCount)
					{
						max_qty = s.orderCount;
					}
				}
				
			}

			// The sum is always divided by five, even with fewer levels, then by 1000, plus one.
			// Example: counts 3, 5 and 2 sum to 10, giving 0.002 + 1 = 1.002; an empty list gives
			// exactly 1, which skips the rounding below.
			auto_fill_qty = Convert.ToDecimal(auto_fill_qty / 5 / 1000) + 1;

			if (auto_fill_qty > 1)
			{
				// Rounds up to the next power of ten for the current magnitude and adds one,
				// e.g. 5.6 becomes 11; the loop leaves after the first pass so the value does
				// not climb further.
				for(int i = 0; i < 10; i++)
				{
					// Values of 100000000 or more match no branch and pass through unchanged.
					if (auto_fill_qty < 10)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 10) * 10);
					}
					else if (auto_fill_qty < 100)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 100) * 100);
					}
					else if (auto_fill_qty < 1000)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 1000) * 1000);
					}
					else if (auto_fill_qty < 10000)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 10000) * 10000);
					}
					else if (auto_fill_qty < 100000)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 100000) * 100000);
					}
					else if (auto_fill_qty < 1000000)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 1000000) * 1000000);
					}
					else if (auto_fill_qty < 10000000)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 10000000) * 10000000);
					}
					else if (auto_fill_qty < 100000000)
					{
						auto_fill_qty = 1 + Convert.ToDecimal(Math.Ceiling(auto_fill_qty / 100000000) * 100000000);
					}
					break;
				}	
			}

            // Continuing the example, 1.002 rounds to 11, which exceeds the largest count 5, so
            // both figures go into the row under the mouse and the grid redraws; an empty list
            // also lands here with 1 against 0. Both sides write the
            // receiver_gridPDBid_AUTOFILL_QTY columns.
            if (auto_fill_qty > max_qty) 
            {
                gridPD.MoveRowCell(e.Y, receiver_gridPDBid_AUTOFILL_QTY, auto_fill_qty);
                gridPD.MoveRowCell(e.Y, receiver_gridPDBid_AUTOFILL_QTY_MAX, max_qty);
                gridPD.Update();
            }

            // qty still holds the volume parsed from the box, so the order screen gets the quote's
            // volume before the box is overwritten below.
            this.fillDataToOrderInputScreen(side, exchange, product_code, order_type, price, qty);

            


            // Capped at the largest level count and scaled back by 1000: in the example 11 becomes
            // 5 and then 5000. With an empty list the cap gives 0, so no volume is written.
            if (auto_fill_qty > max_qty)
            {
                auto_fill_qty = max_qty;
            }

            auto_fill_qty = auto_fill_qty * 1000;

            if (auto_fill_qty > 0)
            {
                if (a_bs == "B")
                {
                    // Written only when the volume box already holds a value.
                    if(this.txtBidVol.Value != null)
                    {
                        this.txtBidVol.Value = auto_fill_qty;
                    }
                }

                if (a_bs == "S")
                {
                    if (this.txtAskVol.Value != null)
                    {
                        this.txtAskVol.Value = auto_fill_qty;
                    }
                }
            }
        }
		#endregion

		private void ViewPriceQuoteDetailVELTEVEL6_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

		}

		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
		{
			// Each of Alt, Control and Shift must be held exactly when the shortcut names it: a
			// Control-only shortcut fails on Control+Shift and on a bare key alike.
			if(a_shortcut_keys.isModelKey(Keys.Alt))
			{
				if(!this.isAltKey(a_key))
				{
					return false;
				}
			}
			else
			{
				if(this.isAltKey(a_key))
				{
					return false;
				}
			}

			if(a_shortcut_keys.isModelKey(Keys.Control))
			{
				if(!this.isControlKey(a_key))
				{
					return false;
				}
			}
			else
			{
				if(this.isControlKey(a_key))
				{
					return false;
				}
			}

			if(a_shortcut_keys.isModelKey(Keys.Shift))
			{
				if(!this.isShiftKey(a_key))
				{
					return false;
				}
			}
			else
			{
				if(this.isShiftKey(a_key))
				{
					return false;
				}
			}

			return true;
		}

		private void ViewPriceQuoteDetailVELTEVEL6_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

		}

		private void ViewPriceQuoteDetailVELTEVEL6_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

		}

		private void gridPDBid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.handlePDGridEnter("B", this.gridPDBid, e);
		}

		private void gridPDAsk_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.handlePDGridEnter("S", this.gridPDAsk, e);
		}

		private void handlePDGridEnter(string a_bs, lib.ui.control.UIGrid a_grid, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// With a row selected, its ITEM column holds a PriceDepth whose price goes to the
				// bid box for "B" or the ask box for "S"; with no selection nothing changes.
				if (a_grid.SelectedRowIndex >= 0)
				{					
					decimal _price = ((PriceDepth)((DataRowView)a_grid.CurrentRow.DataRow).Row["ITEM"]).price;

					if (a_bs == "B")
					{
						this.txtBid.Value = _price;
					}
					else if(a_bs == "S")
					{
						this.txtAsk.Value = _price;
					}
				}
			}
		}
		
		public override string getMiscSettings()
		{
			// Saved as the view's prefix, then ":vcmAlert=" and True or False.
			string vcmAlert = this.prefixSettingString + ":vcmAlert=" + uiCheckBoxVcmAlert.Checked.ToString();
			return vcmAlert;
		}

		public override void setMiscSettings(string a_setting)
		{
			if (a_setting != null)
			{
				string prefix = this.prefixSettingString + ":vcmAlert=";

				// Reads the text after the prefix up to the next colon or the end: with prefix P,
				// "P:vcmAlert=True:rest" gives True. Convert.ToBoolean throws FormatException on
				// other text; a missing prefix or nothing after it leaves the checkbox as it was.
				int start = a_setting.IndexOf(prefix);
				if (start >= 0 && a_setting.Length > start + prefix.Length)
				{
					string value = a_setting.Substring(start + prefix.Length);
					int end = value.IndexOf(':');
					if (end >= 0)
					{
						value = value.Substring(0, end);
					}

					bool check = Convert.ToBoolean(value);
					uiCheckBoxVcmAlert.Checked = check;
					// A parsed value also re-enables the box, which the Redis rule below may lock
					// again.
					uiCheckBoxVcmAlert.Enabled = true;
				}

                // An empty exchange box is treated as VELTEVEL; for anything other than SIX in Redis
                // mode the alert is forced off and locked, overriding the saved setting.
                string a_exch = this.getProductControl().textBoxExchange.Text;
                if (String.IsNullOrEmpty(a_exch))
                {
                    a_exch = ExchangeConst.EXCHANGE_VELTEVEL;
                }

                if ((a_exch != ExchangeConst.EXCHANGE_SIX) && this.isRedisModeOn())
                {
                    uiCheckBoxVcmAlert.Checked = false;
                    uiCheckBoxVcmAlert.Enabled = false;
                }
			}
		}
		private void handleVcmTrigger(string vcmContent, string productCode)
		{
			// Does nothing while the alert box is unchecked; otherwise the sound loops while the
			// modal message is open and stops once it returns OK.
			if (uiCheckBoxVcmAlert.Checked)
			{
				if (this.soundPlayer != null)
				{
					this.soundPlayer.PlayLooping();
				}

				if (MessageBox.Show(this, vcmContent, "VCM for " + productCode, System.Windows.Forms.MessageBoxButtons.OK) == System.Windows.Forms.DialogResult.OK)
				{
					if (this.soundPlayer != null)
					{
						this.soundPlayer.Stop();
					}
				}
			}
		}
		private void loadLatestVcmInfo(DataTable a_vcm_info, string productCode)
		{
			// Column 2 holds the content compared against the remembered one and column 3 the text
			// shown. Only a single row alerts, and only when it differs from what is remembered:
			// rows A then A alert once, A then B twice. Several rows clear the memory without
			// alerting; no rows change nothing.
			int vcmCount = a_vcm_info.Rows.Count;
			if (vcmCount > 0)
			{
				string vcmContent = (string)a_vcm_info.Rows[0].ItemArray[2];
				string vcmContentText = (string)a_vcm_info.Rows[0].ItemArray[3];

				if (vcmCount == 1)
				{
					if (String.IsNullOrEmpty(this.latestVcmContent) == true)
					{
						this.latestVcmContent = vcmContent;
						this.latestVcmContentText = vcmContentText;

						this.handleVcmTrigger(vcmContentText, productCode);
					}
					else
					{
						if (this.latestVcmContent.Equals(vcmContent) == false)
						{
							this.latestVcmContent = vcmContent;
							this.latestVcmContentText = vcmContentText;

							this.handleVcmTrigger(vcmContentText, productCode);
						}
					}
				}
				else
				{
					if (String.IsNullOrEmpty(this.latestVcmContent) == false)
					{
						this.latestVcmContent = null;
						this.latestVcmContentText = null;
					}
				}

			}
		}

		public override void setProduct(string a_exchange, string a_product_code)
		{
			base.setProduct(a_exchange, a_product_code);
			// Forgetting the last content lets the first event for the new product alert even if
			// it matches the previous one.
			this.latestVcmContent = null;
			this.latestVcmContentText = null;
		}
		private void clearVcmInfo(object sender, System.Timers.ElapsedEventArgs e, string productCode, DateTime startDate, DateTime endDate)
		{
			// Single quotes in the code are doubled so it stays inside its quoted literal; the
			// dates go into the command in their default string form.
			string safeProductCode = (productCode == null) ? null : productCode.Replace("'", "''");
			DataTable vcmInfo = DBManager.GetData("exec MDS_LastVcmEvent '" + safeProductCode + "', '" + startDate + "', '" + endDate + "'", 240);
			if (vcmInfo != null)
			{
				int vcmCount = vcmInfo.Rows.Count;
				// No event in the window clears the memory so the next event alerts again; a null
				// table changes nothing.
				if (vcmCount == 0)
				{
					this.latestVcmContent = null;
					this.latestVcmContentText = null;
				}
			}

		}
	}
}
