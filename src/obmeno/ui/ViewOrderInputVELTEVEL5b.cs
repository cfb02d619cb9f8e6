/*
 * An order-entry ticket built on ViewOrderInputVELTEVEL that restyles its inherited controls and
 * adds buy/sell, reset and colour logic. Most fields come as a txt control and an n-prefixed
 * counterpart, and the colour, reset and sync code handles both: SetFocusColor paints whichever of
 * each pair is enabled, and SetLeaveColor repaints both. btnBuy_Click and btnSell_Click, also
 * reached through F6 and F7 in the key handler, set the side in nBSAction, refresh the transaction
 * name and colour, then call sendOrder. sendOrder may demand a client account before deferring to
 * the base send, and sendOrderBefore attaches the current IOC status. F5 and the clear button both
 * run resetScreen, which returns the fields and radio groups to their starting state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.ui;
using lib.core;
using lib.util;
using lib.client;
using obmeno.data;
using obmeno.order;
using lib.gui;
using obmeno.config;

namespace obmeno.ui
{
	/// <summary>Summary description for ViewOrderInputVELTEVEL5b.</summary>
	public class ViewOrderInputVELTEVEL5b : ViewOrderInputVELTEVEL
	{
		/// <summary>
		/// Adds nothing to the base constructor; all controls come from ViewOrderInputVELTEVEL and are
		/// restyled in initializeUI.
		/// </summary>
		public ViewOrderInputVELTEVEL5b() : base()
		{
		}
		
		#region Dispose Method
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion
		
		private void InitializeComponent()
		{
		}
		
		#region Override Methods
		public override void initializeUI()
		{
			// The base setup runs first, so the lookup, colour and key settings below take
			// precedence over it.
			base.initializeUI();

			// The lookup shows code and short name, but its value stays the bare product_code.
			txtProduct.DisplayValueMeberList = new String[] { "product_code", "product_short_name" };
			txtProduct.ValueMember = "product_code";

			btnBuy.BackColor = ConfigUtil.BGColourOrderBuy;
			btnSell.BackColor = ConfigUtil.BGColourOrderSell;

			// nTxtExpCode gets the same PreviewKeyDown handler as the product field, so both
			// fields share that key handling.
			nTxtExpCode.Control.PreviewKeyDown += new PreviewKeyDownEventHandler(txtProduct_PreviewKeyDown);
		}

		/// <summary>
		/// The six input controls are repainted together with all their children. The three tlp
		/// panels keep their own colour, because a_reset is false for them, and only their children
		/// are repainted.
		/// </summary>
		public override void setControlBackColor(Color a_color)
		{
			resetControlBackColor(txtProduct.Control, a_color, true);
			resetControlBackColor(nTxtQty.Control, a_color, true);
			resetControlBackColor(nTxtPrice.Control, a_color, true);
			resetControlBackColor(nTxtExpCode.Control, a_color, true);
			resetControlBackColor(nTxtExpPrice.Control, a_color, true);
			resetControlBackColor(nTxtProduct.Control, a_color, true);
			
			resetControlBackColor(tlpBid, a_color, false);
			resetControlBackColor(tlpAsk, a_color, false);
			resetControlBackColor(tlpUtilities, a_color, false);
		}

		/// <summary>
		/// Recursive walk where a_reset governs only the control passed in; every descendant is
		/// always repainted, since the recursive call passes true. Example: for tlpBid, the panel
		/// keeps its colour while a button inside it and any nested child take a_color.
		/// </summary>
		private void resetControlBackColor(Control a_control, Color a_color, bool a_reset)
		{
			if (a_reset)
			{
				a_control.BackColor = a_color;
			}
			
			foreach (Control ctrl in a_control.Controls)
			{
				resetControlBackColor(ctrl, a_color, true);
			}
		}

		protected override void resetValue()
		{
			base.resetValue();
		}
		
		/// <summary>
		/// Only the button for the given side is recoloured. Sell and sell-short share btnSell with
		/// different colours, and any other value leaves both buttons as they are.
		/// </summary>
		protected override void setBSColor(String l_bs)
		{
			if (l_bs == DSOrders.BUY)
			{
				btnBuy.BackColor = ConfigUtil.BGColourOrderBuy;
			}
			else if (l_bs == DSOrders.SELL)
			{
				btnSell.BackColor = ConfigUtil.BGColourOrderSell;
			}
			else if (l_bs == DSOrders.SELL_SHORT)
			{
				btnSell.BackColor = ConfigUtil.BGColourOrderSellShort;
			}
		}
		
		private void btnBuy_Click(object sender, EventArgs e)
		{
			if (checkedProduct())
			{
				// The side flips when turningToBuySellTicket is set and the product is not
				// external, so Buy then records SELL. With the flag off, or for an external
				// product, Buy records BUY.
				if (externalProduct(txtProduct) || !lib.ui.UIUtil.turningToBuySellTicket)
				{
					nBSAction.Text = DSOrders.BUY;
					
				}
				else
				{
					nBSAction.Text = DSOrders.SELL;
				}
				// The name and colour are refreshed after the side is set, so they reflect the new
				// side before sendOrder runs.
				refreshTransNameAndColor();
				sendOrder();
			}
		}

		private void btnSell_Click(object sender, EventArgs e)
		{
			if (checkedProduct())
			{
				// Mirror of btnBuy_Click: under the same condition, SELL flips to BUY.
				if (externalProduct(txtProduct) || !lib.ui.UIUtil.turningToBuySellTicket)
				{
					nBSAction.Text = DSOrders.SELL;
				}
				else
				{
					nBSAction.Text = DSOrders.BUY;
				}
				refreshTransNameAndColor();
				sendOrder();
			}
		}

		/// <summary>
		/// When checked, every price field is cleared and disabled. When unchecked, the price
		/// fields are re-enabled only if isMarketOrder is false, so a market order keeps them
		/// disabled, and their contents are not restored.
		/// </summary>
		private void setAO_Price(bool isChecked)
		{
			if (isChecked)
			{
				nCbAO.Control.Text = "AF";
				txtPrice.Text = "";
				txtPrice.Enabled = false;
				txtAOPrice.Text = "";
				txtAOPrice.Enabled = false;
				nTxtPrice.Text = "";
				nTxtPrice.Enabled = false;
				nTxtAOPrice.Text = "";
				nTxtAOPrice.Enabled = false;
			}
			else
			{
				if (isMarketOrder == false)
				{
					txtPrice.Enabled = true;
					txtAOPrice.Enabled = true;
					nTxtPrice.Enabled = true;
					nTxtAOPrice.Enabled = true;
				}
				
				nCbAO.Control.Text = "";
			}
		}

		public override void resetScreen()
		{
			// Resets both sets of controls: the market and limit radios end unchecked, EX5 is
			// selected, valid-today is selected, and the expiry date is cleared and disabled.
			rbMkt.Checked = false;
			isMarketOrder = false;
			rbLimit.Checked = false;
			iocStatus = string.Empty;
			rbEX5.Checked = true;
			txtCacctC.Readonly = false;
			txtHeldTill.Value = "";
			txtHeldReason.Value = "";
			txtOrderNoteFirst.Text = "";
			txtOrderNoteSecond.Text = "";
			nTxtOrderNoteFirst.Control.EditValue = "";
			nTxtOrderNoteSecond.Control.EditValue = "";
			txtTriggerPrice.Text = "";
			rbValidToday.Checked = true;
			txtExpDate.Enabled = false;
			txtExpDate.Text = "";
			nRbValidToday.Checked = false;
			// Setting false before true makes the value really change, so anything reacting to a
			// change runs even if the radio was already checked.
			nRbValidToday.Checked = true;
			nTxtExpDate.Enabled = false;
			nTxtExpDate.Text = "";
			
			nTxtExpCode.LookupValue = "";
			nTxtExpQty.Text = "";
			nTxtExpPrice.Text = "";
			nCbAO.Checked = false;
			nTxtAOPrice.Text = "";
			nTxtAFPrice.Text = "";
			nRbMkt.Checked = false;
			nRbLimit.Checked = false;
			nRbEX1.Checked = false;
			nRbEX2.Checked = false;
			nRbEX3.Checked = false;
			nRbEX4.Checked = false;
			nRbEX5.Checked = true;
			// These editors were set to empty strings above; they end up null.
			nTxtOrderNoteFirst.Control.EditValue = null;
			nTxtOrderNoteSecond.Control.EditValue = null;

			toggleOptionalWidgets(false, true);
		}

		private void ViewOrderInputVELTEVEL5_FormKeyDown(object sender, KeyEventArgs e)
		{
			// F6 and F7 call the click handlers with null sender and args, which both handlers
			// ignore; F5 resets the screen.
			if (e.KeyCode == Keys.F6)
			{
				btnBuy_Click(null, null);
			}
			else if (e.KeyCode == Keys.F7)
			{
				btnSell_Click(null, null);
			}
			else if (e.KeyCode == Keys.F5)
			{
				resetScreen();
			}
		}
		
		private void debugOut(object a_msg, params object[] a_param)
		{
			base.debugOut("ViewOrderInputVELTEVEL5b: " + a_msg, a_param);
		}

		private void txtProduct_Validated(object sender, EventArgs e)
		{
			nTxtProduct.LookupValue = txtProduct.LookupValue;
		}

		/// <summary>
		/// Checking value of order then send to server
		/// </summary>
		protected override void sendOrder()
		{
			// The account check applies only when a product is entered and
			// garteToExecFocusTransCode returns false for it. An empty product, or a code for
			// which it returns true, goes straight to the base send.
			if (txtProduct.LookupValue != null && !txtProduct.LookupValue.Equals("") && !garteToExecFocusTransCode(txtProduct.LookupValue.ToString()))
			{
				if (txtCacc.LookupValue == null || txtCacc.LookupValue.Equals(""))
				{
					lib.ui.UIUtil.showSimpleErrorMsg(this, "Please specify client account");
					// Returning here means base.sendOrder does not run for this attempt.
					return;
				}
			}
			base.sendOrder();
		}

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			// Replaces the base step: the only value added to the order info is iocStatus, which
			// resetScreen sets to an empty string.
			a_info.setIOCStatus(iocStatus);
		}
		#endregion
		
		private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
		{
		}
		
		private void ViewOrderInputVELTEVEL5_SaveBefore(object sender, CancelEventArgs e)
		{
			// Reads the user's access level for PROG_ID afresh each time a save begins.
			base.AccessLevel = ConfigUtil.getUserAccessLevel(PROG_ID);
		}
		
		private void cbAO_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Gives the ticket's input controls the focus colour while the ticket has the focus.
		/// </summary>
		private void SetFocusColor()
		{
			// These three have no counterpart and are always painted.
			txtScreenFrozenUntil.BackColor = ConfigUtil.BGColorControlFocus;
			txtVersion.BackColor = ConfigUtil.BGColorControlFocus;
			chkInactiveHold.BackColor = ConfigUtil.BGColorControlFocus;

			// For each pair only one control gets the focus colour: the txt control if it is
			// enabled, else its n-prefixed counterpart, even when that one is disabled too.
			if (txtProduct.Enabled == true)
			{
				txtProduct.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtProduct.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtQty.Enabled == true)
			{
				txtQty.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtQty.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtPrice.Enabled == true)
			{
				txtPrice.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtPrice.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtExpCode.Enabled == true)
			{
				txtExpCode.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtExpCode.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtExpQty.Enabled == true)
			{
				txtExpQty.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtExpQty.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtExpPrice.Enabled == true)
			{
				txtExpPrice.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtExpPrice.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtOrderNoteFirst.Enabled == true)
			{
				txtOrderNoteFirst.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtOrderNoteFirst.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtHeldBy.Enabled == true)
			{
				txtHeldBy.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtHeldBy.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtHeldTill.Enabled == true)
			{
				txtHeldTill.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtHeldTill.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtHeldReason.Enabled == true)
			{
				txtHeldReason.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtHeldReason.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtCacc.Enabled == true)
			{
				txtCacc.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtCacc.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (cbAO.Enabled == true)
			{
				cbAO.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nCbAO.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (rbMkt.Enabled == true)
			{
				rbMkt.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nRbMkt.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (rbLimit.Enabled == true)
			{
				rbLimit.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nRbLimit.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (rbValidToday.Enabled == true)
			{
				rbValidToday.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nRbValidToday.BackColor = ConfigUtil.BGColorControlFocus;
			}
			if (txtExpDate.Enabled == true)
			{
				txtExpDate.BackColor = ConfigUtil.BGColorControlFocus;
			}
			else
			{
				nTxtExpDate.BackColor = ConfigUtil.BGColorControlFocus;
			}
		}

		// Gives the ticket's input controls the editing colour back when the ticket loses the focus.
		private void SetLeaveColor()
		{
			txtScreenFrozenUntil.BackColor = ConfigUtil.BGColorControlEditing;
			txtVersion.BackColor = ConfigUtil.BGColorControlEditing;
			chkInactiveHold.BackColor = ConfigUtil.BGColorControlEditing;
			// Unlike SetFocusColor, both controls of each pair are repainted whatever their
			// Enabled state, so whichever one took the focus colour is restored.
			txtProduct.BackColor = ConfigUtil.BGColorControlEditing;
			txtQty.BackColor = ConfigUtil.BGColorControlEditing;
			txtPrice.BackColor = ConfigUtil.BGColorControlEditing;
			txtExpCode.BackColor = ConfigUtil.BGColorControlEditing;
			txtExpQty.BackColor = ConfigUtil.BGColorControlEditing;
			txtExpPrice.BackColor = ConfigUtil.BGColorControlEditing;
			txtOrderNoteFirst.BackColor = ConfigUtil.BGColorControlEditing;
			txtHeldBy.BackColor = ConfigUtil.BGColorControlEditing;
			txtHeldTill.BackColor = ConfigUtil.BGColorControlEditing;
			txtHeldReason.BackColor = ConfigUtil.BGColorControlEditing;
			txtCacc.BackColor = ConfigUtil.BGColorControlEditing;
			cbAO.BackColor = ConfigUtil.BGColorControlEditing;
			rbMkt.BackColor = ConfigUtil.BGColorControlEditing;
			rbLimit.BackColor = ConfigUtil.BGColorControlEditing;
			rbValidToday.BackColor = ConfigUtil.BGColorControlEditing;
			txtExpDate.BackColor = ConfigUtil.BGColorControlEditing;
			nCbAO.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtExpCode.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtExpQty.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtExpPrice.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtOrderNoteFirst.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtHeldBy.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtHeldTill.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtHeldReason.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtCacc.BackColor = ConfigUtil.BGColorControlEditing;
			nRbMkt.BackColor = ConfigUtil.BGColorControlEditing;
			nRbLimit.BackColor = ConfigUtil.BGColorControlEditing;
			nRbValidToday.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtExpDate.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtProduct.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtQty.BackColor = ConfigUtil.BGColorControlEditing;
			nTxtPrice.BackColor = ConfigUtil.BGColorControlEditing;
		}
		
		private void ViewOrderInputVELTEVEL5b_Enter(object sender, EventArgs e)
		{
			SetFocusColor();
		}

		private void ViewOrderInputVELTEVEL5b_Leave(object sender, EventArgs e)
		{
			SetLeaveColor();
		}

		private void txtProduct_GotFocus(object sender, EventArgs e)
		{
		}
		
		private void txtProduct_MouseUp(object sender, MouseEventArgs e)
		{
			nBSAction.HandlerMouseUp(sender, e);
		}

		private void txtProduct_Leave(object sender, EventArgs e)
		{
		}
		
		private void chkInactiveHold_CheckedChanged(object sender, EventArgs e)
		{
			// Updates nChkInactiveHold before the buttons are re-evaluated.
			nChkInactiveHold.CheckedChanged(sender, e);
			CheckForInactiveHold();
		}

		private void CheckForInactiveHold()
		{
			// Only internal orders are affected: buy and sell are disabled while an inactive hold
			// until market open is set, and re-enabled otherwise. For other products the buttons
			// keep their current state.
			if (isInternalOrder(txtProduct.LookupValue))
			{
				if (isInactiveOrderHoldUntilMarketOpen())
				{
					btnSell.Enabled = false;
					btnBuy.Enabled = false;
				}
				else
				{
					btnSell.Enabled = true;
					btnBuy.Enabled = true;
				}
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Same reset path as F5 in the key handler.
			resetScreen();
		}

	}

}
