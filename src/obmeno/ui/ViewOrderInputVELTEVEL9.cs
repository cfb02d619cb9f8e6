/*
 * Lays out an order entry screen on top of ViewOrderInputVELTEVEL2, moving inherited controls and
 * sizing the view to 492 by 108 in InitializeComponent. The constructor adds a key handler for the
 * lock-client and lock-type shortcuts. showShortCut opens a help dialog that reads and writes
 * otherSetting.showOwnOrderOnly, and resetScreen clears the base fields and the account name
 * before focusing the product box.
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

using lib.util.thread;
using System.Data;

namespace obmeno.ui
{
	public class ViewOrderInputVELTEVEL9 : ViewOrderInputVELTEVEL2
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderInputVELTEVEL9()
		{
			InitializeComponent();

			
			// Lock-client and lock-type are extra shortcut keys on this screen, so the key handler
			// is attached only after the designer controls exist.
			formKeyDownCallback = new FormKeyDownCallback(ViewOrderInputVELTEVEL9_FormKeyDown);
		}

		#region Windows Form Designer generated code
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL9));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(178, 4);
			// 
			// lblQty
			// 
			this.lblQty.Location = new System.Drawing.Point(278, 4);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(389, 52);
			this.btnSave.Size = new System.Drawing.Size(90, 23);
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			this.txtBS.Location = new System.Drawing.Point(394, 28);
			// 
			// lblCacc
			// 
			this.lblCacc.Size = new System.Drawing.Size(68, 23);
			// 
			// txtCacc
			// 
			this.txtCacc.Location = new System.Drawing.Point(70, 28);
			// 
			// lblProduct
			// 
			this.lblProduct.Size = new System.Drawing.Size(68, 23);
			// 
			// txtProduct
			// 
			this.txtProduct.Location = new System.Drawing.Point(70, 4);
			// 
			// lblBS
			// 
			this.lblBS.Location = new System.Drawing.Point(130, 4);
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(222, 4);
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(314, 4);
			// 
			// lblCaccName
			// 
			this.lblCaccName.Location = new System.Drawing.Point(70, 77);
			this.lblCaccName.Size = new System.Drawing.Size(296, 23);
			this.lblCaccName.Visible = true;
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(390, 28);
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			this.txtOrderType.Location = new System.Drawing.Point(245, 28);
			// 
			// btnAdvSetting
			// 
			this.btnAdvSetting.Location = new System.Drawing.Point(394, 28);
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(195, 28);
			// 
			// btnShortcut
			// 
			this.btnShortcut.Location = new System.Drawing.Point(394, 28);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(390, 28);
			// 
			// picNotice
			// 
			this.picNotice.Location = new System.Drawing.Point(180, 33);
			// 
			// lblAdvSetting
			// 
			this.lblAdvSetting.Location = new System.Drawing.Point(394, 28);
			// 
			// lblAmt
			// 
			this.lblAmt.Location = new System.Drawing.Point(390, 4);
			this.lblAmt.Size = new System.Drawing.Size(66, 25);
			// 
			// btnPriceMinus1
			// 
			this.btnPriceMinus1.Location = new System.Drawing.Point(414, 53);
			// 
			// btnPriceAdd1
			// 
			this.btnPriceAdd1.Location = new System.Drawing.Point(414, 54);
			// 
			// btnQtyMinus1
			// 
			this.btnQtyMinus1.Location = new System.Drawing.Point(414, 53);
			// 
			// btnQtyAdd1
			// 
			this.btnQtyAdd1.Location = new System.Drawing.Point(414, 54);
			// 
			// lblRef1
			// 
			this.lblRef1.Location = new System.Drawing.Point(412, 55);
			// 
			// cbLockRef1
			// 
			this.cbLockRef1.Location = new System.Drawing.Point(423, 60);
			// 
			// txtRef1
			// 
			this.txtRef1.Location = new System.Drawing.Point(414, 53);
			// 
			// lblRef
			// 
			this.lblRef.Size = new System.Drawing.Size(68, 23);
			// 
			// txtRef
			// 
			this.txtRef.Location = new System.Drawing.Point(70, 52);
			// 
			// cbLockRef
			// 
			this.cbLockRef.Location = new System.Drawing.Point(370, 52);
			// 
			// btnMaxQty
			// 
			this.btnMaxQty.Location = new System.Drawing.Point(414, 55);
			// 
			// cbLockBS
			// 
			this.cbLockBS.Location = new System.Drawing.Point(423, 59);
			// 
			// cbLockQty
			// 
			this.cbLockQty.Location = new System.Drawing.Point(415, 57);
			// 
			// cbLockPrice
			// 
			this.cbLockPrice.Location = new System.Drawing.Point(423, 59);
			// 
			// cbLockProduct
			// 
			this.cbLockProduct.Location = new System.Drawing.Point(423, 59);
			// 
			// cbLockCacc
			// 
			this.cbLockCacc.Location = new System.Drawing.Point(161, 28);
			// 
			// cbLockType
			// 
			this.cbLockType.Location = new System.Drawing.Point(370, 28);
			// 
			// btnMaxByAmt
			// 
			this.btnMaxByAmt.Location = new System.Drawing.Point(412, 55);
			// 
			// ViewOrderInputVELTEVEL9
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ViewOrderInputVELTEVEL9";
			this.Size = new System.Drawing.Size(492, 108);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void showShortCut()
		{
			// The dialog gets the current flag and shortcutKeys before it is shown, so it opens
			// with the settings now in effect.
			ViewOrderInputVELTEVEL9Help dialog = new ViewOrderInputVELTEVEL9Help();
			dialog.showOwnOrderOnly = otherSetting.showOwnOrderOnly;
			dialog.setShortcutKeys(shortcutKeys);
			dialog.ShowDialog(this);

			// ShowDialog blocks until the help dialog closes, so the choice made there is copied
			// back only after the user has finished.
			otherSetting.showOwnOrderOnly = dialog.showOwnOrderOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewOrderInputVELTEVEL9_FormKeyDown(object sender, KeyEventArgs e)
		{
			// A key already handled elsewhere is skipped, so one key press never fires two
			// shortcut actions.
			if (!e.Handled)
			{
				// KeyData includes modifier keys, so a shortcut with Ctrl or Shift matches only
				// when the same modifiers are held.
				if (e.KeyData == shortcutKeys.LockClient)
				{
					e.Handled = true;
					shortcutFuncLockClient();
				}
				else if (e.KeyData == shortcutKeys.LockType)
				{
					e.Handled = true;
					shortcutFuncLockType();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void resetScreen()
		{
			base.resetScreen();

			// The account name label is visible in this layout, so it is cleared here as well.
			this.lblCaccName.Text = "";

			// Focus moves to the product box last, after the base reset has cleared the fields.
			ClientLib.setFocus(this,txtProduct);
		}
	}
}
