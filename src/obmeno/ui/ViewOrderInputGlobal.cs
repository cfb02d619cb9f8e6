/*
 * Specialises the all-exchange order input for global orders. setValue may first reset the market
 * type to NORMAL and request exchange info. Under the lock on the shared InputOrderInfo it records
 * the exchange and requests order-condition setup, and the form is filled inside that request's
 * callback. Before sending, the order info is tagged with its caller and the earlier discount
 * value, and local markets get a trade date. B/S colouring is turned off, and the buy and sell
 * buttons route the side through the view manager.
 */
#pragma warning disable 168     // unused variable
#pragma warning disable 169     // unused field
#pragma warning disable 219     // assigned but value not used


using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Dapfor.Windows.Forms.COM.Util;

using lib.appevent;
using lib.client;
using lib.ui.events;
using lib.ui.form;
using lib.ui.style;
using lib.util;

using obmeno.order;

namespace obmeno.ui
{
	public class ViewOrderInputGlobal : ViewOrderInputAll
	{
		public ViewOrderInputGlobal()
		{
			this.InitializeComponent();

			this.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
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

		public override void initializeUI()
		{
			base.initializeUI ();

			this.Name = UOADViewManager.VNAME_ORDER_INPUT_GLOBAL;

			cbForceSell.enableSoft(false);
		}

		private void btnBuy_Click(Object sender, EventArgs e)
		{
			UOADViewManager.Instance.setOrderInputBsFlag ("BUY");

			this.Focus();
		}

		private void btnSell_Click(Object sender, EventArgs e)
		{
			UOADViewManager.Instance.setOrderInputBsFlag ("SELL");

			this.Focus();
		}

		public override void resetScreen()
		{
			base.resetScreen();

			this.txtNextMarket.enableSoft(false);
		}

		private void ViewOrderInputGlobal1_FormKeyDown(Object sender, KeyEventArgs e)
		{
			this.OnFormKeyDown(e);
		}


		/// <summary>
		/// When the new exchange counts as local, the original price limits are restored and the
		/// change flag is set; isLocalMarket as written returns true for every code, so this runs
		/// on each change unless a subclass overrides it.
		/// </summary>
		private void txtExchange_LookupValueChanged(Object sender, LookupValueChangedEventArgs e)
		{
			if(this.isLocalMarket(e.CurrentValue))
			{
				// 가격 제한 원복...

				m_originalOrderPriceValueChangedEvent.Value = true;

				this.txtPrice.TargetMaxValue = m_originalMaxPriceSetting;
				this.txtPrice.TargetMinValue = m_originalMinPriceSetting;
			}
		}


		private void debugOut(Object a_msg, params Object [] a_param)
		{
			lib.util.Logs.logOut (this, a_msg, a_param);
		}


		/// <summary>
		/// Builds "LOCAL_" plus the upper-cased exchange, e.g. "krx" gives "LOCAL_KRX", with the
		/// decimal unit from Conv.getDecimalPointUnit of Conv.pow10 of PS_SHORT_DECIMAL_POINT.
		/// </summary>
		private void refreshPSCode()
		{
			// for next product code
			if(isLocalMarket(txtExchange.SelectedValue))
			{
				string psCode = "LOCAL_" + txtExchange.SelectedValue.ToUpper();
				var decimalpointLocal = lib.util.Conv.getDecimalPointUnit(lib.util.Conv.pow10(Conv.toInt(this.sequence.AddInfo["PS_SHORT_DECIMAL_POINT"])));

				this.setPSCode(psCode, decimalpointLocal);
			}
		}


		// override
		public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
		{
			// The peg offset comes from the row's PRICEOFFSET column, or stays empty without a
			// row; it is applied to both offset inputs near the end.
			string orderPricePegOffset = "";
			if (a_cacc_order_row != null)
			{
				orderPricePegOffset = a_cacc_order_row["PRICEOFFSET"].ToString();
			}

			this.txtBuy.Checked = (a_bs == "BUY");

			// Since && binds tighter than ||, this runs when the exchange changes to one whose
			// info has not been received, or whenever the market type is not NORMAL.
			if (this.txtExchange.SelectedValue != a_exchange && !TradeSysSvc.Instance.getOrderCondition().getResponsedExchangeInfo(a_exchange) || this.txtMarketType.SelectedValue != "NORMAL")
			{
				// Both controls are hidden while NORMAL is selected. finally restores the saved
				// visibility, so a failing selectValue still leaves them as they were; the failure
				// is logged and shown in a message box.
				Boolean visible = this.lbNextMarket.Visible;

				this.lbNextMarket.Visible = false;
				this.txtMarketType.Visible = false;

				try
				{
					this.txtMarketType.selectValue("NORMAL");
				}
				catch (System.Exception qe)
				{
					lib.util.Logs.logExcept(this, qe);
					lib.dialog.MsgBox.exclamation(this, qe.Message);
				}
				finally
				{
					this.lbNextMarket.Visible = visible;
					this.txtMarketType.Visible = visible;
				}


				TradeSysSvc.Instance.getOrderCondition().setupExchangeInfo(callback);
			}

			// The lock covers writing EXCHANGE_CODE and issuing the request; when the callback
			// body runs depends on when setupOrderCondition calls it.
			lock (((System.Collections.ICollection)InputOrderInfo.Instance).SyncRoot)
			{
				InputOrderInfo.Instance["EXCHANGE_CODE"] = a_exchange;

				TradeSysSvc.Instance.getOrderCondition().setupOrderCondition(
					callback:
						(DataTable a_data) =>
						{
							TradeSysSvc.Instance.getOrderCondition().setupOrderCondition();

							viewOrderInputCondition.setupOrderType(a_order_type);
							viewOrderInputCondition.setOrderCondition(a_condition);
							viewOrderInputCondition.setupOrderExpiryDay(a_exchange);
							viewOrderInputCondition.setupOrderCondition(a_exchange);

							viewOrderInputCondition.setConditionAndOrder(this.getOrderCondition(), a_cacc_order_row);

							if (a_validity != null)
							{	// update validity and expiry at condition field
								// The expiry text is set only with a validity and a non-zero trade
								// time; it is the yyMMdd date followed by the HHmm time, ten
								// characters.
								if(decimal.Compare(this.getTradeTime(), 0) != 0) viewOrderInputCondition.txtExpiryDay.Text = a_expiry_date.ToString("yyMMdd") + a_expiry_date.ToString("HHmm");
							}

							// inputOrderOptionInfo not yet saved but dependant on validity change.
							viewOrderInputCondition_ConditionChanged(null, null);

							// set Order Type
							this.orderType = this.txtOrderType.SelectedValue;
							this.prePost   = this.txtPrePost.SelectedValue;
							// Market-style codes fall back to LIMIT into the orderType field,
							// which is selected below; a selection failure is logged and shown
							// without stopping the rest of the callback.
							switch (a_order_type)
							{
								case OrderType.CODE_AS_MARKET:
								case OrderType.CODE_LOCAL_MARKET:
								case OrderType.CODE_LOCAL_MARKET_UPDATE:
									this.orderType = OrderType.LIMIT;
									break;
								default:
									this.orderType = a_order_type; break;
							}

							// set Product No
							setText(txtProduct, a_product_code);

							// set Qty/Price  order : 지정가
							if(Conv.isNull(txtQty.CodeText)) {txtQty.Value = lib.util.Conv.toDecimal(a_qty);}

							// Quantity fills only an empty field. A sell price fills an empty
							// price even with the price lock on; the other side also needs the
							// lock off.
							if(a_bs == BSFlag.SELL && Conv.isNull(txtPrice.CodeText))
							{
								txtPrice.Value = a_price;
							}
							else if(lib.util.Conv.isNull(txtPrice.CodeText) && cbLockPrice.Checked == false)
							{
								txtPrice.Value = a_price;
							}

							try
							{
								this.txtOrderType.selectValue(this.orderType);
								this.txtPrePost.selectValue(this.prePost);
								this.sortOrderSetting();
							}
							catch (System.Exception qe)
							{
								lib.util.Logs.logExcept(this, qe);
								lib.dialog.MsgBox.exclamation(this, qe.Message);
							}

							// Once the types are applied, the order sequence, amounts, currency
							// unit and product-setting code are refreshed, and direct sending is
							// forced on.
							this.refreshOrderSeq();

							refreshAmountInfoAll();

							// Currency
							this.refreshCurDispUnit();

							// Decimal point short
							this.refreshPSCode();

							// set checkbox state : force send direct
							cbSendDirect.Checked = true;
							cbSendDirectUI.Checked = true;

							// The market session refresh uses the current exchange and session,
							// with null selections sent as empty strings.
							DataKeyValue[] marketArgs =
								{
									new DataKeyValue
									{ Key = "EXCHANGE_CODE",	Value = txtExchange.SelectedValue ?? "", },
									new DataKeyValue
									{ Key = "SESSION_TYPE",	Value = txtSession.SelectedValue ?? "", },
								};
							InfoManager._inst.refreshMarketSession (marketArgs);
						});
			}
			// set checkbox state : pause off
			cbPause.enableSoft(false);
			// This part runs at once, not inside the callback: pause is disabled and unchecked,
			// the offsets are set and the condition rules run again.
			cbPause.Checked = false;

			m_miscObj.fQuantityMisc.setValue (orderPricePegOffset);
			quickOrderPriceOffset.setValue (orderPricePegOffset);

			this.viewOrderInputCondition_ConditionChanged(null, null);

			lib.util.Logs.logOut(this);
		}

		private void txtProduct_Validated(Object sender, EventArgs e)
		{
			this.checkOrderTypeIcebergSupported();
		}

		/// <summary>
		/// A null info is left alone. Otherwise it is tagged as from OrderInput, and OPRT_DSCNT is
		/// copied to OPRT_DSCNT_BFORE only when the sequence, its AddInfo, the entry and its value
		/// exist and the value is non-empty.
		/// </summary>
		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			if (a_info != null)
			{
				a_info["CallBy"] = "OrderInput";

				if (((this.sequence != null) &&
				     (this.sequence.AddInfo != null)) &&
				   	  (this.sequence.AddInfo ["OPRT_DSCNT"] != null) &&
				      (this.sequence.AddInfo ["OPRT_DSCNT"].PropertyValue != null) &&
				      (this.sequence.AddInfo ["OPRT_DSCNT"].PropertyValue.ToString () != ""))
				{
					a_info["OPRT_DSCNT_BFORE"] = this.sequence.AddInfo ["OPRT_DSCNT"].PropertyValue;
				}
			}
		}

