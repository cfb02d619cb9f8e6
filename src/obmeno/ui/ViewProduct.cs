/*
 * Maintains product records through a data-set form bound to tableProduct and hooks the form's
 * open, clear and save events. Opening is filtered by the user's default exchange code. Clearing
 * gives the editing row a fresh GUID and a null expiry date. Editing either the exchange or the
 * code recomputes product_code. Before saving, new rows get the id "exchange_code:product_code".
 * After saving, the cached product entry is removed and the previous close is pushed to the price
 * feed. Two buttons write the typed bid, ask and nominal prices to the price feed and read the
 * current feed back for the current row. Every non-zero price is passed to a spread checker before
 * it is sent.
 */
using System;
using lib.util;
using lib.data.client;
using lib.ui.appform;
using lib.ui.collection;
using System.ComponentModel;
using mts.product;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewProduct.
	/// </summary>
	public partial class ViewProduct : lib.ui.appform.UIControlFormView
	{
		private lib.ui.control.UITextBox uiTextBox2;
		private lib.ui.control.UICombo uiCombo1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel3;
		private System.Data.DataTable tableProduct;
		private ControlComponent controlComponent1;
		private lib.ui.control.UILabel uiLabel4;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UICombo uiCombo2;
		private lib.ui.control.UILabel uiLabel6;
		private ControlComponent controlComponent2;
		private lib.ui.control.UILabel uiLabel7;
		private lib.ui.control.UICombo uiCombo4;
		private lib.ui.control.UITextBox txtCode;
		private lib.ui.control.UICombo comboExchange;
		private obmeno.control.TextBoxPrice txtBid;
		private obmeno.control.TextBoxPrice txtAsk;
		private obmeno.control.TextBoxPrice txtNominal;
		private lib.ui.control.UIButton btnSetPrice;
		private lib.ui.control.UILabel uiLabel8;
		private lib.ui.control.UILabel uiLabel9;
		private lib.ui.control.UILabel uiLabel10;
		private lib.ui.control.UILabel uiLabel11;
		private lib.ui.control.UILabel uiLabel12;
		private obmeno.control.TextBoxPrice uiNumericTextBox3;
		private obmeno.control.TextBoxPrice uiNumericTextBox4;
		private lib.ui.control.UILabel uiLabel13;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		private lib.ui.control.UIButton btnGetPrice;
		private lib.ui.control.UINumericTextBox txtLotSize;
		private lib.ui.control.UINumericTextBox txtContractSize;
		private lib.ui.control.UIDateTimePicker uiDateTimePicker1;
		private lib.ui.control.UILabel uiLabel14;
		private lib.ui.control.UILabel uiLabel15;
		private lib.ui.control.UITextBox uiTextBox1;
		private lib.ui.control.UILabel uiLabel16;
		private lib.ui.control.UIDateTimePicker uiDateTimePicker2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Receives the row's ps_code together with each non-zero price. Zero prices are sent
		/// without being checked.
		/// </summary>
		private obmeno.order.PriceSpreadChecker priceChecker = new obmeno.control.ClientPriceSpreadChecker();

		public ViewProduct()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			// The GUID is only temporary for rows that are then saved, because the save-before
			// handler overwrites product_id on added rows. endCurrentEdit commits both values to
			// the bound row.
			System.Data.DataRow row = this.currentEditingRow(this.tableProduct);
			row["product_id"] = Library.newGuid();
			row["expiry_date"] = System.Convert.DBNull;
			this.endCurrentEdit(this.tableProduct);
		}

		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			System.Data.DataRow row = this.currentEditingRow(this.tableProduct);
			obmeno.cache.ICommonCacheService cache = 
				(obmeno.cache.ICommonCacheService) lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.CommonCacheService);
			// Evicts the cache entry keyed by the saved row's product_id.
			cache.removeProductCache(row["product_id"].ToString());

			string psCode = row["ps_code"].ToString();

			obmeno.pricefeed.IPriceFeedService pfs = 
				(obmeno.pricefeed.IPriceFeedService) lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.PriceFeed);
			obmeno.pricefeed.PriceFeedData pfd = new obmeno.pricefeed.PriceFeedData();
			pfd.exchange_code = row["exchange_code"].ToString();
			pfd.product_code = row["product_code"].ToString();
			
			//check price
			pfd.prev_close = Library.toDecimal(row["prev_close"]);
			// A zero prev_close skips the check but is still sent in the update.
			if(pfd.prev_close != 0)
				this.priceChecker.checkPrice(psCode, pfd.prev_close);

			// Only exchange_code, product_code and prev_close are set here; the other feed fields
			// are left as a new PriceFeedData holds them.
			pfs.updatePriceFeedData(pfd);
		}

		private void txtCode_Validated(object sender, System.EventArgs e)
		{
			System.Data.DataRow row = this.currentEditingRow(this.tableProduct);
			// Both Validated handlers do the same recomputation, so product_code is correct
			// whichever of the two fields is edited last.
			row["product_code"] = obmeno.info.MTSInfo.formatProductCode(this.comboExchange.Text, this.txtCode.Text);
			this.endCurrentEdit(this.tableProduct);
		}

		private void comboExchange_Validated(object sender, System.EventArgs e)
		{
			System.Data.DataRow row = this.currentEditingRow(this.tableProduct);
			row["product_code"] = obmeno.info.MTSInfo.formatProductCode(this.comboExchange.Text, this.txtCode.Text);
			this.endCurrentEdit(this.tableProduct);
		}

		private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
		{
			// The Added state filter limits this to new rows; existing rows keep their ids. For
			// example, exchange_code "X" with product_code "Y" gives product_id "X:Y".
			foreach(System.Data.DataRow row in this.tableProduct.Select(null, null, System.Data.DataViewRowState.Added))
			{
				row["product_id"] = row["exchange_code"] + ":" + row["product_code"];
			}
		}

		private void datasetControl_DataSetOpenBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
		{
			// The open request always carries the exchange code from the user's
			// default_exchange_code setting.
			e.parameterRow.addParameter("exchange_code",
				obmeno.info.MTSClientInfo.getUserInfoSettingString("default_exchange_code"));
		}

		private void btnSetPrice_Click(object sender, System.EventArgs e)
		{
			System.Data.DataRow row = this.currentEditingRow(this.tableProduct);
			string psCode = row["ps_code"].ToString();
			
			obmeno.pricefeed.IPriceFeedService pfs = 
				(obmeno.pricefeed.IPriceFeedService) lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.PriceFeed);
			obmeno.pricefeed.PriceFeedData pfd = new obmeno.pricefeed.PriceFeedData();
			pfd.exchange_code = row["exchange_code"].ToString();
			pfd.product_code = row["product_code"].ToString();

			//check price
			pfd.bid = Library.toDecimal(this.txtBid.Text);
			pfd.ask = Library.toDecimal(this.txtAsk.Text);
			pfd.nominal = Library.toDecimal(this.txtNominal.Text);
			if(pfd.bid != 0)
				this.priceChecker.checkPrice(psCode, pfd.bid);
			if(pfd.ask != 0)
				this.priceChecker.checkPrice(psCode, pfd.ask);
			if(pfd.nominal != 0)
				this.priceChecker.checkPrice(psCode, pfd.nominal);

			pfs.updatePriceFeedData(pfd);
			// Returns focus to the nominal price box after sending.
			ClientLib.setFocus(this, this.txtNominal);
		}

		private void btnGetPrice_Click(object sender, System.EventArgs e)
		{
			System.Data.DataRow row = this.currentEditingRow(this.tableProduct);
			obmeno.pricefeed.IPriceFeedService pfs = 
				(obmeno.pricefeed.IPriceFeedService) lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.PriceFeed);
			// The feed is looked up by the current row's exchange and product codes, and the
			// result is shown as a message using toDataString.
			obmeno.pricefeed.PriceFeedData pfd = pfs.getPriceFeedData(
				row["exchange_code"].ToString(), row["product_code"].ToString());
			ClientLib.showMessage(this, pfd.toDataString());
		}

	}
}
