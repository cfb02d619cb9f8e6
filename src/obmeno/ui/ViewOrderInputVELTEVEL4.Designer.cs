using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;
using lib.util;
using Janus.Windows.GridEX;
using obmeno.info;
using obmeno.order;

namespace obmeno.ui
{
	public class ViewOrderInputVELTEVEL4 : ViewOrderInputVELTEVEL
	{
		private UIButton btnBuy;

		private UIButton btnSell;

		private UIButton btnCaccLookup;

		private UIButton btnShortcutHelp;

		private Container components = null;

		
		public ViewOrderInputVELTEVEL4()
		{
			this.InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			GridEXLayout gridEXLayout = new GridEXLayout();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ViewOrderInputVELTEVEL4));
			GridEXLayout gridEXLayout2 = new GridEXLayout();
			this.btnBuy = new UIButton();
			this.btnSell = new UIButton();
			this.btnCaccLookup = new UIButton();
			this.btnShortcutHelp = new UIButton();
			this.dsOrder.BeginInit();
			this.picNotice.BeginInit();
			base.SuspendLayout();
			this.lblPrice.Location = new Point(4, 80);
			this.lblPrice.Size = new Size(60, 23);
			this.lblQty.Location = new Point(4, 104);
			this.lblQty.Size = new Size(60, 23);
			this.btnSave.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnSave.Location = new Point(80, 280);
			this.btnSave.Size = new Size(68, 40);
			this.txtBS.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
			gridEXLayout.LayoutString = componentResourceManager.GetString("gridEXLayout1.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout;
			this.txtBS.Location = new Point(20, 212);
			this.txtBS.Size = new Size(8, 22);
			this.txtBS.Visible = false;
			this.lblCacc.Location = new Point(4, 4);
			this.txtCacc.Location = new Point(68, 4);
			this.txtCacc.Size = new Size(104, 22);
			this.lblProduct.Location = new Point(4, 56);
			this.lblProduct.Size = new Size(60, 23);
			this.txtProduct.Location = new Point(68, 56);
			this.txtProduct.Size = new Size(128, 22);
			this.lblBS.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblBS.Location = new Point(80, 240);
			this.lblBS.Size = new Size(68, 36);
			this.lblBS.TextAlign = ContentAlignment.MiddleCenter;
			this.lblBS.Visible = false;
			this.txtPrice.Location = new Point(68, 80);
			this.txtPrice.Size = new Size(76, 22);
			this.txtQty.Location = new Point(68, 104);
			this.txtQty.KeyDown += new KeyEventHandler(this.txtQty_KeyDown);
			this.lblCaccName.Location = new Point(4, 28);
			this.lblCaccName.Size = new Size(192, 28);
			this.lblProductName.Location = new Point(8, 224);
			this.lblProductName.Size = new Size(36, 28);
			this.lblProductName.Visible = false;
			this.txtOrderType.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = componentResourceManager.GetString("gridEXLayout2.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			this.txtOrderType.Enabled = false;
			this.txtOrderType.Location = new Point(68, 132);
			this.txtOrderType.Size = new Size(128, 22);
			this.btnAdvSetting.Location = new Point(180, 216);
			this.btnAdvSetting.pressWhenEnter = false;
			this.lblType.Location = new Point(4, 132);
			this.lblType.Size = new Size(60, 23);
			this.btnShortcut.Location = new Point(156, 216);
			this.btnShortcut.pressWhenEnter = false;
			this.btnClear.imageName = null;
			this.btnClear.Location = new Point(80, 320);
			this.btnClear.Size = new Size(68, 24);
			this.btnClear.Text = "=Btn.Clear";
			this.picNotice.Location = new Point(200, 32);
			this.lblAdvSetting.Location = new Point(4, 244);
			this.lblAdvSetting.Size = new Size(72, 32);
			this.lblAmt.Location = new Point(68, 216);
			this.lblAmt.Size = new Size(84, 23);
			this.lblAmt.TextAlign = ContentAlignment.MiddleLeft;
			this.btnPriceMinus1.Location = new Point(148, 80);
			this.btnPriceMinus1.pressWhenEnter = false;
			this.btnPriceMinus1.TabIndex = 25;
			this.btnPriceMinus1.Visible = true;
			this.btnPriceAdd1.Location = new Point(172, 80);
			this.btnPriceAdd1.pressWhenEnter = false;
			this.btnPriceAdd1.TabIndex = 24;
			this.btnPriceAdd1.Visible = true;
			this.btnQtyMinus1.Location = new Point(148, 104);
			this.btnQtyMinus1.pressWhenEnter = false;
			this.btnQtyMinus1.TabIndex = 23;
			this.btnQtyMinus1.Visible = true;
			this.btnQtyAdd1.Location = new Point(172, 104);
			this.btnQtyAdd1.pressWhenEnter = false;
			this.btnQtyAdd1.TabIndex = 26;
			this.btnQtyAdd1.Visible = true;
			this.lblRef1.Location = new Point(3, 186);
			this.lblRef1.Size = new Size(61, 23);
			this.lblRef1.Visible = true;
			this.cbLockRef1.Checked = true;
			this.cbLockRef1.CheckState = CheckState.Checked;
			this.cbLockRef1.Location = new Point(200, 188);
			this.cbLockRef1.TabIndex = 43;
			this.cbLockRef1.Visible = true;
			this.txtRef1.bindingDataSource = this.dsOrder.orders;
			this.txtRef1.Enabled = false;
			this.txtRef1.Location = new Point(68, 188);
			this.txtRef1.Size = new Size(128, 22);
			this.txtRef1.TabIndex = 39;
			this.txtRef1.Visible = true;
			this.lblRef.Location = new Point(3, 158);
			this.lblRef.Size = new Size(61, 23);
			this.lblRef.Visible = true;
			this.txtRef.bindingDataSource = this.dsOrder.orders;
			this.txtRef.Enabled = false;
			this.txtRef.Location = new Point(68, 160);
			this.txtRef.Size = new Size(128, 22);
			this.txtRef.TabIndex = 38;
			this.txtRef.Visible = true;
			this.cbLockRef.Checked = true;
			this.cbLockRef.CheckState = CheckState.Checked;
			this.cbLockRef.Location = new Point(200, 160);
			this.cbLockRef.TabIndex = 42;
			this.cbLockRef.Visible = true;
			this.btnMaxQty.Location = new Point(186, 244);
			this.cbLockBS.Location = new Point(195, 248);
			this.cbLockQty.Location = new Point(200, 104);
			this.cbLockQty.TabIndex = 35;
			this.cbLockQty.Visible = true;
			this.cbLockPrice.Location = new Point(200, 80);
			this.cbLockPrice.TabIndex = 34;
			this.cbLockPrice.Visible = true;
			this.cbLockProduct.Location = new Point(200, 56);
			this.cbLockProduct.TabIndex = 33;
			this.cbLockProduct.Visible = true;
			this.cbLockCacc.Location = new Point(200, 4);
			this.cbLockCacc.TabIndex = 31;
			this.cbLockCacc.Visible = true;
			this.cbLockType.Checked = true;
			this.cbLockType.CheckState = CheckState.Checked;
			this.cbLockType.Location = new Point(200, 132);
			this.cbLockType.TabIndex = 36;
			this.cbLockType.Visible = true;
			this.btnMaxByAmt.Location = new Point(186, 244);
			this.btnBuy.Font = new Font("PMingLiU", 12f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.btnBuy.ForeColor = Color.White;
			this.btnBuy.imageSize = new Size(24, 24);
			this.btnBuy.Location = new Point(12, 280);
			this.btnBuy.Name = "btnBuy";
			this.btnBuy.pressWhenEnter = false;
			this.btnBuy.Size = new Size(64, 64);
			this.btnBuy.TabIndex = 28;
			this.btnBuy.TabStop = false;
			this.btnBuy.Text = "=Lookup.B/S.B";
			this.btnBuy.Click += new EventHandler(this.btnBuy_Click);
			this.btnSell.Font = new Font("PMingLiU", 12f, FontStyle.Bold, GraphicsUnit.Point, 136);
			this.btnSell.ForeColor = Color.White;
			this.btnSell.imageSize = new Size(24, 24);
			this.btnSell.Location = new Point(152, 280);
			this.btnSell.Name = "btnSell";
			this.btnSell.pressWhenEnter = false;
			this.btnSell.Size = new Size(64, 64);
			this.btnSell.TabIndex = 30;
			this.btnSell.TabStop = false;
			this.btnSell.Text = "=Lookup.B/S.S";
			this.btnSell.Click += new EventHandler(this.btnSell_Click);
			this.btnCaccLookup.imageSize = new Size(24, 24);
			this.btnCaccLookup.Location = new Point(176, 4);
			this.btnCaccLookup.Name = "btnCaccLookup";
			this.btnCaccLookup.pressWhenEnter = false;
			this.btnCaccLookup.Size = new Size(20, 20);
			this.btnCaccLookup.TabIndex = 32;
			this.btnCaccLookup.TabStop = false;
			this.btnCaccLookup.Text = "..";
			this.btnCaccLookup.Click += new EventHandler(this.btnCaccLookup_Click);
			this.btnShortcutHelp.imageName = "question.ico";
			this.btnShortcutHelp.imageSize = new Size(16, 16);
			this.btnShortcutHelp.Location = new Point(156, 244);
			this.btnShortcutHelp.Name = "btnShortcutHelp";
			this.btnShortcutHelp.Size = new Size(24, 24);
			this.btnShortcutHelp.TabIndex = 37;
			this.btnShortcutHelp.TabStop = false;
			this.btnShortcutHelp.Text = "";
			this.btnShortcutHelp.toolTipText = "=Btn.Help";
			this.btnShortcutHelp.Click += new EventHandler(this.btnShortcutHelp_Click);
			base.Controls.Add(this.btnShortcutHelp);
			base.Controls.Add(this.btnCaccLookup);
			base.Controls.Add(this.btnSell);
			base.Controls.Add(this.btnBuy);
			base.Name = "ViewOrderInputVELTEVEL4";
			base.Size = new Size(230, 358);
			base.FormKeyDown += new KeyEventHandler(this.ViewOrderInputVELTEVEL4_FormKeyDown);
			base.Controls.SetChildIndex(this.btnMaxByAmt, 0);
			base.Controls.SetChildIndex(this.btnQtyMinus1, 0);
			base.Controls.SetChildIndex(this.txtProduct, 0);
			base.Controls.SetChildIndex(this.txtQty, 0);
			base.Controls.SetChildIndex(this.btnAdvSetting, 0);
			base.Controls.SetChildIndex(this.txtOrderType, 0);
			base.Controls.SetChildIndex(this.lblProductName, 0);
			base.Controls.SetChildIndex(this.lblPrice, 0);
			base.Controls.SetChildIndex(this.lblCaccName, 0);
			base.Controls.SetChildIndex(this.txtBS, 0);
			base.Controls.SetChildIndex(this.lblBS, 0);
			base.Controls.SetChildIndex(this.lblQty, 0);
			base.Controls.SetChildIndex(this.btnSave, 0);
			base.Controls.SetChildIndex(this.txtCacc, 0);
			base.Controls.SetChildIndex(this.lblCacc, 0);
			base.Controls.SetChildIndex(this.lblProduct, 0);
			base.Controls.SetChildIndex(this.txtPrice, 0);
			base.Controls.SetChildIndex(this.lblType, 0);
			base.Controls.SetChildIndex(this.btnClear, 0);
			base.Controls.SetChildIndex(this.btnShortcut, 0);
			base.Controls.SetChildIndex(this.picNotice, 0);
			base.Controls.SetChildIndex(this.lblAdvSetting, 0);
			base.Controls.SetChildIndex(this.lblRef, 0);
			base.Controls.SetChildIndex(this.btnPriceAdd1, 0);
			base.Controls.SetChildIndex(this.btnPriceMinus1, 0);
			base.Controls.SetChildIndex(this.btnQtyAdd1, 0);
			base.Controls.SetChildIndex(this.btnBuy, 0);
			base.Controls.SetChildIndex(this.btnSell, 0);
			base.Controls.SetChildIndex(this.cbLockCacc, 0);
			base.Controls.SetChildIndex(this.lblRef1, 0);
			base.Controls.SetChildIndex(this.lblAmt, 0);
			base.Controls.SetChildIndex(this.cbLockBS, 0);
			base.Controls.SetChildIndex(this.btnCaccLookup, 0);
			base.Controls.SetChildIndex(this.cbLockProduct, 0);
			base.Controls.SetChildIndex(this.btnMaxQty, 0);
			base.Controls.SetChildIndex(this.cbLockPrice, 0);
			base.Controls.SetChildIndex(this.cbLockQty, 0);
			base.Controls.SetChildIndex(this.cbLockType, 0);
			base.Controls.SetChildIndex(this.btnShortcutHelp, 0);
			base.Controls.SetChildIndex(this.txtRef, 0);
			base.Controls.SetChildIndex(this.txtRef1, 0);
			base.Controls.SetChildIndex(this.cbLockRef, 0);
			base.Controls.SetChildIndex(this.cbLockRef1, 0);
			this.dsOrder.EndInit();
			this.picNotice.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		
		public override void initializeUI()
		{
			base.initializeUI();
			Color buyColor = OBMENOInfo.getBSFlagColor(BSFlag.Buy);
			Color sellColor = OBMENOInfo.getBSFlagColor(BSFlag.Sell);
			this.btnBuy.BackColor = buyColor;
			this.btnSell.BackColor = sellColor;
			this.btnBuy.Text = ClientInfo.msg("Lookup.B/S.B", new string[0]);
			this.btnSell.Text = ClientInfo.msg("Lookup.B/S.S", new string[0]);
		}
		
		protected override void resetValue()
		{
			base.resetValue();
			base.currentEditingRow(this.dsOrder.orders);
			base.endCurrentEdit(this.dsOrder.orders);
		}
		
		protected override void setBSColor(string l_bs)
		{
			base.setBSColor(l_bs);
			this.lblBS.Visible = (l_bs == BSFlag.Buy || l_bs == BSFlag.Sell);
		}
		
		private void btnBuy_Click(object sender, EventArgs e)
		{
			this.setBSBlag(BSFlag.Buy);
		}
		
		private void btnSell_Click(object sender, EventArgs e)
		{
			this.setBSBlag(BSFlag.Sell);
		}
		
		public override void resetScreen()
		{
			base.resetScreen();
			DataRow dataRow = base.currentEditingRow(this.dsOrder.orders);
			this.setBSColor(dataRow["bs_flag"].ToString());
			this.txtPrice.Enabled = (this.txtPrice.Enabled && !this.cbLockPrice.Checked);
			ClientLib.setFirstControlFocus(base.FindForm());
		}
		
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		public override void handleFuncShortcut(KeyEventArgs e)
		{
			this.handleFuncShortcut(this.getShortcutKeys(), e);
		}
		
		private void ViewOrderInputVELTEVEL4_FormKeyDown(object sender, KeyEventArgs e)
		{
			if (!e.Handled && !this.funcShortcutEnabled && e.KeyData == this.shortcutKeys.AO)
			{
				string orderType = Library.toString(this.txtOrderType.Value);
				if (orderType == "A")
				{
					orderType = this.getDefaultOrderType();
				}
				else
				{
					orderType = "A";
				}
				base.endCurrentEdit(this.dsOrder.orders);
				DataRow dataRow = base.currentEditingRow(this.dsOrder.orders);
				dataRow["order_type"] = orderType;
				base.endCurrentEdit(this.dsOrder.orders);
			}
		}
		
		private void btnCaccLookup_Click(object sender, EventArgs e)
		{
			if (this.txtCacc.showActiveClientList() != null && !Library.isEmpty(this.txtCacc.Text))
			{
				this.txtCacc.setClientAccCode(this.txtCacc.Text);
			}
		}
		
		private void uiButton2_Click(object sender, EventArgs e)
		{
			this.resetScreen();
		}
		
		private void btnShortcutHelp_Click(object sender, EventArgs e)
		{
			ViewOrderInputVELTEVEL4Help viewOrderInputVELTEVEL4Help = new ViewOrderInputVELTEVEL4Help();
			viewOrderInputVELTEVEL4Help.setShortcutKeys(this.shortcutKeys);
			viewOrderInputVELTEVEL4Help.overrideShortcuts = !this.funcShortcutEnabled;
			viewOrderInputVELTEVEL4Help.ShowDialog(this);
			this.funcShortcutEnabled = !viewOrderInputVELTEVEL4Help.overrideShortcuts;
		}
		
		protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
		{
			ViewOrderInputVELTEVEL4.OtherSetting otherSetting = (ViewOrderInputVELTEVEL4.OtherSetting)Library.readObjectFromXml(a_setting.other_setting, typeof(ViewOrderInputVELTEVEL4.OtherSetting), new ViewOrderInputVELTEVEL4.OtherSetting());
			this.funcShortcutEnabled = !otherSetting.overrideShortcuts;
		}
		
		protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
		{
			ViewOrderInputVELTEVEL4.OtherSetting otherSetting = new ViewOrderInputVELTEVEL4.OtherSetting();
			otherSetting.overrideShortcuts = !this.funcShortcutEnabled;
			a_setting.other_setting = Library.toXml(otherSetting);
		}
		
		private void txtQty_KeyDown(object sender, KeyEventArgs e)
		{
			if (!this.funcShortcutEnabled && e.KeyData == this.shortcutKeys.Qty10M)
			{
				e.Handled = true;
				this.txtQty.appendText("0000000");
			}
		}

		[Serializable]
		public class OtherSetting
		{
			public bool overrideShortcuts = true;

		}
	}
}