		protected virtual Boolean isLocalMarket(String a_exchange_code)
		{
			return true;
		}

		/// <summary>
		/// When the sequence shows KRX with the KRX_PRE_POST division and type price "30", validity
		/// is forced to TODAY and disabled, but only while it is still enabled. Any exception from
		/// missing sequence data is swallowed.
		/// </summary>
		private void viewOrderInputCondition_ConditionChanged(Object sender, EventArgs e)
		{
			// KRX: Only Day Market Order is available
			try
			{
				if ((this.sequence.AddInfo ["EXCHANGE_CODE"].PropertyValue.ToString () == "KRX") &&
					(this.sequence.AddInfo ["PT_PRCD_DVSN_CD"].PropertyValue.ToString () == OrderType.KRX_PRE_POST) && 
					(this.sequence.AddInfo ["PT_TP_PRC"].PropertyValue.ToString () == "30"))
				{	// 시간외잔량최우선지정가
					if (this.viewOrderInputCondition.txtValidity.Enabled == true)
					{
						if (this.viewOrderInputCondition.txtValidity.SelectedValue != ValidityType.TODAY)
						{
							this.viewOrderInputCondition.txtValidity.selectValue(ValidityType.TODAY);
						}

						this.viewOrderInputCondition.txtValidity.enableSoft(false);
					}
				}
			} 
			catch
			{	// to prevent onload crash
			}
		}


