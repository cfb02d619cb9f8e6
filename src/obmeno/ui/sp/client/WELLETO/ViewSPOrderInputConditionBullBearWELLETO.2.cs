/*
 * Shows a bull/bear condition: three numeric inputs for profit, loss tolerance and loss, plus
 * labels for a derived target price and stop-loss price. setProductInfo passes the product row's
 * tick size and converted tick size divider to ConditionUtil.doubleToString for each input.
 * setCondition copies bb_fee and bb_ls_fee from the order row into the profit and loss inputs.
 * When bb_trigger_price is set, it also computes the target and stop labels from the trigger and
 * the two fees according to the order's side. InitializeLocationAndSize positions and sizes the
 * view and hides the trigger label.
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
using PROTOCAL = lib.config.ClientServerConfig.PROTOCAL;
using SERVER_TYPE = lib.config.ClientServerConfig.SERVER_TYPE;

namespace obmeno.ui.sp.client.WELLETO {
	/// <summary>
	/// Summary description for ViewSPOrderInputConditionBullBearWELLETO.
	/// </summary>
	public class ViewSPOrderInputConditionBullBearWELLETO : lib.ui.control.UIView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer define

		#region Component Clear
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
		#endregion

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSPOrderInputConditionBullBearWELLETO));
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.lblTargetPrice = new lib.ui.control.UILabel();
			this.lblStopPrice = new lib.ui.control.UILabel();
			this.lblTriggerPrice = new lib.ui.control.UILabel();
			this.txtLossUpDown = new lib.ui.control.UINumericUpDown();
			this.txtLossTorUpDown = new lib.ui.control.UINumericUpDown();
			this.txtProfitUpDown = new lib.ui.control.UINumericUpDown();
			this.SuspendLayout();
			// 
			// uiLabel3
			// 
			this.uiLabel3.AutoSize = true;
			this.uiLabel3.Location = new System.Drawing.Point(60, 42);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(52, 12);
			this.uiLabel3.TabIndex = 2;
			this.uiLabel3.Text = "Profit tip:";
			// 
			// uiLabel2
			// 
			this.uiLabel2.AutoSize = true;
			this.uiLabel2.Location = new System.Drawing.Point(36, 72);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(76, 12);
			this.uiLabel2.TabIndex = 2;
			this.uiLabel2.Text = "Stoploss Tip:";
			// 
			// lblTargetPrice
			// 
			this.lblTargetPrice.AutoSize = true;
			this.lblTargetPrice.Location = new System.Drawing.Point(37, 105);
			this.lblTargetPrice.Name = "lblTargetPrice";
			this.lblTargetPrice.Size = new System.Drawing.Size(29, 12);
			this.lblTargetPrice.TabIndex = 10;
			this.lblTargetPrice.Text = "0.00";
			// 
			// lblStopPrice
			// 
			this.lblStopPrice.AutoSize = true;
			this.lblStopPrice.Location = new System.Drawing.Point(20, 130);
			this.lblStopPrice.Name = "lblStopPrice";
			this.lblStopPrice.Size = new System.Drawing.Size(67, 12);
			this.lblStopPrice.TabIndex = 10;
			this.lblStopPrice.Text = "StopLoss :";
			// 
			// lblTriggerPrice
			// 
			this.lblTriggerPrice.AutoSize = true;
			this.lblTriggerPrice.Location = new System.Drawing.Point(20, 156);
			this.lblTriggerPrice.Name = "lblTriggerPrice";
			this.lblTriggerPrice.Size = new System.Drawing.Size(64, 12);
			this.lblTriggerPrice.TabIndex = 10;
			this.lblTriggerPrice.Text = "Trigger :";
			// 
			// txtLossUpDown
			// 
			this.txtLossUpDown.AutoLabel.LabelWidth = 50;
			this.txtLossUpDown.Location = new System.Drawing.Point(120, 70);
			this.txtLossUpDown.Name = "txtLossUpDown";
			this.txtLossUpDown.Size = new System.Drawing.Size(112, 20);
			this.txtLossUpDown.TabIndex = 3;
			this.txtLossUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLossTorUpDown
			// 
			this.txtLossTorUpDown.AutoLabel.LabelWidth = 50;
			this.txtLossTorUpDown.Location = new System.Drawing.Point(120, 40);
			this.txtLossTorUpDown.Name = "txtLossTorUpDown";
			this.txtLossTorUpDown.Size = new System.Drawing.Size(112, 20);
			this.txtLossTorUpDown.TabIndex = 2;
			this.txtLossTorUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtProfitUpDown
			// 
			this.txtProfitUpDown.AutoLabel.LabelWidth = 50;
			this.txtProfitUpDown.Location = new System.Drawing.Point(120, 10);
			this.txtProfitUpDown.Name = "txtProfitUpDown";
			this.txtProfitUpDown.Size = new System.Drawing.Size(112, 20);
			this.txtProfitUpDown.TabIndex = 1;
			this.txtProfitUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ViewSPOrderInputConditionBullBearWELLETO
			// 
			this.Controls.Add(this.txtLossUpDown);
			this.Controls.Add(this.txtLossTorUpDown);
			this.Controls.Add(this.txtProfitUpDown);
			this.Controls.Add(this.lblTargetPrice);
			this.Controls.Add(this.lblStopPrice);
			this.Controls.Add(this.lblTriggerPrice);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel3);
			resources.ApplyResources(this, "$this");
			this.Name = "ViewSPOrderInputConditionBullBearWELLETO";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ViewSPOrderInputConditionBullBearWELLETO() {
			InitializeComponent();
		}

		private UILabel uiLabel3;
		private UILabel uiLabel2;
		private UILabel lblTargetPrice;
		private UILabel lblStopPrice;
		private UILabel lblTriggerPrice;
		private UINumericUpDown txtLossUpDown;
		private UINumericUpDown txtLossTorUpDown;
		private UINumericUpDown txtProfitUpDown;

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
			// Left is the sum of the two offsets, so 10 and 4 put the view at x = 14, and Width is
			// used as given. The profit input moves to x = 128 and the two loss inputs to x = 120.
			// Layout is suspended so all the moves apply in one pass.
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
				this.lblStopPrice.Location = new Point( 19, 130 );
				this.lblTargetPrice.Location = new Point( 37, 105 );
				this.uiLabel3.Location = new Point( 60, 42 );
				this.uiLabel2.Location = new Point( 36, 72 );
				this.txtProfitUpDown.Location = new Point( 128, 10 );
				this.txtLossTorUpDown.Location = new Point( 128 - 8, 40 );
				this.txtLossUpDown.Location = new Point( 128 - 8, 70);
			}
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void setCondition(obmeno.order.DSOrders.ordersRow a_row) {
			OrderCondition condition = new OrderCondition(new DataRow[] { a_row });
			// A DBNull bb_fee or bb_ls_fee shows as empty text, and bb_trigger_price is
			// checked for DBNull below.
			this.txtProfitUpDown.Text = a_row["bb_fee"].ToString();
			this.txtLossUpDown.Text = a_row["bb_ls_fee"].ToString();
			if (a_row["bb_trigger_price"] != DBNull.Value)
			{
				// When a trigger is present, both fees must hold numbers: a DBNull fee gives empty
				// text, and Decimal.Parse throws FormatException. Parsing uses the current
				// culture's number format.
				Decimal l_trigger = Decimal.Parse(a_row["bb_trigger_price"].ToString());
				Decimal l_loss_fee = Decimal.Parse(a_row["bb_ls_fee"].ToString());
				Decimal l_profit_fee = Decimal.Parse(a_row["bb_fee"].ToString());
				// A blank side is treated like buy. With trigger 100, loss fee 2 and profit fee 5,
				// buy gives stop 98 and target 105, while any other side gives stop 102 and target
				// 95.
				if (string.IsNullOrEmpty(a_row["buy_sell"].ToString()))
				{
					this.lblStopPrice.Text = (l_trigger - l_loss_fee).ToString();
					this.lblTargetPrice.Text = (l_trigger + l_profit_fee).ToString();
				}
				else if (a_row["buy_sell"].Equals(OrderFields.BS_BUY))
				{
					this.lblStopPrice.Text = (l_trigger - l_loss_fee).ToString();
					this.lblTargetPrice.Text = (l_trigger + l_profit_fee).ToString();
				}
				else
				{
					this.lblStopPrice.Text = (l_trigger + l_loss_fee).ToString();
					this.lblTargetPrice.Text = (l_trigger - l_profit_fee).ToString();
				}
			}
		}

		internal void setProductInfo(DataRow a_pro_row)
		{
			// The (int) casts unbox, so tick_size and tick_size_divider must hold Int32 values; a
			// long, short or DBNull value throws InvalidCastException. All three inputs get the
			// same settings.
			ConditionUtil.doubleToString((int) a_pro_row["tick_size"], ConditionUtil.convTickSizeDivider((int) a_pro_row["tick_size_divider"]), 0.0, this.txtProfitUpDown);
			ConditionUtil.doubleToString((int) a_pro_row["tick_size"], ConditionUtil.convTickSizeDivider((int) a_pro_row["tick_size_divider"]), 0.0, this.txtLossTorUpDown);
			ConditionUtil.doubleToString((int) a_pro_row["tick_size"], ConditionUtil.convTickSizeDivider((int) a_pro_row["tick_size_divider"]), 0.0, this.txtLossUpDown);
		}
	}
}
