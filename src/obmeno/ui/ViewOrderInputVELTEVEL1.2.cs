/*
 * Lays out a compact variant of the VELTEVEL order input view by repositioning inherited controls
 * and showing the lock checkboxes next to account, product, type, price and quantity. On reset, it
 * ends the current edit of the orders table after the base reset. On screen reset, it can further
 * disable price entry and moves focus to the first control of the hosting form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using Janus.Windows.GridEX;
using System.Data;

namespace obmeno.ui {
    public class ViewOrderInputVELTEVEL1 : obmeno.ui.ViewOrderInputVELTEVEL {

        private System.ComponentModel.Container components;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public  ViewOrderInputVELTEVEL1() : base() {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void InitializeComponent() {
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL1));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(picNotice)).BeginInit();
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
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Traditional;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			this.txtBS.Location = new System.Drawing.Point(68, 8);
			this.txtBS.Size = new System.Drawing.Size(104, 22);
			// 
			// lblCacc
			// 
			this.lblCacc.Location = new System.Drawing.Point(4, 28);
			// 
			// txtCacc
			// 
			this.txtCacc.Location = new System.Drawing.Point(68, 32);
			this.txtCacc.Size = new System.Drawing.Size(104, 22);
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(4, 88);
			this.lblProduct.Size = new System.Drawing.Size(60, 23);
			// 
			// txtProduct
			// 
			this.txtProduct.Location = new System.Drawing.Point(68, 92);
			this.txtProduct.Size = new System.Drawing.Size(104, 22);
			// 
			// lblBS
			// 
			this.lblBS.Size = new System.Drawing.Size(64, 23);
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(68, 176);
			this.txtPrice.Size = new System.Drawing.Size(52, 22);
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(68, 200);
			this.txtQty.Size = new System.Drawing.Size(104, 22);
			// 
			// lblCaccName
			// 
			this.lblCaccName.Location = new System.Drawing.Point(4, 56);
			this.lblCaccName.Size = new System.Drawing.Size(152, 32);
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(4, 116);
			this.lblProductName.Size = new System.Drawing.Size(168, 32);
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Traditional;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			this.txtOrderType.Location = new System.Drawing.Point(68, 148);
			this.txtOrderType.Size = new System.Drawing.Size(104, 22);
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
			this.picNotice.Location = new System.Drawing.Point(156, 64);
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
			this.cbLockCacc.Location = new System.Drawing.Point(176, 32);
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
			// ViewOrderInputVELTEVEL1
			// 
			this.Name = "ViewOrderInputVELTEVEL1";
			this.Size = new System.Drawing.Size(203, 277);
			((System.ComponentModel.ISupportInitialize)(dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        protected override  void resetValue() {
            base.resetValue();

            // Called only after base.resetValue, so the edit that is ended holds the values the
            // base just reset.
            currentEditingRow(dsOrder.orders);
            endCurrentEdit(dsOrder.orders);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public override void resetScreen() {
            base.resetScreen();
                // Can only disable, never enable: price stays off if the base turned it off, and
                // goes off whenever cbLockPrice is checked.
                txtPrice.Enabled = txtPrice.Enabled && !cbLockPrice.Checked;

            // FindForm returns null while the view is not placed on a form, and that null is
            // passed on unchanged.
            Control ocontrol = this.FindForm();
            lib.util.ClientLib.setFirstControlFocus(ocontrol);

        }

    }
}