		/// <summary>
		/// For a local exchange, a division code equal to LIMIT or converting to an integer below
		/// 30 gets PT_TRD_DATE from Conv.getDateForEqk as yyyyMMdd before the base send; e.g. "20"
		/// qualifies, while "30" qualifies only if it equals LIMIT.
		/// </summary>
		protected override void sendOrder()
		{
			if(isLocalMarket(this.sequence.AddInfo["PT_EXCG_NO"].PropertyValue.ToString()))
			{
				// 매매시스템상 호가유형이 00(지정가), 시장가(01/03), 조건부지정가(02) 의 경우
				if(this.sequence.AddInfo["PT_PRCD_DVSN_CD"].PropertyValue.ToString() == OrderType.LIMIT
					|| lib.util.Conv.toInt(this.sequence.AddInfo["PT_PRCD_DVSN_CD"].PropertyValue) < 30)
				{
					// 국내분에 해당하는 매매일자를 보내준다.
					sequence.AddInfo["PT_TRD_DATE"] = Conv.getDateForEqk().ToString("yyyyMMdd");
				}
			}

			base.sendOrder();
		}

		/// <summary>
		/// Applies only the BACKCOLOR style to the root view through UIStyle.StylePanel; setBSColor
		/// is overridden to do nothing, so side changes restyle only through this call.
		/// </summary>
		protected void forceSetBSColor(String a_bs)
		{
			StyleMethod[] styleMethods = new StyleMethod[1] { StyleMethod.BACKCOLOR };

			UIStyle.StylePanel(this._RootView, styleMethods);
		}

