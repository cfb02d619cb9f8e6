/*
 * Shows a condition with Buy/Sell radio buttons, two numeric inputs and a label holding a derived
 * price. With Sell checked, the price is the txtTolarUpDown value plus the txtStopUpDown value;
 * otherwise it is the first minus the second. setCondition feeds the same order row to setFields
 * and then to setProductInfo. setFields sets the group box border from the Active value, clears
 * the radio buttons and fills both inputs, then getStopPrice checks the row's side and computes
 * the label. After that, recalcPrice refreshes the label on each input change or newly checked
 * button, but only while base_row is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using obmeno.ui;
using obmeno.ui.@delegate;
using obmeno.ui.uistate;
using obmeno.ui.pv;
using obmeno.ui.util;
using obmeno.common;
using obmeno.common.ui;
using obmeno.order.config;
using obmeno.order;
using lib.common;
using lib.client;
using lib.http;
using lib.http.util;
using lib.ui.control;
using lib.util;
using lib.util.convert;
using lib.util.Encryption;

using lib.ui;
using lib.config;
using PROTOCAL = lib.config.ClientServerConfig.PROTOCAL;
using SERVER_TYPE = lib.config.ClientServerConfig.SERVER_TYPE;

namespace obmeno.ui.sp.client.WELLETO {
	public class ViewSPOrderInputConditionOCOYXSHF : lib.ui.control.UIView {
		public ViewSPOrderInputConditionOCOYXSHF() {
			InitializeComponent();
		}
		/// <summary>
		/// 自幅、右のマージン左のマージンを指定する
		/// </summary>
		/// <param name="a_control_width"></param>
		/// <param name="a_control_left"></param>
		/// <param name="a_left_blank"></param>
		public void InitializeLocationAndSize(
			int a_control_width,
			int a_control_left,
			int a_left_blank
			)
		{
			// Left is the sum of the two offsets and Width is used as given. The inputs move to x
			// = 129, and the result label moves to x = 1, y = 196.
			this.SuspendLayout();
			{
				//========================
				//パーツ全体
				//========================
				this.Left = a_control_left + a_left_blank;
				this.Width = a_control_width;
				//========================
				//背景枠
				//========================
				// 元々別のレイアウトで書いてある
				this.lblTriggerPrice.Visible = false;
				this.lblStopPrice.Location = new Point( 19, 138 );
				this.lblPrice.Location = new Point( 29, 168 );
				this.txtStopUpDown.Location = new Point( 129, 134 );
				this.txtTolarUpDown.Location = new Point( 129, 164 );
				this.uiLabel2.Location = new Point( 1, 196 );
			}
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Nullable<Rectangle> groupBoxPaintRectangle;
		private System.ComponentModel.IContainer components;
		private lib.ui.control.UILabel lblPrice;
		private lib.ui.control.UILabel lblStopPrice;
		private lib.ui.control.UILabel lblTriggerPrice;
		private UILabel uiLabel2;
		private UIGroupBox groupBS;
		private UIRadioButton rbBuy;
		private UIRadioButton rbSell;
		private UINumericUpDown txtTolarUpDown;
		private UINumericUpDown txtStopUpDown;




		/// <summary>
		/// Acts only on the button that becomes checked, so switching sides recalculates once, not
		/// a second time for the button being unchecked.
		/// </summary>
		private void rbSell_CheckedChanged(object sender, EventArgs e)
		{
			if ( rbSell.Checked )
			{
				this.recalcPrice();
			}
		}

		private void rbBuy_CheckedChanged(object sender, EventArgs e)
		{
			if ( rbBuy.Checked )
			{
				this.recalcPrice();
			}
		}

		private void txtStop_TextChanged(object sender, EventArgs e)
		{
			recalcPrice();
		}

		private void txtTolar_TextChanged(object sender, EventArgs e)
		{
			recalcPrice();
		}

		/// <summary>
		/// Checks the radio button that matches a_check_bs, which can itself fire recalcPrice
		/// through CheckedChanged. A null or unrecognised side leaves both buttons unchanged, and
		/// the subtraction branch is then used, as for buy. With 100 and 3 in the two inputs, sell
		/// gives 103, and buy or no side gives 97.
		/// </summary>
		private String getStopPrice(string a_check_bs)
		{
			if (a_check_bs != null )
			{
				if ( a_check_bs.Equals( OrderFields.BS_BUY ) )
				{
					this.rbBuy.Checked = true;
				} else if ( a_check_bs.Equals( OrderFields.BS_SELL ) )
				{
					this.rbSell.Checked = true;
				}
			}

			Decimal decPrice = 0;
			if ( this.rbSell.Checked )
			{
				// Both inputs must hold numeric text; empty text makes Decimal.Parse throw
				// FormatException, which this method does not catch.
				decPrice = Decimal.Parse( this.txtTolarUpDown.Text ) + Decimal.Parse( this.txtStopUpDown.Text );
			}
			else
			{
				decPrice = Decimal.Parse( this.txtTolarUpDown.Text ) - Decimal.Parse( this.txtStopUpDown.Text );
			}
			return decPrice.ToString();
		}

		private void recalcPrice() {
			if ( this.base_row == null ) return;

			Decimal decPrice = 0;
			if ( this.rbSell.Checked )
			{
				decPrice = Decimal.Parse( this.txtTolarUpDown.Text ) + Decimal.Parse( this.txtStopUpDown.Text );
			}
			else
			{
				decPrice = Decimal.Parse( this.txtTolarUpDown.Text ) - Decimal.Parse( this.txtStopUpDown.Text );
			}
			ConditionUtil.doubleToFormattedString( this.base_row.pro_dec , decPrice , this.uiLabel2);
		}

		private void uiGroupBox1_Paint(object sender, PaintEventArgs e)
		{
			if ( this.groupBoxPaintRectangle != null )
			{
				// 右側と下の線は　その他のパーツのGroupBoxと合わせている
				e.Graphics.DrawLine( UIGroupBox.penLTBorder, new Point( this.groupBoxPaintRectangle.Value.X, this.groupBoxPaintRectangle.Value.Y ), new Point( this.groupBoxPaintRectangle.Value.X , this.groupBoxPaintRectangle.Value.Bottom ) );
				e.Graphics.DrawLine( UIGroupBox.penLTBorder, new Point( this.groupBoxPaintRectangle.Value.X, this.groupBoxPaintRectangle.Value.Y ), new Point( this.groupBoxPaintRectangle.Value.Right , this.groupBoxPaintRectangle.Value.Y ) );
				e.Graphics.DrawLine( UIGroupBox.penRBBorder, new Point( this.groupBoxPaintRectangle.Value.Right, this.groupBoxPaintRectangle.Value.Y ), new Point( this.groupBoxPaintRectangle.Value.Right , this.groupBoxPaintRectangle.Value.Bottom ) );
				e.Graphics.DrawLine( UIGroupBox.penRBBorder, new Point( this.groupBoxPaintRectangle.Value.X, this.groupBoxPaintRectangle.Value.Bottom ), new Point( this.groupBoxPaintRectangle.Value.Right , this.groupBoxPaintRectangle.Value.Bottom ) );
			}
		}

		public void setCondition(obmeno.order.DSOrders.ordersRow a_row) {
			OrderCondition l_cond = new OrderCondition( new System.Data.DataRow[] { a_row } );
			setFields( a_row, l_cond );
			setProductInfo( a_row );
		}

		public void setFields( System.Data.DataRow a_row , OrderCondition a_cond )
		{
			string l_active = a_cond.getValue( OrderFields.CONDORDERCombo, OrderFields.CONDORDERActive );
			bool l_isActive = string.IsNullOrEmpty(l_active) || Convert.ToBoolean(l_active);
			// The rectangle is reset to no value first, so a border stored for an earlier active
			// condition is not kept when this one is inactive. An Active value other than empty,
			// "True" or "False" text makes Convert.ToBoolean throw on the line above.
			this.groupBoxPaintRectangle = new System.Nullable<Rectangle>();
			if (l_isActive)
			{
				this.groupBoxPaintRectangle = new System.Nullable<Rectangle>(new Rectangle( 0, 0, this.Width - 1, this.Height - 1 ));
			}

			this.resetBS();
			setField( a_row, a_cond, OrderFields.CONDORDEROCOCallPrice, txtTolarUpDown);
			setField( a_row, a_cond, OrderFields.CONDORDEROCOPrice, txtStopUpDown);
			
			// The as cast yields null when buy_sell is DBNull or not a string, so neither button
			// gets checked.
			String l_check_bs = a_row["buy_sell"] as String;
			string strValue = getStopPrice(l_check_bs);
			this.uiLabel2.Text = strValue;
		}

		public void resetBS()
		{
			this.rbSell.Checked = false;
			this.rbBuy.Checked = false;
		}

		internal void setProductInfo(System.Data.DataRow a_pro_row)
		{
			// Called from setCondition with the order row, so that row must carry tick_size and
			// tick_size_divider as Int32 values, or the unboxing casts throw InvalidCastException.
			ConditionUtil.doubleToString((int) a_pro_row["tick_size"], ConditionUtil.convTickSizeDivider((int) a_pro_row["tick_size_divider"]), 0.0, this.txtTolarUpDown);
			ConditionUtil.doubleToString((int) a_pro_row["tick_size"], ConditionUtil.convTickSizeDivider((int) a_pro_row["tick_size_divider"]), 0.0, this.txtStopUpDown);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Control names and resource keys differ from the field names: rbBuy uses the key
		/// uiRadioButton2, and txtTolarUpDown is named txtPoint. Search by those strings when
		/// editing resources. ValueChanged and CheckedChanged are wired to the recalculation
		/// handlers, and groupBS.Paint is wired to the border drawing.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSPOrderInputConditionOCOYXSHF));
			this.lblPrice = new lib.ui.control.UILabel();
			this.lblStopPrice = new lib.ui.control.UILabel();
			this.lblTriggerPrice = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.groupBS = new lib.ui.control.UIGroupBox();
			this.rbBuy = new lib.ui.control.UIRadioButton();
			this.rbSell = new lib.ui.control.UIRadioButton();
			this.txtTolarUpDown = new lib.ui.control.UINumericUpDown();
			this.txtStopUpDown = new lib.ui.control.UINumericUpDown();

			this.SuspendLayout();

			this.lblPrice.AutoSize = true;
			this.lblPrice.Location = new System.Drawing.Point(15, 169);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(109, 12);
			this.lblPrice.TabIndex = 1;
			this.lblPrice.Text = "Price Deviation:";
			//
			// lblDevationPrice
			// 
			this.lblStopPrice.AutoSize = true;
			this.lblStopPrice.Location = new System.Drawing.Point(15, 139);
			this.lblStopPrice.Name = "lblDevationPrice";
			this.lblStopPrice.Size = new System.Drawing.Size(119, 12);
			this.lblStopPrice.TabIndex = 10;
			this.lblStopPrice.Text = "Parity Deviation :";
			//
			// lblTriggerPrice
			// 
			this.lblTriggerPrice.AutoSize = true;
			this.lblTriggerPrice.Location = new System.Drawing.Point(61, 109);
			this.lblTriggerPrice.Name = "lblTriggerPrice";
			this.lblTriggerPrice.Size = new System.Drawing.Size(62, 12);
			this.lblTriggerPrice.TabIndex = 10;
			this.lblTriggerPrice.Text = "Price";
			//
			// uiLabel2
			// 
			this.uiLabel2.AutoSize = true;
			this.uiLabel2.Location = new System.Drawing.Point(41, 200);
			this.uiLabel2.Name = "lblTargetPrice";
			this.uiLabel2.Size = new System.Drawing.Size(42, 12);
			this.uiLabel2.TabIndex = 3;
			this.uiLabel2.Text = "Price:";
			//
			// rbBuy
			// 
			resources.ApplyResources(this.rbBuy, "uiRadioButton2");
			this.rbBuy.Name = "uiRadioButton2";
			this.rbBuy.TabStop = true;
			this.rbBuy.CheckedChanged += new System.EventHandler(this.rbBuy_CheckedChanged);
			//
			// rbSell
			// 
			resources.ApplyResources(this.rbSell, "uiRadioButton1");
			this.rbSell.Name = "uiRadioButton1";
			this.rbSell.TabStop = true;
			this.rbSell.CheckedChanged += new System.EventHandler(this.rbSell_CheckedChanged);
			//
			// groupBS
			// 
			resources.ApplyResources(this.groupBS, "groupBS");
			this.groupBS.Controls.Add(this.rbBuy);
			this.groupBS.Controls.Add(this.rbSell);
			this.groupBS.Name = "groupBS";
			this.groupBS.Paint += new System.Windows.Forms.PaintEventHandler(this.uiGroupBox1_Paint);
			// 
			// txtTolarUpDown
			// 
			this.txtTolarUpDown.AutoLabel.LabelWidth = 50;
			this.txtTolarUpDown.Location = new System.Drawing.Point(134, 164);
			this.txtTolarUpDown.Name = "txtPoint";
			this.txtTolarUpDown.Size = new System.Drawing.Size(60, 20);
			this.txtTolarUpDown.TabIndex = 1;
			this.txtTolarUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTolarUpDown.ValueChanged += new System.EventHandler(this.txtTolar_TextChanged);
			//
			// txtStopUpDown
			// 
			this.txtStopUpDown.AutoLabel.LabelWidth = 50;
			this.txtStopUpDown.Location = new System.Drawing.Point(134, 134);
			this.txtStopUpDown.Name = "txtPrice";
			this.txtStopUpDown.Size = new System.Drawing.Size(60, 20);
			this.txtStopUpDown.TabIndex = 1;
			this.txtStopUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStopUpDown.ValueChanged += new System.EventHandler(this.txtStop_TextChanged);
			//
			// ViewSPOrderInputConditionOCOYXSHF
			//
			// 
			this.Controls.Add(this.lblTriggerPrice);
			this.Controls.Add(this.txtStopUpDown);
			this.Controls.Add(this.lblStopPrice);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.txtTolarUpDown);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.groupBS);
			resources.ApplyResources(this, "$this");
			this.Name = "ViewSPOrderInputConditionOCOYXSHF";


			this.ResumeLayout(false);
		}
	}
}
