/*
 * Collects side, exchange, product and quantity, checks them, and passes the order to the addOrder
 * method of a margin calculator set through the ViewMarginCalculator property. When a valid
 * product is entered, its row supplies the quantity box's lot size and the exchange. When the
 * exchange changes, its code is copied into the product box. init runs that same copy once for the
 * starting exchange value, and reset clears all four inputs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using lib.ui.events;
using lib.util;
using lib.exception;
using mts.client;
using obmeno.common;
using obmeno.control;

namespace obmeno.ui.margin
{
	public class ViewMarginOrderInput : UIFunctionFormView
	{
		private IViewMarginCalculator viewMarginCalculator1;
		private System.ComponentModel.IContainer components;
		protected TextBoxQty txtQty;
		protected TextBoxProduct txtProduct;
		protected UIButton btnAdd;
		protected UICombo txtBS;
		protected UILabel lblQty;
		protected UILabel lblProduct;
		protected UILabel lblBS;
		protected TextBoxExchange txtExchange;
		private UIGroupBox uiGroupBox1;
		
		public ViewMarginOrderInput()
		{
			InitializeComponent();
		}
		
		public void init()
		{
			// The handler ignores its arguments and reads only txtExchange.Value, so null
			// arguments are fine here.
			txtExchange_LookupValueChanged(null, null);
		}
		
		public IViewMarginCalculator ViewMarginCalculator
		{
			set{ viewMarginCalculator1 = value; }
			get{ return viewMarginCalculator1; }
		}
		
		/// <summary>
		/// Returns early if no calculator is set. Checks run in field order: side, exchange,
		/// product, quantity. The first failure throws an AppException whose message key and field
		/// label name that field. A quantity that gets past the empty check but is 0 or below
		/// raises Error.Value&lt;=0. The finally block re-enables the button even when a check
		/// throws.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				if(viewMarginCalculator1 == null)
				{
					return;
				}
				
				string s_bs = Library.toString(txtBS.Value);
				string s_exchange_code = Library.toString(txtExchange.Value);
				string s_product_code = Library.toString(txtProduct.Value);
				int i_qty = Library.toInt(txtQty.Value);
			
				if(Library.isEmpty(s_bs))
				{
					throw new AppException("Error.NotFound", "=BS");
				}
				else if(Library.isEmpty(s_exchange_code))
				{
					throw new AppException("Error.NotFound", "=Exchange");
				}
				else if(Library.isEmpty(s_product_code))
				{
					throw new AppException("Error.NotFound", "=Product");
				}
				else if(Library.isEmpty(i_qty))
				{
					throw new AppException("Error.NotFound", "=Qty");
				}
				else if(i_qty <= 0)
				{
					throw new AppException("Error.Value<=0", "=Qty");
				}
				
				btnAdd.Enabled = false;
				
				// Passes the product row held by the product box, not the code string read above.
				viewMarginCalculator1.addOrder(txtProduct.productInfo, s_bs, i_qty);
			}
			finally
			{
				btnAdd.Enabled = true;
			}
		}
		
		/// <summary>
		/// An invalid product resets the lot size to 0. Exceptions raised while reading the product
		/// row go to ClientLib.errHandle instead of leaving the Validated event.
		/// </summary>
		private void txtProduct_Validated(object sender, EventArgs e)
		{
			try
			{
				if(txtProduct.isValidProduct())
				{
					DataRow dr_product = txtProduct.productInfo;
					
					txtQty.lotSize = Library.toDecimal(dr_product["lot_size"]);
					txtExchange.Value = Library.toString(dr_product["exchange_code"]);
				}
				else
				{
					txtQty.lotSize = 0;
				}
			}
			catch(Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}
		
		private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
			// A null exchange value clears the product box's exchange code to null.
			txtProduct.exchangeCode = (txtExchange.Value == null) ? null : txtExchange.Value.ToString();
		}
		
		public void reset()
		{
			txtBS.ResetText();
			txtExchange.ResetText();
			txtProduct.ResetText();
			txtQty.ResetText();
		}
		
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
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMarginOrderInput));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			this.txtQty = new TextBoxQty();
			this.txtProduct = new TextBoxProduct();
			this.btnAdd = new UIButton();
			this.txtBS = new UICombo();
			this.lblQty = new UILabel();
			this.lblProduct = new UILabel();
			this.lblBS = new UILabel();
			this.txtExchange = new TextBoxExchange();
			this.uiGroupBox1 = new UIGroupBox();
			this.SuspendLayout();
			gridEXLayout1.LayoutString = ((string)(resources.GetObject("gridEXLayout1.LayoutString")));
			gridEXLayout2.LayoutString = ((string)(resources.GetObject("gridEXLayout2.LayoutString")));

			this.txtQty.bindingDataMember = "qty";
			this.txtQty.changeSize = new System.Decimal(new int[] {
			1,
			0,
			0,
			-2147483648});
			this.txtQty.Location = new System.Drawing.Point(96, 92);
			this.txtQty.lotSize = new System.Decimal(new int[] {
			1,
			0,
		        0,
			0});
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(96, 20);
			this.txtQty.TabIndex = 3;
			this.txtQty.Text = "0";
			this.txtQty.Value = new System.Decimal(new int[] {
			0,
			0,
			0,
			0});
			this.txtQty.WordWrap = false;
			this.txtProduct.Location = new System.Drawing.Point(96, 66);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new System.Drawing.Size(96, 20);
			this.txtProduct.TabIndex = 2;
			this.txtProduct.Tag = "";
			this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);

			this.btnAdd.imageSize = new System.Drawing.Size(16, 16);
			this.btnAdd.Location = new System.Drawing.Point(96, 127);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(96, 26);
			this.btnAdd.TabIndex = 5;
			this.btnAdd.Text = "=Btn.Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);

			this.txtBS.BackColor = System.Drawing.SystemColors.Window;
			this.txtBS.bindingDataMember = "bs_flag";
			this.txtBS.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			this.txtBS.DisplayMember = "";
			this.txtBS.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBS.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.txtBS.Location = new System.Drawing.Point(96, 16);
			this.txtBS.lookupCondition = "B/S";
			this.txtBS.lookupKey = "SYS_LOOKUP";
			this.txtBS.Name = "txtBS";
			this.txtBS.Size = new System.Drawing.Size(96, 20);
			this.txtBS.TabIndex = 0;
			this.txtBS.ValueMember = "";
			
			this.lblQty.Location = new System.Drawing.Point(10, 89);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(82, 25);
			this.lblQty.TabIndex = 16;
			this.lblQty.Tag = "LABEL";
			this.lblQty.Text = "=QTY";
			this.lblProduct.Location = new System.Drawing.Point(10, 37);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(82, 25);
			this.lblProduct.TabIndex = 17;
			this.lblProduct.Tag = "LABEL";
			this.lblProduct.Text = "=Product";
			this.lblBS.Location = new System.Drawing.Point(10, 11);
			this.lblBS.Name = "lblBS";
			this.lblBS.Size = new System.Drawing.Size(82, 25);
			this.lblBS.TabIndex = 14;
			this.lblBS.Tag = "LABEL";
			this.lblBS.Text = "=B/S";
			this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
			this.txtExchange.bindingDataMember = "exchange_code";
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.txtExchange.DesignTimeLayout = gridEXLayout2;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.txtExchange.Location = new System.Drawing.Point(96, 40);
			this.txtExchange.lookupKey = "TRADING_EXCHANGE";
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Size = new System.Drawing.Size(96, 20);
			this.txtExchange.TabIndex = 1;
			this.txtExchange.ValueMember = "";
			this.txtExchange.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);

			this.uiGroupBox1.Location = new System.Drawing.Point(13, 118);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(180, 5);
			this.uiGroupBox1.TabIndex = 96;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "";
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.txtExchange);
			this.Controls.Add(this.txtBS);
			this.Controls.Add(this.txtProduct);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtQty);
			this.Controls.Add(this.lblBS);
			this.Controls.Add(this.lblQty);
			this.Controls.Add(this.lblProduct);
			this.Name = "ViewMarginOrderInput";
			this.Size = new System.Drawing.Size(204, 166);
			this.Controls.SetChildIndex(this.lblProduct, 0);
			this.Controls.SetChildIndex(this.lblQty, 0);
			this.Controls.SetChildIndex(this.lblBS, 0);
			this.Controls.SetChildIndex(this.txtQty, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.txtProduct, 0);
			this.Controls.SetChildIndex(this.txtBS, 0);
			this.Controls.SetChildIndex(this.txtExchange, 0);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