		protected override void setBSColor(String a_bs)
		{
			// do nothing
		}

		private void txtProduct_LookupValueChanging(Object sender, LookupValueChangingEventArgs e)
		{
			lib.util.Logs.logOut (this, "txtProduct_LookupValueChanging : " + txtProduct.CodeText + " : " + txtProduct.SelectedValue);
		}

		/// <summary>
		/// Price is disabled on every type change. For the open/close market types, local market
		/// and NYSE_OPEN_END_VOL, the label shows DSP_MARKET only when the order date, parsed as
		/// yyyyMMdd with zero time appended, is a Monday and the product attribute is NO_SHORTLOT.
		/// MID_PRICE_CONTINUE sets the price to 999999.
		/// </summary>
		protected override void txtOrderType_ValueChanged(Object sender, EventArgs e)
		{
			setPriceEnabled (false);
			
			switch (this.txtOrderType.SelectedValue)
			{	// convert now-code to next-code according to current-code
				case OrderType.MARKET_BEFORE_OPENING:   // 시장가
				case OrderType.LOCAL_MARKET:     // 현재가
				case OrderType.MARKET_AFTER_CLOSE:   // 시장가
				case OrderType.NYSE_OPEN_END_VOL: //시초급종가
					if ((lib.util.Conv.toInt(lib.util.StringHelper.ToDateTime(this.txtOrderDate.CodeText.Trim() + "000000", "yyyyMMddHHmmss").DayOfWeek)
						== lib.util.Conv.toInt(System.DayOfWeek.Monday))
						&& (this.sequence.AddInfo["PT_PRD_ATTR_CODE"].PropertyValue.ToString() == PSAttr.NO_SHORTLOT))
					{
						this.txtOrderType.labelCurrValue.Text = OrderType.DSP_MARKET;
					}
					break;
				case OrderType.MID_PRICE_CONTINUE:
					this.txtPrice.Value = 999999;
					break;
				default:
					break;
			}
		}

		private void cbForceSell_CheckedChanged(Object sender, EventArgs e)
		{
			if (this.txtOrderCond.eIsEmpty (UIConst.F_VALUE))
			{	// order condition was empty
			}
			else
			{	// order condition was already with some value..
			}
		}

	}

}
