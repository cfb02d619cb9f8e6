/*
 * An order-input view restricted to short sells. It reports no exchange as supported, forces the
 * editing row's buy/sell flag to Sell after each base reset, and adds ShortSell=Y to the order's
 * exchange info just before sending. The designer code disables the buy/sell field, hides the
 * buy/sell label and the advanced and shortcut buttons, and adds a red short-sell label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Web.Mail;
using System.Xml.XPath;
using System.Xml.Xsl;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using lib.core;
using lib.util.log;
using lib.extensions;
using lib.ui;
using lib.ui.control;
using lib.util;
using lib.util.timer;
using lib.widget;
using obmeno.order;
using obmeno.rdl;
using lib.msg.request;

namespace obmeno.ui
{
	public class ViewOrderInputVELTEVELShortSell: ViewOrderInputVELTEVEL
	{
		private System.ComponentModel.IContainer components;
		private lib.ui.control.UILabel lblShortSell;
		protected lib.ui.control.UILabel lblBS2;

		public ViewOrderInputVELTEVELShortSell()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public override bool isExchangeSupported(string a_exchange)
		{
			// Returns false for every exchange, whatever value is passed in.
			return false;	// shouldn't support, as is to be created by user
		}

		protected override void resetValue()
		{
			base.resetValue();
			cancelCurrentEdit(dsOrder.orders);
			DataRow newRow = currentEditingRow(dsOrder.orders);
			// Set after base.resetValue, so the base reset's flag is always replaced by Sell.
			newRow["bs_flag"] = BSFlag.Sell;	// only allow sell, so ensure sell is always set, even buy button is pressed
			cancelCurrentEdit(dsOrder.orders);
		}

		protected override void sendOrderBefore(obmeno.order.OrderInputInfo a_info)
		{
			// The existing info string is parsed first, so ShortSell is set alongside the pairs it
			// already holds.
			lib.util.NameValuePairs pairs = new lib.util.NameValuePairs(a_info.exch_order_info);
			pairs["ShortSell"] = "Y";
			a_info.exch_order_info = pairs.ToString();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVELShortSell));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			this.lblShortSell = new lib.ui.control.UILabel();
			this.lblBS2 = new lib.ui.control.UILabel();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			this.txtBS.Enabled = false;
			this.txtBS.TabStop = false;
			// 
			// lblBS
			// 
			this.lblBS.Visible = false;
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			// 
			// btnAdvSetting
			// 
			this.btnAdvSetting.Visible = false;
			// 
			// btnShortcut
			// 
			this.btnShortcut.Visible = false;
			// 
			// lblAdvSetting
			// 
			this.lblAdvSetting.Location = new System.Drawing.Point(550, 33);
			this.lblAdvSetting.Size = new System.Drawing.Size(21, 33);
			// 
			// cbLockRef
			// 
			this.cbLockRef.Location = new System.Drawing.Point(548, 7);
			// 
			// lblShortSell
			// 
			this.lblShortSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblShortSell.ForeColor = System.Drawing.Color.Red;
			this.lblShortSell.Location = new System.Drawing.Point(374, 29);
			this.lblShortSell.Name = "lblShortSell";
			this.lblShortSell.Size = new System.Drawing.Size(117, 23);
			this.lblShortSell.TabIndex = 126;
			this.lblShortSell.Text = "=ViewOrderInputVELTEVELShortSell.ShortSell";
			this.lblShortSell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblBS2
			// 
			this.lblBS2.Location = new System.Drawing.Point(0, 2);
			this.lblBS2.Name = "lblBS2";
			this.lblBS2.Size = new System.Drawing.Size(52, 25);
			this.lblBS2.TabIndex = 127;
			this.lblBS2.Tag = "LABEL";
			this.lblBS2.Text = "=Lookup.B/S.S";
			// 
			// ViewOrderInputVELTEVELShortSell
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.lblBS2);
			this.Controls.Add(this.lblShortSell);
			this.funcShortcutEnabled = false;
			this.Name = "ViewOrderInputVELTEVELShortSell";
			this.orderInputShortcutEnabled = false;
			this.Controls.SetChildIndex(this.lblShortSell, 0);
			this.Controls.SetChildIndex(this.lblAdvSetting, 0);
			this.Controls.SetChildIndex(this.lblBS, 0);
			this.Controls.SetChildIndex(this.lblCacc, 0);
			this.Controls.SetChildIndex(this.lblProduct, 0);
			this.Controls.SetChildIndex(this.lblType, 0);
			this.Controls.SetChildIndex(this.lblQty, 0);
			this.Controls.SetChildIndex(this.lblPrice, 0);
			this.Controls.SetChildIndex(this.lblProductName, 0);
			this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
			this.Controls.SetChildIndex(this.lblCaccName, 0);
			this.Controls.SetChildIndex(this.cbLockRef, 0);
			this.Controls.SetChildIndex(this.txtBS, 0);
			this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.txtRef, 0);
			this.Controls.SetChildIndex(this.txtCacc, 0);
			this.Controls.SetChildIndex(this.cbLockBS, 0);
			this.Controls.SetChildIndex(this.txtProduct, 0);
			this.Controls.SetChildIndex(this.lblRef, 0);
			this.Controls.SetChildIndex(this.btnAdvSetting, 0);
			this.Controls.SetChildIndex(this.cbLockQty, 0);
			this.Controls.SetChildIndex(this.txtPrice, 0);
			this.Controls.SetChildIndex(this.txtRef1, 0);
			this.Controls.SetChildIndex(this.txtQty, 0);
			this.Controls.SetChildIndex(this.cbLockPrice, 0);
			this.Controls.SetChildIndex(this.txtOrderType, 0);
			this.Controls.SetChildIndex(this.cbLockRef1, 0);
			this.Controls.SetChildIndex(this.btnClear, 0);
			this.Controls.SetChildIndex(this.cbLockProduct, 0);
			this.Controls.SetChildIndex(this.btnShortcut, 0);
			this.Controls.SetChildIndex(this.lblRef1, 0);
			this.Controls.SetChildIndex(this.picNotice, 0);
			this.Controls.SetChildIndex(this.cbLockCacc, 0);
			this.Controls.SetChildIndex(this.cbLockType, 0);
			this.Controls.SetChildIndex(this.lblAmt, 0);
			this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
			this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
			this.Controls.SetChildIndex(this.btnMaxQty, 0);
			this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
			this.Controls.SetChildIndex(this.lblBS2, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
