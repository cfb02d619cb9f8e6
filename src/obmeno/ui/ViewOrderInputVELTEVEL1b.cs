/*
 * Compact order-input view derived from ViewOrderInputVELTEVEL. It moves and resizes the inherited
 * controls, shows the lock checkboxes beside account, product, type, price and quantity, and puts
 * the initial focus on the price box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using lib.util;
using lib.ui.appform;
using lib.ui.control;
using lib.info;
using obmeno.info;


using obmeno;
using mts.proxy;
using mts.convert;

using lib.ui.control.button;
using lib.util.thread;

namespace obmeno.ui
{
	public class ViewOrderInputVELTEVEL1b : ViewOrderInputVELTEVEL
	{
		private System.ComponentModel.Container components = null;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderInputVELTEVEL1b()
		{
			InitializeComponent();

			// The price box gets focus first, because this layout places price entry before
			// quantity.
			focus_control = txtPrice;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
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
		#region Windows Form Designer generated code
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL1b));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(28, 172);
			// 
			// lblQty
			// 
			this.lblQty.Location = new System.Drawing.Point(28, 196);
			this.lblQty.Size = new System.Drawing.Size(36, 23);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(104, 224);
			this.btnSave.Size = new System.Drawing.Size(88, 23);
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			this.txtBS.Location = new System.Drawing.Point(68, 65);
			this.txtBS.Size = new System.Drawing.Size(104, 20);
			// 
			// lblCacc
			// 
			this.lblCacc.Location = new System.Drawing.Point(4, 5);
			// 
			// txtCacc
			// 
			this.txtCacc.Location = new System.Drawing.Point(68, 9);
			this.txtCacc.Size = new System.Drawing.Size(104, 20);
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(4, 88);
			this.lblProduct.Size = new System.Drawing.Size(60, 23);
			// 
			// txtProduct
			// 
			this.txtProduct.Location = new System.Drawing.Point(68, 92);
			this.txtProduct.Size = new System.Drawing.Size(104, 20);
			// 
			// lblBS
			// 
			this.lblBS.Location = new System.Drawing.Point(0, 63);
			this.lblBS.Size = new System.Drawing.Size(64, 23);
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(68, 176);
			this.txtPrice.Size = new System.Drawing.Size(52, 20);
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(68, 200);
			this.txtQty.Size = new System.Drawing.Size(104, 20);
			// 
			// lblCaccName
			// 
			this.lblCaccName.Location = new System.Drawing.Point(4, 31);
			this.lblCaccName.Size = new System.Drawing.Size(152, 32);
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(4, 116);
			this.lblProductName.Size = new System.Drawing.Size(168, 32);
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			this.txtOrderType.Location = new System.Drawing.Point(68, 148);
			this.txtOrderType.Size = new System.Drawing.Size(104, 20);
			// 
			// btnAdvSetting
			// 
			this.btnAdvSetting.Location = new System.Drawing.Point(4, 172);
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(0, 148);
			this.lblType.Size = new System.Drawing.Size(64, 23);
			// 
			// btnShortcut
			// 
			this.btnShortcut.Location = new System.Drawing.Point(4, 196);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(4, 220);
			// 
			// picNotice
			// 
			this.picNotice.Location = new System.Drawing.Point(156, 41);
			// 
			// lblAdvSetting
			// 
			this.lblAdvSetting.Location = new System.Drawing.Point(4, 248);
			this.lblAdvSetting.Size = new System.Drawing.Size(168, 23);
			// 
			// lblAmt
			// 
			this.lblAmt.Location = new System.Drawing.Point(28, 224);
			// 
			// btnPriceMinus1
			// 
			this.btnPriceMinus1.Location = new System.Drawing.Point(124, 172);
			this.btnPriceMinus1.pressWhenEnter = false;
			this.btnPriceMinus1.TabIndex = 43;
			// 
			// btnPriceAdd1
			// 
			this.btnPriceAdd1.Location = new System.Drawing.Point(148, 172);
			this.btnPriceAdd1.pressWhenEnter = false;
			this.btnPriceAdd1.TabIndex = 42;
			// 
			// btnQtyMinus1
			// 
			this.btnQtyMinus1.Location = new System.Drawing.Point(176, 247);
			// 
			// btnQtyAdd1
			// 
			this.btnQtyAdd1.Location = new System.Drawing.Point(176, 248);
			// 
			// lblRef1
			// 
			this.lblRef1.Location = new System.Drawing.Point(174, 249);
			// 
			// cbLockRef1
			// 
			this.cbLockRef1.Location = new System.Drawing.Point(185, 254);
			// 
			// txtRef1
			// 
			this.txtRef1.Location = new System.Drawing.Point(176, 247);
			// 
			// lblRef
			// 
			this.lblRef.Location = new System.Drawing.Point(174, 249);
			// 
			// txtRef
			// 
			this.txtRef.Location = new System.Drawing.Point(176, 248);
			// 
			// cbLockRef
			// 
			this.cbLockRef.Location = new System.Drawing.Point(177, 250);
			// 
			// btnMaxQty
			// 
			this.btnMaxQty.Location = new System.Drawing.Point(176, 247);
			// 
			// cbLockBS
			// 
			this.cbLockBS.Location = new System.Drawing.Point(185, 253);
			// 
			// cbLockQty
			// 
			this.cbLockQty.Location = new System.Drawing.Point(176, 200);
			this.cbLockQty.TabIndex = 40;
			this.cbLockQty.Visible = true;
			// 
			// cbLockPrice
			// 
			this.cbLockPrice.Location = new System.Drawing.Point(176, 176);
			this.cbLockPrice.TabIndex = 39;
			this.cbLockPrice.Visible = true;
			// 
			// cbLockProduct
			// 
			this.cbLockProduct.Location = new System.Drawing.Point(176, 92);
			this.cbLockProduct.TabIndex = 38;
			this.cbLockProduct.Visible = true;
			// 
			// cbLockCacc
			// 
			this.cbLockCacc.Location = new System.Drawing.Point(176, 9);
			this.cbLockCacc.TabIndex = 37;
			this.cbLockCacc.Visible = true;
			// 
			// cbLockType
			// 
			this.cbLockType.Location = new System.Drawing.Point(176, 148);
			this.cbLockType.TabIndex = 41;
			this.cbLockType.Visible = true;
			// 
			// btnMaxByAmt
			// 
			this.btnMaxByAmt.Location = new System.Drawing.Point(176, 248);
			// 
			// ViewOrderInputVELTEVEL1B
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ViewOrderInputVELTEVEL1B";
			this.Size = new System.Drawing.Size(203, 277);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void resetValue()
		{
			base.resetValue();

			// After the base reset, the orders table's current row is fetched and its edit is
			// ended, in that order.
			this.currentEditingRow(dsOrder.orders);
			this.endCurrentEdit(dsOrder.orders);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void resetScreen()
		{
			base.resetScreen();

			// The price box stays disabled whenever the base disabled it, and it is also disabled
			// while the price lock is ticked. For example, enabled and locked gives false.
			this.txtPrice.Enabled = this.txtPrice.Enabled && !this.cbLockPrice.Checked;


			ClientLib.setFirstControlFocus(this.FindForm());
		}
	}
}
