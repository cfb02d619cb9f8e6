/*
 * Extends the base order-input view with exchange-driven behaviour. Picking an exchange clears the
 * nation, sets it again for a non-empty choice, requests detail settings, resets inputs and
 * rewires the price-peg combo so the peg-offset field follows the exchange. setValue fills the
 * form from an order and copies the referenced order's number, operation, quantity and index into
 * fields. It sets the trade or revision checkboxes from the order master record and locks the
 * product for revisions of the original or for duplicate orders. In update mode it can also freeze
 * the exchange, account and market-type inputs.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Dapfor.Windows.Forms.COM;

using lib.appevent;
using lib.client;
using lib.ui.events;
using lib.util;

using obmeno.order;
using obmeno.ui;


#pragma warning disable 0219


namespace obmeno.ui
{
	public class ViewOrderInputAll : ViewOrderInput
	{
		/// <summary>
		/// Holds the single SelectedIndexChanged handler attached to the price-peg combo;
		/// setupExchangeInfo detaches it before replacing or dropping it, so repeated exchange
		/// switches do not stack handlers on the combo.
		/// </summary>
		private EventHandler m_pegChangedHandler;

		public ViewOrderInputAll()
		{
			this.InitializeComponent();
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

		/// <summary>
		/// Runs the base setup first, then renames the view, trims its right margin, clears the
		/// product lock and registers this view for ".businessDt" events with EventCenter.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI ();

			this.Name = UOADViewManager.VNAME_ORDER_INPUT_ALL;
			this.m_mainLayout.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);

			m_lockProduct = false;
			EventCenter.Instance.addEventReceiver (".businessDt", this);

			lib.util.Logs.logOut (this, "initializeUI ~");
		}

		public virtual void txtProduct_Validated(Object sender, EventArgs e)
		{
			this.checkOrderTypeIcebergSupported();
		}

		/// <summary>
		/// For "NYS" it enables Close All, detaches any peg handler and makes the peg combo
		/// editable. For any other exchange it attaches a fresh handler that re-evaluates the peg
		/// offset on each peg change, and also evaluates it at once, because attaching alone
		/// changes nothing until the user next picks a peg. "HKE" also presets the iceberg type to
		/// variable display. Last, the settlement-limit checkbox's change logic is re-run for every
		/// exchange.
		/// </summary>
		protected virtual void setupExchangeInfo(string a_exchange)
		{
			// for NYSE

			if(a_exchange == "NYS")
			{
				// Close All
				this.m_miscObj.cbCloseAll.enableSoft(true);

				// Price PegType
				var pricePeg = m_miscObj.pgPriceMisc.getPropertyItem(
					this.getOrderSettingField(m_miscObj.field.fSetting, OrderSetting.FID.SETTING_PRICE_PEG)) as PropertyItemComboBox;

				if (m_pegChangedHandler != null)
				{
					((UltraComboEditor)((DataComboPart)pricePeg.PropertyControl).lpComboValue).SelectedIndexChanged -= m_pegChangedHandler;
					// Clearing the field lets the next non-NYS switch skip the detach step.
					m_pegChangedHandler = null;
				}

				((UltraComboEditor)((DataComboPart)pricePeg.PropertyControl).lpComboValue).ReadOnly = false;
			}
			else
			{
				var pricePeg = m_miscObj.pgPriceMisc.getPropertyItem(
					this.getOrderSettingField(m_miscObj.field.fSetting, OrderSetting.FID.SETTING_PRICE_PEG)) as PropertyItemComboBox;

				if (m_pegChangedHandler != null)
				{
					((UltraComboEditor)((DataComboPart)pricePeg.PropertyControl).lpComboValue).SelectedIndexChanged -= m_pegChangedHandler;
				}
				// The lambda captures a_exchange, so the handler stays bound to the exchange it
				// was created for until the next switch replaces it.
				m_pegChangedHandler = new EventHandler((a_sender, a_event) =>
				{
					this.m_miscObj.field.fQuantityMisc.fPegOffset.enableSoft(isPegOffsetSupported(a_exchange));
				});
				((UltraComboEditor)((DataComboPart)pricePeg.PropertyControl).lpComboValue).SelectedIndexChanged += m_pegChangedHandler;

				this.m_miscObj.field.fQuantityMisc.fPegOffset.enableSoft(isPegOffsetSupported(a_exchange));
			}

			if (a_exchange == "HKE")
			{
				m_txtIceberg.setValue(OrderTypeIceberg.TYPE_VARIABLE_DISPLAY);
			}
			this.m_miscObj.cbInclSetlmt.checkedChangedEvt();
		}

		/// <summary>
		/// The nation is cleared before the null check, so a blank exchange leaves no stale nation.
		/// A real exchange sets the nation, requests detail settings through
		/// orderExchangeDetailCallback, resets the inputs and then applies the exchange-specific
		/// peg rules.
		/// </summary>
		private void txtExchange_LookupValueChanged(Object sender, LookupValueChangedEventArgs e)
		{
			string exchange = txtExchange.SelectedValue;

			lib.util.Logs.logOut (this, "txtExchange_LookupValueChanged : " + txtExchange.SelectedValue + " : " + e.PreviousValue);

			txtNation.eClear ();

			if (lib.util.Conv.isNull (txtExchange.SelectedValue))
			{
				return;
			}

			// update Nation
			setNation(txtExchange.SelectedValue);

			// update DetailSettings
			TradeSysSvc.Instance.getOrderCondition().setupOrderExchangeDetail(orderExchangeDetailCallback, exchange);

			resetValue ();

			// extra logic
			this.setupExchangeInfo(exchange);
		}

		// override
		public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
		{
			// Session selection is disabled for every value set through this path.
			this.txtSession.enableSoft(false);

			// ref_data_row is what Conv.setFieldNull yields for the order row's REF_DATA_ROW; each
			// later branch that treats the input as a change of an existing order first checks it
			// for null.
			var ref_data_row = Conv.setFieldNull(a_cacc_order_row, "REF_DATA_ROW");

			// Becomes true for the revision-of-original case or a duplicate match; when true, the
			// product lock is checked without firing its handler.
			bool isLockProductChecked = false;

			// set product No
			txtProduct.setText (a_product_code);

			// set BS_FLAG
			txtBS.setValue (a_bs);

			// set Exchange No
			txtExchange.SelectedValue = a_exchange;

			// set Client Account No
			txtClientAccNo.CodeText = a_client_acc_code;

			if (ref_data_row != null)
			{
				// With a referenced order, the account fields are refilled from the order row,
				// with missing values turned into empty strings. The cash sync runs only when the
				// account number really changed: going from account A to B refreshes money, A to A
				// does not.
				var old_select_account_no = m_SelectedAccountNo;

				m_txtAcntCode.clear();
				m_SelectedAccountNo = lib.util.Conv.nvl(a_cacc_order_row["ACCOUNT_CODE"], "").ToString();
				m_SelectedDepositCode = lib.util.Conv.nvl(a_cacc_order_row["DEPOSIT_CODE"], "").ToString();
				m_SelectedAccountName = lib.util.Conv.nvl(a_cacc_order_row["ACCOUNT_NAME"], "").ToString();

				if (m_SelectedAccountNo != old_select_account_no)
				{
					this.setAccountMoneyByCashSync();
				}
				
			}
			// set Order Type
			switch (a_order_type)
			{
				// Market-style codes are not kept as the default order type; they fall back to
				// LIMIT, and any other code is used as given.
				case OrderType.CODE_AS_MARKET:
				case OrderType.CODE_LOCAL_MARKET:
				case OrderType.CODE_LOCAL_MARKET_UPDATE:
					txtOrderType.defaultValue = OrderType.LIMIT;
					break;
				default:
					txtOrderType.defaultValue = a_order_type; break;
			}
			
			// set Price/Qty   order : 지정가
			if(a_bs == BSFlag.SELL && Conv.isNull(txtPrice.Value) && cbLockPrice.Checked == false)   
			{
				// On both paths the price is written only when the field is empty and the price
				// lock is off, so a typed or locked price survives.
				txtPrice.Value = a_price;
			}
			else if(lib.util.Conv.isNull(txtPrice.Value) && cbLockPrice.Checked == false)
			{
				txtPrice.Value = a_price;
			}

			// set OrderCond/Expiry
			if (a_condition == null)
			{
				if (a_validity != null)
				{	// update validity and expiry at condition field
					txtOrderCond.updateOrderCond(a_validity, a_expiry_date);
				}
				// Without an explicit condition, re-update is ticked only when the referenced
				// order is for a different product on the same exchange and the incoming type is
				// LOCAL_MARKET_RE_UPDATE.
				if ((ref_data_row != null) && 
					((ref_data_row as DataRow) ["PRODUCT_CODE"].ToString() != a_product_code) &&
					((ref_data_row as DataRow) ["EXCHANGE_CODE"].ToString() == a_exchange) &&
					(a_order_type == OrderType.LOCAL_MARKET_RE_UPDATE))
				{
					this.m_miscObj.fSetting.cbReUpd.Checked = true;
				}
			}
			else
			{
				txtOrderCond.SelectedValue = a_condition;
			}

			// A referenced order on a different product re-sends the current COD condition and
			// then freezes the COD input.
			if ((ref_data_row != null) && (a_product_code != lib.util.Conv.getStringValue((ref_data_row as DataRow)["PRODUCT_CODE"])))
			{
				this.sendCondCOD(this.m_curDestCondCOD);

				this.txtCOD.enableSoft(false);
			}

			// to lock
			if ((ref_data_row != null)
				&& ((ref_data_row as DataRow)["PRODUCT_CODE"].ToString() == a_product_code)   // same instrument
				&& ((ref_data_row as DataRow)["EXCHANGE_CODE"].ToString() == a_exchange)      // same exchange
				)
			{	// change from highlighted data
				// Same product and exchange as the referenced order means this input edits that
				// order, so its number, operation, quantity and screen index are kept in fields.
				this.orderno = ((ref_data_row as DataRow)["ORDER_NO"].ToString());
				this.operate = ((ref_data_row as DataRow)["OPERATE"].ToString());
				this.orderqty = ((ref_data_row as DataRow)["ORDER_QTY"].ToString());
				this.idxscreen = Conv.toInt((ref_data_row as DataRow)["IDX"]);

				DataRow orderMaster = TradeSysSvc.Instance.
										getOrderMaster().findOrderMasterRecord(a_bs, this.orderno);

				// The master record is looked up by side and order number; a null from
				// setFieldNull ticks the plain trade box, anything else the revision box.
				DataRow modified_order_master = Conv.setFieldNull(orderMaster, "REF_DATA_ROW");

				if (modified_order_master == null)
				{	// non-modify
					m_miscObj.fSetting.cbTrad.Checked = true;   // 매매
				}
				else
				{	// modify
					m_miscObj.fSetting.cbRevi.Checked = true;   // 정정

					// A revision whose IDX is zero or more keeps the revision box ticked; a
					// negative IDX clears it and forces the product lock, e.g. IDX -1 leaves
					// cbRevi unchecked and isLockProductChecked true.
					if (Conv.toInt((modified_order_master as DataRow)["IDX"]) >= 0)
					{	// 최종정정일 경우 : Update
					}
					else if (Conv.toInt((modified_order_master as DataRow)["IDX"]) < 0)
					{   // 원정정일 경우 : Insert
						m_miscObj.fSetting.cbRevi.Checked = false;   // 원정정
						isLockProductChecked = true;
					}
				}

				// The destination settings are fetched by order number, registered as the modify
				// destination and applied to the form with the flag set to true.
				var order_dest = TradeSysSvc.Instance.getOrder().getOrderDestSetting(orderno);
				TradeSysSvc.Instance.getOrder().setModifyRevOrderDestSetting(order_dest);

				this.setOrderDestSettings(order_dest, true);
			}

			// Runs after all fields above are filled, so the lock snapshot sees their final
			// values.
			this.lockInputInfo();		// set variable m_lockInfo


			// to lock if duplicated

			if (checkDuplicatedOrder(a_bs, a_exchange, a_product_code,
				a_client_acc_code, a_order_type, a_price, a_qty,
				(a_condition != null) ? a_condition : "",
				false, (a_expiry_date == null) ? ValidityType.TODAY : Conv.toString(Conv.getHHMM(a_expiry_date)),
				null, true))
			{	// duplicated 
				// A null condition is passed as an empty string and the expiry as an HHMM string
				// to the duplicate check.
				isLockProductChecked = true;
			}

			// lock checkbox check
			if (isLockProductChecked == true)
			{
				// The handler is detached around the assignment so ticking the lock here does not
				// run cbLockProduct_CheckedChanged; reattaching it keeps user clicks working.
				cbLockProduct.CheckedChanged -= cbLockProduct_CheckedChanged;
				cbLockProduct.Checked = true;   // 상품은 고정
				cbLockProduct.CheckedChanged += cbLockProduct_CheckedChanged;
			}

			// update DetailSettings
			TradeSysSvc.Instance.getOrderCondition().setupOrderExchangeDetail(orderExchangeDetailCallback, a_exchange);

			// logic at user setting...
			if ((isUpdateMode() == true)
				&& (lockOrderRealType == false))
			{
				// This branch reads ref_data_row directly, so update mode expects a referenced
				// order row to be present.
				string order_source = lib.util.Conv.ifNull((ref_data_row as DataRow)["ORDER_SOURCE"], "");
				string dest_acnt_no = lib.util.Conv.ifNull((ref_data_row as DataRow)["DEST_ACNT_NO"], "").Trim();
				string current_acnt_no = lib.client.TradeSysSvc.Instance.AccountCode;
				string selected_acnt_no = this.txtClientAccNo.CodeText;

				// The locks apply unless the source is "qualenex", or there is no destination
				// account and the selected account differs from the session account.
				if ((order_source != "qualenex") &&
					(!((dest_acnt_no == "") && (current_acnt_no != selected_acnt_no))))
				{
					// Disabling these three inputs keeps the edited order's exchange, account and
					// market type fixed.
					this.txtExchange.Enabled = false;
					this.txtClientAccNo.Enabled = false;
					this.scmbMarketType.Enabled = false;
				}
			}
		}

		/// <summary>
		/// After the base reset, re-enables exchange, product and the quote buttons. The product
		/// text is cleared only when it is editable and the product lock is off, so a locked
		/// product survives an exchange change.
		/// </summary>
		protected override void resetValue()
		{
			base.resetValue ();

			txtExchange.enableSoft(true);
			txtProduct.enableSoft(true);
			btnPrevQuote.useable = true;
			btnNextQuote.useable = true;

			if (txtProduct.InputReadOnly == false)
			{
				if(cbLockProduct.Checked == false)
				{	// no-lock
					txtProduct.eClear();
				}
			}
		}

		/// <summary>
		/// Acts only on the "NYS" exchange, and only when the selected type is AS_MARKET or
		/// LOCAL_MARKET. The branch then reads the orderType field: AS_MARKET with price 12.5 sets
		/// the peg offset to "+12.5", and LOCAL_MARKET clears it.
		/// </summary>
		protected virtual void txtOrderType_ValueChanged(Object sender, EventArgs e)
		{
			switch (this.txtOrderType.SelectedValue)
			{	// convert now-code to next-code according to current-code
				case OrderType.AS_MARKET:    // 시장가   => 현재가
				case OrderType.LOCAL_MARKET:     // 현재가   => 시장가
					if (txtExchange.SelectedValue == "NYS")
					{
						if (this.orderType == OrderType.AS_MARKET) // hose service use AS_MARKET as a "current order"
						{
							this.m_miscObj.field.fQuantityMisc.fPegOffset.SetValue("+" + txtPrice.Value.ToString());
						}
						else if (this.orderType == OrderType.LOCAL_MARKET)
						{

							this.m_miscObj.field.fQuantityMisc.fPegOffset.SetValue("");
						}
					}
					break;
			}
		}

		private void cbLockProduct_CheckedChanged(Object sender, EventArgs e)
		{
		}

		private void cbLockExchange_CheckedChanged(Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Saves the highlight checkbox as 1 or 0 after the base settings; setMiscSettings reads it
		/// back, and only 1 counts as checked.
		/// </summary>
		protected override void getMiscSettings(Setting a_setting)
		{
			base.getMiscSettings(a_setting);

			// GetFromHighlight
			a_setting.GetFromHighlight = (m_miscObj.fSetting.cbHigh.Checked == true) ? 1 : 0;
		}

		protected override void setMiscSettings(Setting a_setting)
		{
			base.setMiscSettings (a_setting);

			// GetFromHighlight
			m_miscObj.fSetting.cbHigh.Checked =
				(Conv.toInt (a_setting.GetFromHighlight) == 1);
		}

		protected virtual void setSGXFeatureEx(string a_exchange_code)
		{ }

		/// <summary>
		/// Adds the selected exchange to the locked input snapshot on top of what the base class
		/// stores.
		/// </summary>
		protected override void storeLockedInputInfo(InputOrderInfo a_info)
		{
			base.storeLockedInputInfo(a_info);

			a_info.ExchangeCode = txtExchange.SelectedValue;
		}
	}
}
