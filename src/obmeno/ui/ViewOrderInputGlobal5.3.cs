/*
 * A Windows Forms order-entry panel that extends the general order input so the order side is
 * chosen by pressing a Buy or Sell button, or its shortcut key, instead of a side field. Each
 * press writes bs_flag into the current orders row, commits the edit and sends. An embedded
 * condition view follows the selected exchange and product, loads from the row when setValue
 * receives a condition, and writes its values back into the row just before each send. Exchanges
 * reported by isLocalMarket are refused at send time unless a feature flag allows them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using lib.BindingLayer;
using lib.ui.control;
using lib.ui.events;
using lib.util;
using lib.exception;
using lib.info;

using mts.bind;
using obmeno.info;
using obmeno.order;

namespace obmeno.ui
{
	//######################################################################
	//## ViewOrderInputGlobal5
	//######################################################################
	/// <summary>
	/// Global order input with Buy and Sell buttons
	/// </summary>
	public class ViewOrderInputGlobal5 : ViewOrderInputAll
	{
		//##################################################################
		//# vars
		//##################################################################
		protected UIButton btnBuy;
		protected UIButton btnSell;

		/// <summary>
		/// Condition sub-view: it receives the exchange and ps_code from this panel, loads from and
		/// saves to the orders row, and is cleared by resetScreen.
		/// </summary>
		private ViewOrderInputCondition viewOrderInputCondition;
		/// <summary>
		/// Read-only multiline note; initializeUI replaces its resource text with a note chosen by
		/// language.
		/// </summary>
		private UITextBox txtNotice;

		//# Disposable members (managed auto-generated) ####################
		private System.ComponentModel.Container components = null;

		//##################################################################
		//# constructor
		//##################################################################
		public ViewOrderInputGlobal5()
		{
			InitializeComponent();

		}

		//##################################################################
		//# dispose
		//##################################################################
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


		//##################################################################
		//# InitializeComponent
		//##################################################################
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout10 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputGlobal5));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout11 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout12 = new Janus.Windows.GridEX.GridEXLayout();
			this.btnBuy = new lib.ui.control.UIButton();
			this.btnSell = new lib.ui.control.UIButton();
			this.viewOrderInputCondition = new obmeno.ui.ViewOrderInputCondition();
			this.txtNotice = new lib.ui.control.UITextBox();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// txtExchange
			// 
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			gridEXLayout10.LayoutString = resources.GetString("gridEXLayout10.LayoutString");
			this.txtExchange.DesignTimeLayout = gridEXLayout10;
			this.txtExchange.Location = new System.Drawing.Point(68, 65);
			this.txtExchange.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(4, 143);
			this.lblPrice.Size = new System.Drawing.Size(44, 25);
			// 
			// lblQty
			// 
			this.lblQty.Location = new System.Drawing.Point(4, 169);
			this.lblQty.Size = new System.Drawing.Size(44, 25);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(184, 30);
			this.btnSave.Size = new System.Drawing.Size(16, 26);
			this.btnSave.Visible = false;
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			gridEXLayout11.LayoutString = resources.GetString("gridEXLayout11.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout11;
			this.txtBS.Location = new System.Drawing.Point(192, 61);
			this.txtBS.Size = new System.Drawing.Size(8, 20);
			this.txtBS.Visible = false;
			// 
			// lblCacc
			// 
			this.lblCacc.Location = new System.Drawing.Point(4, 4);
			// 
			// txtCacc
			// 
			this.txtCacc.Location = new System.Drawing.Point(68, 4);
			this.txtCacc.Size = new System.Drawing.Size(96, 20);
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(4, 61);
			this.lblProduct.Size = new System.Drawing.Size(60, 25);
			// 
			// txtProduct
			// 
			this.txtProduct.Location = new System.Drawing.Point(68, 92);
			this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
			this.txtProduct.LookupValueChanging += new lib.ui.events.LookupValueChangingEventHandler(this.txtProduct_LookupValueChanging);
			// 
			// lblBS
			// 
			this.lblBS.Location = new System.Drawing.Point(180, 61);
			this.lblBS.Size = new System.Drawing.Size(8, 25);
			this.lblBS.Visible = false;
			// 
			// txtPrice
			// 
			this.txtPrice.allowZero = true;
			this.txtPrice.Location = new System.Drawing.Point(52, 143);
			this.txtPrice.Size = new System.Drawing.Size(80, 20);
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(52, 169);
			this.txtQty.Size = new System.Drawing.Size(80, 20);
			// 
			// lblCaccName
			// 
			this.lblCaccName.Location = new System.Drawing.Point(4, 30);
			this.lblCaccName.Size = new System.Drawing.Size(180, 30);
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(4, 115);
			this.lblProductName.Size = new System.Drawing.Size(180, 26);
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			gridEXLayout12.LayoutString = resources.GetString("gridEXLayout12.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout12;
			this.txtOrderType.Location = new System.Drawing.Point(7, 197);
			this.txtOrderType.Size = new System.Drawing.Size(125, 20);
			// 
			// btnAdvSetting
			// 
			this.btnAdvSetting.Location = new System.Drawing.Point(183, 31);
			this.btnAdvSetting.Size = new System.Drawing.Size(17, 26);
			this.btnAdvSetting.Visible = false;
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(176, 4);
			this.lblType.Size = new System.Drawing.Size(16, 25);
			this.lblType.Visible = false;
			// 
			// btnShortcut
			// 
			this.btnShortcut.Location = new System.Drawing.Point(402, 235);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(402, 264);
			// 
			// picNotice
			// 
			this.picNotice.Location = new System.Drawing.Point(184, 9);
			// 
			// lblAdvSetting
			// 
			this.lblAdvSetting.Location = new System.Drawing.Point(184, 31);
			this.lblAdvSetting.Size = new System.Drawing.Size(16, 25);
			this.lblAdvSetting.Visible = false;
			// 
			// lblAmt
			// 
			this.lblAmt.Location = new System.Drawing.Point(7, 222);
			this.lblAmt.Size = new System.Drawing.Size(125, 25);
			// 
			// btnPriceMinus1
			// 
			this.btnPriceMinus1.Location = new System.Drawing.Point(152, 143);
			this.btnPriceMinus1.Visible = true;
			// 
			// btnPriceAdd1
			// 
			this.btnPriceAdd1.Location = new System.Drawing.Point(176, 143);
			this.btnPriceAdd1.Visible = true;
			// 
			// btnQtyMinus1
			// 
			this.btnQtyMinus1.Location = new System.Drawing.Point(152, 169);
			this.btnQtyMinus1.Visible = true;
			// 
			// btnQtyAdd1
			// 
			this.btnQtyAdd1.Location = new System.Drawing.Point(176, 169);
			this.btnQtyAdd1.Visible = true;
			// 
			// lblRef1
			// 
			this.lblRef1.Location = new System.Drawing.Point(218, 262);
			this.lblRef1.Size = new System.Drawing.Size(61, 25);
			this.lblRef1.Visible = true;
			// 
			// cbLockRef1
			// 
			this.cbLockRef1.Location = new System.Drawing.Point(383, 264);
			this.cbLockRef1.Visible = true;
			// 
			// txtRef1
			// 
			this.txtRef1.Location = new System.Drawing.Point(282, 264);
			this.txtRef1.Size = new System.Drawing.Size(95, 20);
			this.txtRef1.Visible = true;
			// 
			// lblRef
			// 
			this.lblRef.Location = new System.Drawing.Point(218, 236);
			this.lblRef.Size = new System.Drawing.Size(61, 25);
			this.lblRef.Visible = true;
			// 
			// txtRef
			// 
			this.txtRef.Location = new System.Drawing.Point(282, 238);
			this.txtRef.Size = new System.Drawing.Size(95, 20);
			this.txtRef.Visible = true;
			// 
			// cbLockRef
			// 
			this.cbLockRef.Location = new System.Drawing.Point(383, 238);
			this.cbLockRef.Visible = true;
			// 
			// btnMaxQty
			// 
			this.btnMaxQty.Location = new System.Drawing.Point(152, 197);
			this.btnMaxQty.Size = new System.Drawing.Size(47, 25);
			// 
			// cbLockBS
			// 
			this.cbLockBS.Location = new System.Drawing.Point(184, 28);
			// 
			// cbLockQty
			// 
			this.cbLockQty.Location = new System.Drawing.Point(136, 170);
			this.cbLockQty.Visible = true;
			// 
			// cbLockPrice
			// 
			this.cbLockPrice.Location = new System.Drawing.Point(136, 144);
			this.cbLockPrice.Visible = true;
			// 
			// cbLockProduct
			// 
			this.cbLockProduct.Location = new System.Drawing.Point(166, 65);
			this.cbLockProduct.Visible = true;
			// 
			// cbLockCacc
			// 
			this.cbLockCacc.Location = new System.Drawing.Point(166, 3);
			this.cbLockCacc.Visible = true;
			// 
			// cbLockType
			// 
			this.cbLockType.Location = new System.Drawing.Point(136, 203);
			// 
			// btnMaxByAmt
			// 
			this.btnMaxByAmt.Location = new System.Drawing.Point(182, 31);
			this.btnMaxByAmt.Size = new System.Drawing.Size(17, 25);
			// 
			// btnBuy
			// 
			this.btnBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.btnBuy.ForeColor = System.Drawing.Color.White;
			this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
			this.btnBuy.Location = new System.Drawing.Point(7, 247);
			this.btnBuy.Name = "btnBuy";
			this.btnBuy.Size = new System.Drawing.Size(91, 39);
			this.btnBuy.TabIndex = 28;
			this.btnBuy.TabStop = false;
			this.btnBuy.Text = "=Lookup.B/S.B";
			this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
			// 
			// btnSell
			// 
			this.btnSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.btnSell.ForeColor = System.Drawing.Color.White;
			this.btnSell.imageSize = new System.Drawing.Size(24, 24);
			this.btnSell.Location = new System.Drawing.Point(124, 247);
			this.btnSell.Name = "btnSell";
			this.btnSell.Size = new System.Drawing.Size(91, 39);
			this.btnSell.TabIndex = 30;
			this.btnSell.TabStop = false;
			this.btnSell.Text = "=Lookup.B/S.S";
			this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
			// 
			// viewOrderInputCondition
			// 
			this.viewOrderInputCondition.Location = new System.Drawing.Point(200, 2);
			this.viewOrderInputCondition.Name = "viewOrderInputCondition";
			this.viewOrderInputCondition.Size = new System.Drawing.Size(226, 230);
			this.viewOrderInputCondition.TabIndex = 123;
			this.viewOrderInputCondition.TabStop = false;
			this.viewOrderInputCondition.Tag = "";
			this.viewOrderInputCondition.ConditionChanged += new System.EventHandler(this.viewOrderInputCondition_ConditionChanged);
			// 
			// txtNotice
			// 
			this.txtNotice.AcceptsReturn = true;
			this.txtNotice.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left;
			this.txtNotice.bindingDataMember = "";
			this.txtNotice.Location = new System.Drawing.Point(7, 292);
			this.txtNotice.Multiline = true;
			this.txtNotice.Name = "txtNotice";
			this.txtNotice.ReadOnly = true;
			this.txtNotice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotice.Size = new System.Drawing.Size(419, 150);
			this.txtNotice.TabIndex = 126;
			this.txtNotice.Text = resources.GetString("txtNotice.Text");
			this.txtNotice.Value = resources.GetString("txtNotice.Value");
			// 
			// ViewOrderInputGlobal5
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.txtNotice);
			this.Controls.Add(this.viewOrderInputCondition);
			this.Controls.Add(this.btnBuy);
			this.Controls.Add(this.btnSell);
			this.Name = "ViewOrderInputGlobal5";
			this.Size = new System.Drawing.Size(441, 457);
			this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputGlobal1_FormKeyDown);
			this.Controls.SetChildIndex(this.cbLockExchange, 0);
			this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
			this.Controls.SetChildIndex(this.cbLockType, 0);
			this.Controls.SetChildIndex(this.lblRef1, 0);
			this.Controls.SetChildIndex(this.lblRef, 0);
			this.Controls.SetChildIndex(this.txtRef1, 0);
			this.Controls.SetChildIndex(this.txtRef, 0);
			this.Controls.SetChildIndex(this.cbLockRef1, 0);
			this.Controls.SetChildIndex(this.cbLockRef, 0);
			this.Controls.SetChildIndex(this.lblProductName, 0);
			this.Controls.SetChildIndex(this.cbLockCacc, 0);
			this.Controls.SetChildIndex(this.cbLockProduct, 0);
			this.Controls.SetChildIndex(this.cbLockPrice, 0);
			this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
			this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
			this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
			this.Controls.SetChildIndex(this.cbLockQty, 0);
			this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
			this.Controls.SetChildIndex(this.cbLockBS, 0);
			this.Controls.SetChildIndex(this.txtProduct, 0);
			this.Controls.SetChildIndex(this.lblAmt, 0);
			this.Controls.SetChildIndex(this.txtOrderType, 0);
			this.Controls.SetChildIndex(this.btnAdvSetting, 0);
			this.Controls.SetChildIndex(this.txtQty, 0);
			this.Controls.SetChildIndex(this.lblPrice, 0);
			this.Controls.SetChildIndex(this.lblAdvSetting, 0);
			this.Controls.SetChildIndex(this.lblCaccName, 0);
			this.Controls.SetChildIndex(this.txtBS, 0);
			this.Controls.SetChildIndex(this.btnClear, 0);
			this.Controls.SetChildIndex(this.btnShortcut, 0);
			this.Controls.SetChildIndex(this.lblBS, 0);
			this.Controls.SetChildIndex(this.btnSell, 0);
			this.Controls.SetChildIndex(this.lblQty, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.txtCacc, 0);
			this.Controls.SetChildIndex(this.lblCacc, 0);
			this.Controls.SetChildIndex(this.btnMaxQty, 0);
			this.Controls.SetChildIndex(this.btnBuy, 0);
			this.Controls.SetChildIndex(this.lblProduct, 0);
			this.Controls.SetChildIndex(this.viewOrderInputCondition, 0);
			this.Controls.SetChildIndex(this.txtPrice, 0);
			this.Controls.SetChildIndex(this.lblType, 0);
			this.Controls.SetChildIndex(this.picNotice, 0);
			this.Controls.SetChildIndex(this.txtExchange, 0);
			this.Controls.SetChildIndex(this.txtNotice, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		//##################################################################
		//# initializeUI
		//##################################################################
		/// <summary>
		/// initialization
		/// </summary>
		public override void initializeUI()
		{
			// Base setup runs first, so the button colours and captions set below replace whatever
			// it applied.
			base.initializeUI();

			btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
			btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
			// The caption becomes the localized label plus the key name, for example label Buy
			// with key F5 gives "Buy(F5)". With Keys.None the designer caption stays.
			if (shortcutKeys.Buy != System.Windows.Forms.Keys.None) btnBuy.Text = ClientInfo.msg("Lookup.B/S.B") + "(" + shortcutKeys.Buy + ")";
			if (shortcutKeys.Sell != System.Windows.Forms.Keys.None) btnSell.Text = ClientInfo.msg("Lookup.B/S.S") + "(" + shortcutKeys.Sell + ")";

			//##### Setup viewOrderInputCondition
			if (MTSClientInfo.CurrentFeature.OrderConditionSeperate)
			{
				string exchange;
				// A non-empty defaultExchange takes precedence over the exchange box text.
				if (lib.util.Library.isEmpty(defaultExchange))
				{
					exchange = txtExchange.Text;
				}
				else
				{
					exchange = defaultExchange;
				}
				debugOut("Passed to order condition :>" + exchange + "<:");
				viewOrderInputCondition.setupOrderCondition(exchange);
			}

			// Each language has its own check; any language other than these three keeps the
			// designer note from resources.
			if (ClientInfo.CurrentLanguage == "eng")
			{
				txtNotice.Text = MTSClientInfo.CurrentFeature.OrderInputGlobal5ImportantNoteEng;
			}
			if (ClientInfo.CurrentLanguage == "big5")
			{
				txtNotice.Text = MTSClientInfo.CurrentFeature.OrderInputGlobal5ImportantNoteBig5;
			}
			if (ClientInfo.CurrentLanguage == "gb")
			{
				txtNotice.Text = MTSClientInfo.CurrentFeature.OrderInputGlobal5ImportantNoteGb;
			}

		}

		//##################################################################
		//# Actions
		//##################################################################
		private void btnBuy_Click(object sender, EventArgs e)
		{
			// The side goes into the row being edited and is committed before sendOrder, which
			// commits again after the condition view saves.
			DataRow dr = currentEditingRow(dsOrder.orders);
			dr["bs_flag"] = BSFlag.Buy;
			endCurrentEdit(dsOrder.orders);
			sendOrder();
		}
		private void btnSell_Click(object sender, EventArgs e)
		{
			DataRow dr = currentEditingRow(dsOrder.orders);
			dr["bs_flag"] = BSFlag.Sell;
			endCurrentEdit(dsOrder.orders);
			sendOrder();
		}
		public override void resetScreen()
		{
			base.resetScreen();
			viewOrderInputCondition.resetValue();
			ClientLib.setFocus(this, txtCacc);
		}
		/// <summary>
		/// Keys already handled elsewhere are ignored. Buy is tested first and returns, so if both
		/// shortcuts were the same key, only Buy fires.
		/// </summary>
		private void ViewOrderInputGlobal1_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!e.Handled)
			{
				if (e.KeyData == shortcutKeys.Buy)
				{
					e.Handled = true;
					btnBuy.PerformClick();
					return;
				}
				if (e.KeyData == shortcutKeys.Sell)
				{
					e.Handled = true;
					btnSell.PerformClick();
				}
			}
		}
		/// <summary>
		/// Rebuilds the condition choices for the new exchange, but only when the feature keeps
		/// conditions separate.
		/// </summary>
		private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
			//##### Update viewOrderInputCondition
			if (MTSClientInfo.CurrentFeature.OrderConditionSeperate)
			{
				System.String exe = txtExchange.Text;
				viewOrderInputCondition.setupOrderCondition(exe);
			}
		}
		private void debugOut(object a_msg, params object[] a_param)
		{
			lib.util.Library.debugOut(this, a_msg, a_param);
		}

		//##################################################################
		//# setValue
		//##################################################################
		public override void setValue(
			string a_bs
			, string a_exchange
			, string a_product_code
			, string a_client_acc_code
			, string a_order_type
			, decimal a_price
			, decimal a_qty
			, string a_condition
			, DataRow a_cacc_order_row
			, string a_validity
			, DateTime a_expiry_date)
		{
			base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
			// The ps_code lookup needs both exchange and product. Condition values are loaded from
			// the row only when a condition string was passed.
			if (!lib.util.Library.isEmpty(a_exchange) && !lib.util.Library.isEmpty(a_product_code))
			{
				refreshPSCode();
			}
			if (!lib.util.Library.isEmpty(a_condition))
			{
				viewOrderInputCondition.setValues(currentEditingRow(dsOrder.orders));
			}
		}
		private void refreshPSCode()
		{
			// If no product row is found, the condition view keeps its previous ps code.
			DataRow dr = txtProduct.findProductInfo();
			if (dr != null)
			{
				debugOut("set ps code = " + dr["ps_code"].ToString());
				viewOrderInputCondition.setPSCode(
					dr["ps_code"].ToString()
					);
			}
		}
		private void txtProduct_Validated(object sender, System.EventArgs e)
		{
			refreshPSCode();
			setupExchangeInfo(txtProduct.exchangeCode);
		}
		//##################################################################
		//# sendOrderBefore
		//##################################################################
		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			// Runs before the base pre-send step; the AppException, carrying the exchange code as
			// its message parameter, stops the send.
			if (!obmeno.info.MTSClientInfo.CurrentFeature.AllowLocalMarketOnGlobalOrderInput)
			{
				if (isLocalMarket(a_info.exchange_code))
				{
					throw new AppException("Error.NotAllowLocalMarket", new string[] { a_info.exchange_code });
				}
			}
			base.sendOrderBefore (a_info);
		}
		/// <summary>
		/// Virtual, so a subclass can change which exchange codes count as local.
		/// </summary>
		protected virtual bool isLocalMarket(string a_exchange_code)
		{
			return a_exchange_code == "VELTEVEL" || a_exchange_code == "HKF";
		}
		private void viewOrderInputCondition_ConditionChanged(object sender, System.EventArgs e)
		{
	
		}
		/// <summary>
		/// Committing first makes the row hold the current field values. The condition view then
		/// writes into that row, and the second commit stores its values before the base send.
		/// </summary>
		protected override void sendOrder()
		{
			endCurrentEdit(dsOrder.orders);
			DataRow dr = currentEditingRow(dsOrder.orders);
			viewOrderInputCondition.saveValues(dr);

			endCurrentEdit(dsOrder.orders);
			base.sendOrder();

		}

		/// <summary>
		/// Because setBSColor below is emptied, this is the only route to the base side-colouring.
		/// </summary>
		protected void forceSetBSColor(string a_bs)
		{
			base.setBSColor(a_bs);
		}
		/// <summary>
		/// Left empty so that changing the side does not recolour the panel.
		/// </summary>
		protected override void setBSColor(string a_bs)
		{
		}
		/// <summary>
		/// Runs while the product lookup is changing. A product whose exchange isExchangeSupported
		/// rejects raises AppException. Otherwise its exchange code is copied to the product box
		/// and the order row, with commits on both sides so the change is not lost to a pending
		/// edit.
		/// </summary>
		private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
		{
			endCurrentEdit(dsOrder.orders);
			DataRow drOrder = currentEditingRow(dsOrder.orders);

			string exchangeCode = e.selectedRow["exchange_code"].ToString();
			if (!isExchangeSupported(exchangeCode))
			{
				throw new AppException("Error.InvalidValue", new string[] {"=Exchange"});
			}
			txtProduct.exchangeCode = exchangeCode;
			drOrder["exchange_code"] = txtProduct.exchangeCode;

			endCurrentEdit(dsOrder.orders);
		}
	}
}
