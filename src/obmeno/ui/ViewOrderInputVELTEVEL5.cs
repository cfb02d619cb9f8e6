/*
 * Extends the VELTEVEL order-input view with buy/sell toggling rules, recolouring when the client
 * account changes, a zero-price check for limit orders and saving of the last chosen client
 * account. Buy and sell clicks uncheck each other and call setAO_Price, which, when the order-type
 * group is shown, switches market orders to limit at price 0 and moves the listed order types to
 * the sell side. After a send the form clears its values, screen and temporary dictionary. The
 * misc-settings overrides round-trip the account through the nested Setting class, and
 * initializeUIForm uses the cached copy to preselect that account.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using obmeno.order;
using obmeno.quote;
using obmeno.ui.table;
using lib.client.quote;
using lib.client.misc;
using lib.client.order;
using obmeno.ui.lib;
using static obmeno.ui.WF;
using static obmeno.ui.quote.QuoteScreen;

namespace obmeno.ui
{
	/// <summary>
	/// View for order input for Hong Kong
	/// </summary>
	public class ViewOrderInputVELTEVEL5 : ViewOrderInputVELTEVEL
	{
		/// <summary>
		/// Holds the two values kept in the misc-settings string: the account lookup's text and the
		/// selected row's acc_code.
		/// </summary>
		[Serializable]
		private class Setting
		{
			public string CACCSelectedValue;
			public string CACCSelectedDisplayMember;
		}

		public ViewOrderInputVELTEVEL5() : base()
		{
			InitializeComponent();
		}
		
		#region Dispose

		protected override void Dispose(bool disposing)
		{
			// The component is now managed by the UIManager, and should not be disposed of here.
			// Rather, the UIManager will call the Dispose() method.
			if (disposing) {  }
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>
		/// Runs resetValue right after base initialization so the visibility rules below already
		/// hold on first display.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();

			resetValue();
		}

		//20061027[A1.17] START
		//這方法預計只會在 lkupCACC 獲得值的時候, 以正確的設定顏色
		public override void setControlBackColor(Color a_color)
		{
			// Starts the recursive recolouring at the form itself, so every nested control of the
			// listed types takes the colour.
			resetControlBackColor(this, a_color, true);
		}

		//複寫取得 controls 的方法, 統一控制客戶代碼切換時的背景色
		private void resetControlBackColor(Control a_control, Color a_color, bool a_reset)
		{
			// Only the listed control types are recoloured, and a control named "radioFT" is
			// skipped. Every other control keeps its colour, but its children are still visited,
			// so the walk goes depth-first through the whole tree.
			if( a_control is UltraDropDown
				|| a_control is GridEX
				|| a_control is StockfaceBasic
				|| a_control is PriceCodetable
				|| a_control is ViewPQ
				|| a_control is ViewMarketDepth
				|| a_control is ViewMarketTurnover
				|| a_control is UltraTextEditor
				|| a_control is UltraCombo )
			{
				if( !a_control.Name.Equals("radioFT") )
					a_control.BackColor = a_color;
			}

			foreach( Control l_control in a_control.Controls )
				resetControlBackColor(l_control, a_color, false);
		}
		//20061027[A1.17] END

		#region IViewOrderInput Members
		/// <summary>
		/// 重新设定值
		/// </summary>
		protected override void resetValue()
		{
			txtPQ.Visible = true;
			cbRiskProtection.Visible = true;  //re-set risk protection visible

			// A non-null, non-empty exchange code disables the suspicious-order checkbox. With no
			// exchange, the checkbox keeps whatever enabled state it already had.
			if ((this.ExchangeCode != null) && (this.ExchangeCode != ""))
			{
				cbSuspiciousOrder.Enabled = false;
			}

			cbNoWriteOff.Visible = !Const.HIDE_WRITE_OFF;
			// The not-after-hour option is shown only for the APA exchange, and only while the AE
			// order types are not hidden.
			cbNotAfterHour.Visible = (ExchangeCode == Const. EXCHANGE_APA && !Const.HIDE_AE_ORDER_TYPE);

			radioEachBatch.Visible = Const.LAMNDA_SETTING;
			// The base reset runs last, so any visibility it sets on these same controls wins.
			base.resetValue();
		}

		//複寫 trigger side 改變的處理
		protected override void setBSColor(string l_bs)
		{
			base.setBSColor(l_bs);
		}
		#endregion
		#region eventHandler

		/// <summary>
		/// Clears cross-market and warrant first, then applies the AO rules. If cbisappa is enabled
		/// and checked, sell is unchecked, setAO_Price(true) runs and the method returns early,
		/// leaving rdAO as it was. In every other path sell is unchecked and rdAO is cleared.
		/// </summary>
		private void btnBuy_Click(object sender, System.EventArgs e)
		{
			setTriggerTypeAndPrice();

			cbCrossMarket.Checked = false;
			cbCrossMarket.Enabled = false;
			cbWarrant.Visible = false;
			cbWarrant.Checked = false;
			//30110008	ACO
			//規則:	1)	baseportfolio里，如果exchange code = APA, AO FLAG 要set 成 "N"
			//	2)	按Buy，AO restriction要set 灰底 及 uncheck (rdAO)
			if(cbisappa.Enabled)
			{
				if(cbisappa.Checked)
				{
					btnSell.Checked = false;
					setAO_Price(true);
					return;
				}
				else
				{
					btnSell.Checked = false;
					setAO_Price(false);
				}
			}
			else
			{
				btnSell.Checked = false;
			}
			rdAO.Checked = false;
		}
		private void setAO_Price(bool isChecked)
		{
			// The rules apply only while the order-type group has the exact caption "Order Type"
			// and AE order types are not hidden; with isChecked false, nothing changes.
			if(this.uiGroupBox1.Text == "Order Type" && !Const.HIDE_AE_ORDER_TYPE)
			{
				if(isChecked)
				{
					// A market or market-PO order is switched to limit, with the unit price text
					// set to "0".
					if(this.rdMarket.Checked || this.rdMarketPO.Checked)
					{
						this.rdLimit.Checked = true;
						this.txtUnitPrice.Text = "0";
					}
					//9492 return,exercise,+cross also need only for sell
					if(this.rdSP.Checked || this.rdCB.Checked || this.rdXSP.Checked 
						|| (this.rdCAS.Checked && cbisappa.Checked && btnBuy.Checked)
						||	rdCX.Checked || this.rdReturn.Checked || this.rdExercise.Checked || rdExerciseGoods.Checked || rdReturnGoods.Checked || rdLapseGoods.Checked ||
						this.rdCU.Checked && !Const.HIDE_AE_ORDER_TYPE)
					{
						// For the listed order types, an active buy also checks the sell button.
						// The trailing rdCU test is ANDed only with the hide flag, because &&
						// binds tighter than ||.
						if(this.btnBuy.Checked)
						{
							this.btnSell.Checked = true;
						}
					}
					// Chained assignment: all four get false, so each option is
					// unchecked.
					rbODD.Checked =
						rdCASFT.Checked =
						rbSettleNOR.Checked =
						rbSettleT.Checked = false;

					return;
				}
			}
		}

		/// <summary>
		/// setBSOrder(true) runs first, and then the CAS FT, odd-lot and both settle options are
		/// cleared. With cbisappa checked, a selected CX order also unchecks cbisappa if it is
		/// enabled, buy is unchecked, and setAO_Price(false) leaves the order type as it is.
		/// </summary>
		private void btnSell_Click(object sender, System.EventArgs e)
		{
			setBSOrder(true);

			this.rdCASFT.Checked = false;
			rbODD.Checked = false;
			rbSettleNOR.Checked = false;
			rbSettleT.Checked = false;

			//30110008	ACO
			//規則:	1)	baseportfolio里，如果exchange code = APA, AO FLAG 要set 成 "N"
			//	3)	強制沒有斜體的CX要反灰
			if(cbisappa.Checked)
			{
				if(rdCX.Checked)
				{
					if(cbisappa.Enabled)
						cbisappa.Checked = false;
				}
				btnBuy.Checked = false;
				setAO_Price(false);
			}

			rdAO.Checked = false;
		}

		/// <summary>
		/// After the base reset, cross-market is re-enabled (buy clicks disable it) and the
		/// put-every-transaction "Yes" option becomes the default. For one specific client code,
		/// the trigger-source label, the close controls and the LP trigger are also shown.
		/// </summary>
		public override void resetScreen()
		{
			base.resetScreen();
			cbCrossMarket.Enabled = true;
			rdTriggerSP.Visible = false;
			rdPutEveryTransaction_Yes.Checked = true;
			if (obmeno.Global.ClientCode == "CM088")
			{
				label1.Text = "Trigger Source";
				lblClose.Visible = true;
				CboClose.Visible = true;
				this.rdTriggerLP.Visible = true;
			}

		}

		/// <summary>
		/// Tab and Shift+Tab move focus forward or backward starting from txtTriggerPrice, not from
		/// the focused control. Only tab-stop controls are considered, nested ones included, and
		/// focus does not wrap around. Enter does nothing.
		/// </summary>
		private void ViewOrderInputVELTEVEL5_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Tab:
					switch(e.Shift)
					{
						case true:
							this.SelectNextControl(this.txtTriggerPrice,false,true,true,false);
							break;
						case false:
							this.SelectNextControl(this.txtTriggerPrice,true,true,true,false);
							break;
					}
					break;
				case Keys.Enter:
					break;
			}
		}

		/// <summary>
		/// An int message goes to debug.debugOut as a code; any other message is written verbosely
		/// with its format arguments.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			if(a_msg is int)
			{
				debug.debugOut((int) a_msg, a_param);
			}
			else
			{
				debug.writeVerbose(a_msg, a_param);
			}
		}

		private void txtProduct_Validated(object sender, System.EventArgs e)
		{
		}
        #endregion
        #region 常數


		/// <summary>
		/// After the base send, state is cleared in this order: values, screen, new-value defaults,
		/// then the temporary dictionary, so the next order starts from a blank form. If
		/// base.sendOrder throws, none of these resets run.
		/// </summary>
		protected override void sendOrder()

		{
			base.sendOrder();
			resetValue();
			resetScreen();

			resetNewValue();

			dictionaryTempValue.Clear();
		}

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			// Only limit orders are checked; other order types pass at any price, including 0.
			if( rdLimit.Checked && a_info.IntPrice == 0)
			{
				throw new ValidationException("0x004A");//"Price cannot be zero when order type is 'Limit'");
			}
		}

		/// <summary>
		/// When the condition switches to put-through, the quote one row past the current lookup
		/// position is applied. At position 4 in a 10-row table, row 5 is used; at position 9 there
		/// is no next row, so the message is shown instead.
		/// </summary>
		private void viewOrderInputCondition_ConditionChanged(object sender, System.EventArgs e)
		{
			if( viewOrderInputCondition.RdPut )
			{
				//setBQ
				int l_index = lkupQuote.CurrentPosition+1;
				if( l_index < lkupQuote.CurrentCDTable.Count )
				{
					setQT(l_index);
				}
				else
				{
					lib.util.ClientUtil.messageBox("Put through can only be placed within range without lookup.");
				}

			}
		}

		/// <summary>
		/// For AMEX and AUTEX, a quantity that is not a whole multiple of the product's RowUnit
		/// cancels the save and shows a notification: 250 with a unit of 100 leaves 50 and is
		/// refused. Any exception raised during the check is swallowed, and the save then goes
		/// ahead.
		/// </summary>
		private void ViewOrderInputVELTEVEL5_SaveBefore(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if( this.ExchangeCode == obmeno.Constant.EXCHANGE_AMEX ||
					this.ExchangeCode == obmeno.Constant.EXCHANGE_AUTEX )
				{
					if( txtQty.IntValue%lkupProduct.CurrentData.RowUnit!=0 )
					{
						lib.util.NotificationUtil.Show(this.GetMessage("cms.order.PARTICIPATION_INST_PART_OF_RANGE"), string.Empty, uiTip);
						e.Cancel = true;
						return;
					}
				}

			}
			catch
			{
				;
			}
		}

		/// <summary>
		/// CAS and CU stay disabled only while both buy and cbisappa are checked; any other
		/// combination enables them again.
		/// </summary>
		private void cbAO_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.btnBuy.Checked && cbisappa.Checked)
			{
				rdCAS.Enabled = false;
				rdCU.Enabled = false;
			}
			else
			{
				rdCAS.Enabled = true;
				rdCU.Enabled = true;
			}
		}

		#endregion


        private void menuChooseFont_Click(object sender, EventArgs e)
        {

        }

		#region ViewOrderInput.cs copyfrom ViewOrderInputVELTEVEL4
		/// <summary>
		/// When a cache row exists, the stored account is read and the account lookup's default
		/// view is filtered to that acc_code, moving to the first match. If the view is not a BS
		/// order, or the stored string cannot be read, a fresh Setting is used instead. With no
		/// cache row, no filter is applied.
		/// </summary>
		public override void initializeUIForm()
		{
			base.initializeUIForm();

			this.lkupCacc.CompareSharePosition = true;  //取消內部share時要拿掉
			txtTrigger.TabIndex = 15;  //10010203

			//取得上一次設定的 combo
			DSOrderInputInfo.tbl_cache_dataRow cache = this.getCacheSetting();
			if( cache != null )
			{
				//取得個人化區的設定字串
				string l_settings = (cache.is_misc_settings_cacheNull())
					? string.Empty
					: cache.misc_settings_cache;

				Setting l_setting = null;

				try
				{
					if( this.isBSOrder )
						l_setting = (Setting) lib.util.ClientUtil.DelatrizeObject(typeof(Setting), l_settings);
				}
				catch
				{
					debugOut("Failed to load ViewOrderInputVELTEVEL5 setting. So using default.");
				}
				finally
				{
					if( l_setting == null )
						l_setting = new Setting();
				}

				DataView defaultSearchView = this.lkupCacc.DisplayTable.DefaultView;
				// Single quotes are doubled, so an account code O'B becomes the valid filter
				// literal 'O''B', and a null stored value is treated as empty. The filter stays on
				// the default view after this method returns.
				defaultSearchView.RowFilter = "acc_code = '" + (l_setting.CACCSelectedValue ?? string.Empty).Replace("'", "''") + "'";
				if( defaultSearchView.Count>0 )
					this.lkupCacc.CurrentPosition = 0;
			}
		}

		/// <summary>
		/// Lets the base fill a_setting first. Then a_setting.settings is converted into this
		/// view's Setting, both account fields are overwritten from lkupCacc, and the serialized
		/// result replaces a_setting.settings.
		/// </summary>
		protected override void getMiscSettings(obmeno.ui.ViewOrderInput.Setting a_setting)
		{
			base.getMiscSettings(a_setting);

			Setting l_setting = (Setting) lib.util.ClientUtil.DelatrizeObject(typeof(Setting), a_setting.settings);

			//20060328[A1.15_20060328] START
			l_setting.CACCSelectedValue = this.lkupCacc.Text;
			l_setting.CACCSelectedDisplayMember = this.lkupCacc.Data.acc_code;
			//20060328[A1.15_20060328] END

			a_setting.settings = lib.util.ClientUtil.SerializeObject(l_setting);
		}

		/// <summary>
		/// Restores the account by assigning the saved text to lkupCacc after the base restore has
		/// run.
		/// </summary>
		protected override void setMiscSettings(obmeno.ui.ViewOrderInput.Setting a_setting)
		{
			base.setMiscSettings(a_setting);

			Setting l_setting = (Setting) lib.util.ClientUtil.DelatrizeObject(typeof(Setting), a_setting.settings);

			debugOut("ViewOrderInputVELTEVEL5 Setting.CACCSelectedValue: ");

			//Force to set client for IE will create new window if no data in lkupCacc
			this.lkupCacc.Text = l_setting.CACCSelectedValue;
		}
		#endregion
	}
}
