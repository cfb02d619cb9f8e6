using System;
using System.Data;
using System.Windows.Forms;

using lib.util;
using lib.ui.control;
using lib.ui.form;

using obmeno.info;
using obmeno.control;
using obmeno.order;

namespace obmeno.ui
{
	/// <summary>
	/// The base of the special order screens (trades reported to the exchange, odd and special lots,
	/// executed orders): side, account, product, price and quantity, sent by btnSave to the trading
	/// engine. A subclass marks the order in saveBefore (its order class and exchange order info) and
	/// lays the fields out in its own designer code.
	/// </summary>
	public class ViewSpecialOrderInput : lib.ui.form.UIFunctionFormView
	{
		#region Components
		protected UICombo txtBS;
		protected UILabel lblBS;
		protected UICombo txtExchange;
		protected TextBoxClient txtCacc;
		protected UILabel lblClient;
		protected UILabel lblClientName;
		protected TextBoxProduct txtProduct;
		protected UILabel lblProduct;
		protected UILabel lblProductName;
		protected TextBoxPrice txtPrice;
		protected UILabel lblPrice;
		protected TextBoxQty txtQty;
		protected UILabel lblQty;
		protected UIButton btnSave;
		#endregion

		#region Fields
		/// <summary>Whether the screen takes a batch of orders (FLAG.NO: one at a time).</summary>
		protected string _batchFlag = FLAG.NO;
		/// <summary>The screen's status and the controls each status enables.</summary>
		protected StatusManager _statusManager = new StatusManager();
		#endregion

		#region Constructors
		public ViewSpecialOrderInput()
		{
			InitializeComponent();
			// A new order is keyed in the add status.
			foreach (Control l_control in new Control[] {this.txtBS, this.txtExchange, this.txtCacc, this.txtProduct, this.txtPrice, this.txtQty, this.btnSave})
			{
				_statusManager.add(FLAG.ADD, l_control);
			}
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.txtBS = new UICombo();
			this.lblBS = new UILabel();
			this.txtExchange = new UICombo();
			this.txtCacc = new TextBoxClient();
			this.lblClient = new UILabel();
			this.lblClientName = new UILabel();
			this.txtProduct = new TextBoxProduct();
			this.lblProduct = new UILabel();
			this.lblProductName = new UILabel();
			this.txtPrice = new TextBoxPrice();
			this.lblPrice = new UILabel();
			this.txtQty = new TextBoxQty();
			this.lblQty = new UILabel();
			this.btnSave = new UIButton();
			this.SuspendLayout();
			// 
			// txtBS
			// 
			this.txtBS.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.txtBS.lookupCondition = "B/S";
			this.txtBS.lookupKey = "SYS_LOOKUP";
			this.txtBS.Location = new System.Drawing.Point(88, 8);
			this.txtBS.Name = "txtBS";
			this.txtBS.Size = new System.Drawing.Size(96, 20);
			this.txtBS.TabIndex = 0;
			this.lblBS.Location = new System.Drawing.Point(8, 8);
			this.lblBS.Name = "lblBS";
			this.lblBS.Size = new System.Drawing.Size(76, 23);
			this.lblBS.Text = "=Label.BS";
			// 
			// txtExchange
			// 
			this.txtExchange.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.txtExchange.lookupKey = "EXCHANGE";
			this.txtExchange.Location = new System.Drawing.Point(192, 8);
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Size = new System.Drawing.Size(96, 20);
			this.txtExchange.TabIndex = 1;
			this.txtExchange.ValueChanged += new EventHandler(this.txtExchange_ValueChanged);
			// 
			// txtCacc
			// 
			this.txtCacc.labelName = this.lblClientName;
			this.txtCacc.Location = new System.Drawing.Point(88, 32);
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.Size = new System.Drawing.Size(96, 20);
			this.txtCacc.TabIndex = 2;
			this.lblClient.Location = new System.Drawing.Point(8, 32);
			this.lblClient.Name = "lblClient";
			this.lblClient.Size = new System.Drawing.Size(76, 23);
			this.lblClient.Text = "=Label.ClientAcc";
			this.lblClientName.Location = new System.Drawing.Point(192, 32);
			this.lblClientName.Name = "lblClientName";
			this.lblClientName.Size = new System.Drawing.Size(240, 23);
			this.lblClientName.Tag = "LABEL";
			this.lblClientName.Text = "";
			// 
			// txtProduct
			// 
			this.txtProduct.labelName = this.lblProductName;
			this.txtProduct.Location = new System.Drawing.Point(88, 56);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new System.Drawing.Size(96, 20);
			this.txtProduct.TabIndex = 3;
			this.lblProduct.Location = new System.Drawing.Point(8, 56);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(76, 23);
			this.lblProduct.Text = "=Label.Product";
			this.lblProductName.Location = new System.Drawing.Point(192, 56);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new System.Drawing.Size(240, 23);
			this.lblProductName.Tag = "LABEL";
			this.lblProductName.Text = "";
			// 
			// txtPrice, txtQty
			// 
			this.txtPrice.Location = new System.Drawing.Point(88, 80);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(96, 20);
			this.txtPrice.TabIndex = 4;
			this.lblPrice.Location = new System.Drawing.Point(8, 80);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(76, 23);
			this.lblPrice.Text = "=Label.Price";
			this.txtQty.Location = new System.Drawing.Point(256, 80);
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(96, 20);
			this.txtQty.TabIndex = 5;
			this.lblQty.Location = new System.Drawing.Point(192, 80);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(60, 23);
			this.lblQty.Text = "=Label.Qty";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(360, 80);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(72, 24);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "=Btn.Send";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// ViewSpecialOrderInput
			// 
			this.Controls.AddRange(new Control[] {
				this.txtBS, this.lblBS, this.txtExchange, this.txtCacc, this.lblClient, this.lblClientName,
				this.txtProduct, this.lblProduct, this.lblProductName, this.txtPrice, this.lblPrice,
				this.txtQty, this.lblQty, this.btnSave});
			this.Name = "ViewSpecialOrderInput";
			this.Size = new System.Drawing.Size(440, 112);
			this.ResumeLayout(false);
		}
		#endregion

