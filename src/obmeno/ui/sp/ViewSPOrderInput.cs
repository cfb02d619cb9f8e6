/*
 * Drives an order-entry view derived from ViewOrderInput. It keeps the buy/sell colour in step
 * with the side before handing work to the base class, reacts to product and client-account
 * validation, and adds its own keyboard shortcuts. A send is bracketed by m_sending_order, which
 * is set in sendOrder and cleared in sendOrderAfter; client-enquiry autofill is skipped while it
 * is set. The market checkbox and cbMtl are kept consistent on a click and also whenever
 * resetCondition runs. Handling Load subscribes a save hook that turns the AON and FAK checkboxes
 * into a screen type, and that type later decides where focus lands after autofill.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Net;
using Dapfor.Net.Ui;
using obmeno.order;

namespace obmeno.ui.sp {
	/// <summary>
	/// Summary description for ViewSPOrderInput.
	/// </summary>
	public class ViewSPOrderInput : ViewOrderInput, IViewSP {
		public class SPSetting
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public SPSetting() {
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public ViewSPOrderInput() : base() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void initializeUI() {
			base.initializeUI ();
		}

		/// <summary>
		/// Reads always return true and assignments are discarded, so every caller that checks
		/// locked sees this view as locked.
		/// </summary>
		[DefaultValue(false)]
		public override bool locked {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void setMiscSettings(string a_setting) {}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void getMiscSettings(Setting a_setting) {}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void setMiscSettings(Setting a_setting) {}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void setButtonsText() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void initializeUIForm() {
		}
		/// <summary>
		/// Subscribes the save hook each time Load fires, so m_form must already be set when the
		/// view loads; after that, every save of the form first records the screen type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void ViewSPOrderInput_Load(object sender, System.EventArgs e) {
			m_form.SaveBefore += new System.ComponentModel.CancelEventHandler(this.ViewSPOrderInput_SaveBefore);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void cbAO_CheckedChanged(object sender, System.EventArgs e) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void setBSColor(string a_bs) {
		} // end of method setBSColor

		/// <summary>
		/// Acts only on a product code that validated without error, is non-empty and arrives while
		/// m_activating is true; an invalid code or typing outside activation leaves the flags and
		/// linked views untouched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void txtProduct_Validated(object sender, System.EventArgs e) {
			if(txtProduct.ValidationInfo.InvalidReason == InvalidReason.NoError && !string.IsNullOrEmpty(txtProduct.Text)
				 && m_activating) {
				if(m_order_condition_loaded) {
					// Every time product code changed, 
					// update allowable validities and default validity based on selected condition
					m_process_flag |= ProcessFlags.UpdateValidity;
					this.setOrderConditionInput(ObmenoEnumUtil.getSingle(ObmenoList.Code.Exchange), ObmenoEnumUtil.getSingle(obmeno.ObmenoList.Code.Flow));
				}
				// Flags are OR-ed into m_process_flag, so a known product adds UpdatePriceDepth
				// alongside UpdateValidity and any flag already pending; a code for which
				// getProduct returns null adds nothing for price depth.
				if(ObmenoWorker.getProduct(txtProduct.Text) != null)
					m_process_flag |= ProcessFlags.UpdatePriceDepth;
				// updateByProcessFlag runs once for all accumulated flags and is skipped when none
				// is set; for example, loaded conditions plus a known product give UpdateValidity
				// | UpdatePriceDepth and a single call.
				if(this.m_process_flag != ProcessFlags.Nil)
					this.updateByProcessFlag();
				// Linked views are told after the update, with the handler name passed as the
				// reason string.
				this.notifyOrderLinkedViews("txtProduct_Validated");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void setOrderConditionInput(string a_exchange, string a_channel) {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void setPriceDepthProduct() {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public string getCurrCondition() { return null; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuSwitchPQ_Click(object sender, System.EventArgs e) {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void setPriceDepthVisible(bool a_visible, bool a_change_form_size) {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void setSimpleMode(bool a_simple, bool a_change_form_size) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void viewQuote_AutoFill(object sender, AutoFillEventArgs e) {
		}

		/// <summary>
		/// Buy and sell buttons share one path; sendOrder takes no side, so the side comes from the
		/// view's current state rather than from the button.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void btnBuy_Click(object sender, System.EventArgs e) {
			this.sendOrder();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void btnSell_Click(object sender, System.EventArgs e) {
			this.sendOrder();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void resetValue()
		{
			// The base reset runs first and the buy colour is applied after it, so a reset view
			// always ends in buy colouring.
			base.resetValue();
			this.setBSColor(ObmenoList.Code.BuySell.Buy);
		} // end of method resetValue
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code,
			string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date) {
			// Colour follows a_bs before the base fills the fields. Afterwards a market order may
			// tick cbMktOrder, conditions are reset unless in simple mode, and focus moves
			// according to the screen type.
			this.setBSColor(a_bs);
			base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code,
				a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
			// A zero price alone is not enough: a_order_type must also equal the Market code, so a
			// zero-priced limit order leaves cbMktOrder as it was.
			if(a_price == 0 && a_order_type == ObmenoList.Code.Condition.Market)
				this.cbMktOrder.Checked = true;
			// The resetCondition override ignores its argument, so passing true here still reaches
			// the base as false.
			if(!this.simpleMode)
				this.resetCondition(true);
			this.setFocusAfterAutoFill();
		} // end of method setValue

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void setFocusAfterAutoFill() {
			// The screen type set by ViewSPOrderInput_SaveBefore decides focus: both F6 types go
			// to quantity, the three Alt+F6 types go to the client account only when cacc_order is
			// null or empty, and any other value leaves focus where it is.
			switch(m_setting.EnqScreenType) {
				case obmeno.ui.ViewOrderInput.SP_F6:
				case obmeno.ui.ViewOrderInput.SP_F6_500:
					this.txtQty.Select();
					break;
				case obmeno.ui.ViewOrderInput.SP_ALTF6:
				case obmeno.ui.ViewOrderInput.SP_ALTF6_500:
				case obmeno.ui.ViewOrderInput.SP_ALTF6_NEW:
					if(string.IsNullOrEmpty(this.cacc_order))
						this.txtCacc.Select();
					break;
				default:
					break;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void setT1Session(string a_client_acc_id) {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void sendOrderBefore(OrderInputInfo a_info)
		{
		} // end of method sendOrderBefore

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void sendOrder() {
			// Set before the base send so that invokeAutoFillClientEnquiry skips autofill for the
			// whole send; it is cleared only in sendOrderAfter.
			m_sending_order = true;
			base.sendOrder();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void sendOrderAfter(OrderInputInfo a_input_info, OrderReturnInfo a_info)
		{
			m_sending_order = false;
		} // end of method sendOrderAfter

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void btnTest_Click(object sender, System.EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void shortcutFuncBuy(bool a_move_cursor)
		{
			// The colour is switched before the base shortcut runs, and the sell shortcut below
			// follows the same order.
			this.setBSColor(ObmenoList.Code.BuySell.Buy);
			base.shortcutFuncBuy(a_move_cursor);
		} // end of method shortcutFuncBuy
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void shortcutFuncSell(bool a_move_cursor)
		{
			this.setBSColor(ObmenoList.Code.BuySell.Sell);
			base.shortcutFuncSell(a_move_cursor);
		} // end of method shortcutFuncSell

		/// <summary>
		/// Applies buy colour and then the buy shortcut with cursor movement; shortcutFuncBuy
		/// applies the same colour again before calling the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void resetBS() {
			this.setBSColor(ObmenoList.Code.BuySell.Buy);
			this.shortcutFuncBuy(true);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void resetCondition(bool a_validate) {
			// Market-order state is reconciled first, by clearing the price or ticking cbMtl, and
			// the base then always runs with validation off, whatever a_validate says.
			this.checkMktOrder();
			base.resetCondition(false);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void onFormKeyDown(KeyEventArgs e) {
			// SP shortcuts run first, and the base handler then sees the same key because nothing
			// here marks the event handled.
			this.SPFormKeyDown(e);
			base.onFormKeyDown(e);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected void SPFormKeyDown(KeyEventArgs e) {
			// Ctrl+Shift+F1 toggles simple mode and resizes the form, Ctrl+Shift+F2 resets the
			// side to buy, and Alt+L, which is checked without looking at Ctrl or Shift, handles
			// the lock.
			if(e.KeyCode == Keys.F1 && e.Control && e.Shift) {
				if(this.simpleMode)
					this.setSimpleMode(false, true);
				else
					this.setSimpleMode(true, true);
			} else if(e.KeyCode == Keys.F2 && e.Control && e.Shift) {
				this.resetBS();
			} else if(e.KeyCode == Keys.L && e.Alt) {
				// locked reads true on every call, so this branch is taken on every Alt+L and
				// notifyLockStatusChanged fires each time.
				if(locked) {
					locked = false;
					notifyLockStatusChanged();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void refreshScreenSetting() {
			this.setFont();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void debugOut(object a_msg, params object[] a_param) {
			// Prefixes each trace message with the runtime type name and hash code, so messages
			// from several instances can be told apart.
			Tracer.debug(this.GetType().FullName + "@" + this.GetHashCode() + ":\n" + a_msg, a_param);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void ViewSPOrderInput_SaveBefore(object sender, CancelEventArgs e) {
			// Without loaded conditions the stored screen type is left unchanged.
			if(m_order_condition_loaded) {
				// AON and FAK map to four types: both ticked gives SP_ALTF6, AON only gives
				// SP_ALTF6_NEW, FAK only gives SP_F6, and neither gives SP_F6_500; SP_ALTF6_500 is
				// never produced here.
				m_setting.EnqScreenType = (this.viewCondition.getCheckBox(ObmenoList.Code.Condition.AON).Checked) ?
					(this.viewCondition.getCheckBox(ObmenoList.Code.Condition.FAK).Checked ? obmeno.ui.ViewOrderInput.SP_ALTF6 : obmeno.ui.ViewOrderInput.SP_ALTF6_NEW)
					: (this.viewCondition.getCheckBox(ObmenoList.Code.Condition.FAK).Checked ? obmeno.ui.ViewOrderInput.SP_F6 : obmeno.ui.ViewOrderInput.SP_F6_500);
				// The chosen type is written as a string to the settings node, while m_setting
				// keeps the value that setFocusAfterAutoFill switches on.
				this.SettingRootNode[obmeno.ConfigNode.OrderInput.Setting.ENQ_SCREEN_TYPE] = m_setting.EnqScreenType.ToString();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void setPriceLocked(bool a_locked) {
			// One chained assignment gives all six controls the same value, so locking disables
			// the market, cbMtl, AO, price, validity and expiry inputs together, and unlocking
			// re-enables them all.
			this.cbMktOrder.Enabled = this.cbMtl.Enabled = this.AOEnabled = this.txtPrice.Enabled = this.ValidityEnabled = this.ExpiryDateEnabled = !a_locked;

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void setAOEnabled(bool a_enabled) {
			this.viewCondition.setAOEnabled(a_enabled);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void setOrderType(string a_type) {
			// The order type code is converted to its index text for the order-type list before it
			// is shown, and focus then moves to the type box.
			this.txtType.Text = ObmenoWorker.getEnumUtil(ObmenoList.Code.Condition.OrderTypeMain).toIndex(a_type);
			this.txtType.Focus();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void setOrderPrice(decimal a_price)
		{
			this.txtPrice.setNumber(a_price);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void setOrderQty(decimal a_qty)
		{
			this.txtQty.setNumber(a_qty);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal decimal getOrderPrice()
		{
			return txtPrice.getDecimal();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void txtProduct_TextChanged(object sender, System.EventArgs e) {

		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void setInputEnabled(bool a_enabled) {
			// Enables or disables price, type, quantity and the condition view together; unlike
			// setPriceLocked, it leaves cbMktOrder and cbMtl alone.
			this.txtPrice.setEnabled(a_enabled);
			this.txtType.setEnabled(a_enabled);
			this.txtQty.setEnabled(a_enabled);
			this.viewCondition.setEnabled(a_enabled);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void cbHelp_ActionPerformed(object sender, System.EventArgs e) {
			// The help topic follows the AON checkbox: the AON text when it is ticked, the
			// validity text otherwise.
			if(this.viewCondition.getCheckBox(ObmenoList.Code.Condition.AON).Checked)
				this.cbc_help.HelpID = MessagesEN.TTAON;
			else
				this.cbc_help.HelpID = MessagesEN.TTVALIDITY;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void txtCacc_ValidatedValueChanged(object sender, System.EventArgs e) {
			// The account is applied only when txtCacc has no error and the view is activating.
			if(!this.txtCacc.HasError && m_activating)
				this.setClientAcc(txtCacc.Text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void invokeAutoFillClientEnquiry(object state) {
			// state must be a TextBox, since the cast throws otherwise; autofill is skipped while
			// an order is being sent and uses the current product code.
			if(!this.m_sending_order) {
				ObmenoWorker.autoFillClientEnquiry((TextBox)state, txtProduct.Text, false, null, null);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void setClientAcc(string a_client_acc_id) {
		} // end of method setClientAcc

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuSimpleMode_Click(object sender, System.EventArgs e) {
			bool simple = !this.simpleMode;
			this.setSimpleMode(simple, true);        
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void txtPrice_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A double-click on the price ticks cbMtl only when it is enabled, not yet ticked and
			// the current order is a limit order.
			if(cbMtl.Enabled && !cbMtl.Checked && this.currOrderIsLmt)
				this.cbMtl.Checked = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void cbMktOrder_CheckedChanged(object sender, System.EventArgs e) {
			// Ticking market on a limit order clears the price and moves the type list to Market;
			// unticking market ticks cbMtl if it is enabled and unticked.
			if(cbMktOrder.Checked) {
				if(this.currOrderIsLmt) {
					txtPrice.Text = "";
					// An empty type box stays empty; only the price is cleared.
					if(!string.IsNullOrEmpty(txtType.Text)) {
						// txtType_Validated is detached around jumpToIndex so the programmatic
						// move does not run that handler; removal works with a new delegate
						// because delegates compare equal by target and method.
						txtType.Validated -= new System.EventHandler(this.txtType_Validated);
						txtType.jumpToIndex(ObmenoWorker.getEnumUtil(ObmenoList.Code.Condition.OrderTypeMain).toIndex(ObmenoList.Code.Condition.Market));
						txtType.Validated += new System.EventHandler(this.txtType_Validated);
					}
				}
			} else if(this.cbMtl.Enabled && !this.cbMtl.Checked) {
				this.cbMtl.Checked = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void checkMktOrder() {
			// Applies the same rule as cbMktOrder_CheckedChanged, called from resetCondition so
			// the two boxes agree after a condition reset and not only after a click.
			if(cbMktOrder.Checked) {
				if(this.currOrderIsLmt) {
					txtPrice.Text = "";
					if(!string.IsNullOrEmpty(txtType.Text)) {
						txtType.Validated -= new System.EventHandler(this.txtType_Validated);
						txtType.jumpToIndex(ObmenoWorker.getEnumUtil(ObmenoList.Code.Condition.OrderTypeMain).toIndex(ObmenoList.Code.Condition.Market));
						txtType.Validated += new System.EventHandler(this.txtType_Validated);
					}

				}
			} else if(this.cbMtl.Enabled && !this.cbMtl.Checked) {
				this.cbMtl.Checked = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public string retrieveCurrentBSFlag()
		{
			return BSFlag;
		} // end of method retrieveCurrentBSFlag
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		} // end of method dispose
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected void InitializeComponent() {
		}
		#endregion
	}
}