		#region UI
		public override void initializeUI()
		{
			base.initializeUI();
			this.resetScreen();
		}

		/// <summary>
		/// Clears the order for the next one; the side goes back to buy and the exchange to the
		/// product box's own.
		/// </summary>
		protected virtual void resetScreen()
		{
			if (!Library.isEmpty(this.txtProduct.exchangeCode))
			{
				this.txtExchange.Value = this.txtProduct.exchangeCode;
			}
			this.clearOrder();
		}

		/// <summary>Side back to buy; no client, product, price or quantity.</summary>
		private void clearOrder()
		{
			this.txtBS.Value = BSFlag.Buy;
			this.txtCacc.clearText();
			this.txtProduct.clearText();
			this.txtPrice.setValue(null);
			this.txtQty.setValue(null);
		}

		/// <summary>Lists the side and exchange lookups again and clears the order for the next one (the exchange stays).</summary>
		protected virtual void retrieveControlData()
		{
			this.txtBS.initializeUI();
			this.txtExchange.initializeUI();
			this.clearOrder();
		}

		/// <summary>The exchange follows the product found.</summary>
		protected virtual void txtProduct_Validated(object sender, EventArgs e)
		{
			DataRow l_product = this.txtProduct.findProductInfo();
			if (l_product != null)
			{
				this.txtExchange.Value = l_product["exchange_code"].ToString();
			}
		}

		/// <summary>The side is shown in its colour.</summary>
		protected virtual void txtBS_ValueChanged(object sender, EventArgs e)
		{
			if (this.txtBS.Value != null)
			{
				this.txtBS.BackColor = MTSInfo.getBSFlagColor(this.txtBS.Value.ToString());
			}
		}

		/// <summary>The product box looks its codes up on the exchange chosen.</summary>
		protected virtual void txtExchange_ValueChanged(object sender, EventArgs e)
		{
			if (this.txtExchange.Value != null)
			{
				this.txtProduct.exchangeCode = this.txtExchange.Value.ToString();
			}
		}
		#endregion

		#region Save
		/// <summary>
		/// The order on the screen; the account and product must have been found. Its type is the
		/// user's default for the exchange.
		/// </summary>
		protected virtual OrderInputInfo getScreenInfo()
		{
			DataRow l_cacc = this.txtCacc.findClientInfo();
			if (l_cacc == null)
			{
				throw new lib.exception.AppException("Error.NotFound", "=Label.ClientAcc");
			}
			DataRow l_product = this.txtProduct.findProductInfo();
			if (l_product == null)
			{
				throw new lib.exception.AppException("Error.NotFound", "=Label.Product");
			}
			if (this.txtBS.Value == null)
			{
				throw new lib.exception.AppException("Error.NotFound", "=BS");
			}
			if (this.txtQty.getValue() == 0)
			{
				throw new lib.exception.AppException("Error.InvalidValue", "=Qty");
			}
			OrderInputInfo l_info = new OrderInputInfo();
			l_info.bs_flag = this.txtBS.Value.ToString();
			l_info.client_acc_code = l_cacc["client_acc_code"].ToString();
			l_info.exchange_code = l_product["exchange_code"].ToString();
			l_info.product_code = l_product["product_code"].ToString();
			l_info.order_type = MTSClientInfo.getUserExchangeDefaultOrderType(l_info.exchange_code);
			l_info.price = this.txtPrice.getValue();
			l_info.qty = this.txtQty.getValue();
			l_info.input_channel = MTSClientInfo.getStationOrderInputChannel();
			return l_info;
		}

		/// <summary>Marks the order before it is sent (order class, exchange order info).</summary>
		protected virtual void saveBefore(OrderInputInfo a_info)
		{
		}

		/// <summary>After a sent order the screen is cleared for the next.</summary>
		protected virtual void saveAfter()
		{
			this.resetScreen();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				this.btnSave.Enabled = false;
				OrderInputInfo l_info = this.getScreenInfo();
				l_info.ev_validate = new OrderValidateEvent();
				this.saveBefore(l_info);
				if (l_info.ev_validate.cancel)
				{
					return;
				}
				l_info.ev_validate = null;
				if (ViewOrderInput.placeOrder(this, l_info) != null)
				{
					this.saveAfter();
				}
			}
			finally
			{
				this.btnSave.Enabled = true;
			}
		}
		#endregion
	}
}
