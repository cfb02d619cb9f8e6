/*
 * An order entry panel built on the base VELTEVEL order input, adding large buy and sell buttons
 * and an account lookup button. Clicking buy or sell passes the matching BSFlag to setBSBlag.
 * resetScreen then reads bs_flag back from the editing row of dsOrder.orders to recolor the
 * screen. Pressing Return in the product box resolves the code, and any failure goes to
 * ClientLib.errHandle.
 */
namespace obmeno.ui
{
	using lib.lang;
	using lib.util;
	using lib.ui.control;
	using mts.util;
	using lib.common;
	using lib.common.function;
	using lib.common.Model;
	using System.Drawing;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using mts.business;
	using mts.callserver;
	using obmeno.order;
	using mts.client;
	using obmeno.common;
	using mts.exchange;
	using obmeno.info;
	using mts.lang;
	using mts.msg;
	using mts.setting;
	using Janus.Windows.GridEX;
	using lib.info;

	public class ViewOrderInputVELTEVEL7 : ViewOrderInputVELTEVEL
	{
		private lib.ui.control.UIButton btnBuy;
		private lib.ui.control.UIButton btnSell;
		private lib.ui.control.UIButton btnCaccLookup;
		
		private System.ComponentModel.Container components = null;

		public ViewOrderInputVELTEVEL7()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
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
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL7));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			this.btnBuy = new lib.ui.control.UIButton();
			this.btnSell = new lib.ui.control.UIButton();
			this.btnCaccLookup = new lib.ui.control.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(4, 157);
			this.lblPrice.Size = new System.Drawing.Size(60, 23);
			// 
			// lblQty
			// 
			this.lblQty.Location = new System.Drawing.Point(4, 181);
			this.lblQty.Size = new System.Drawing.Size(60, 23);
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Location = new System.Drawing.Point(14, 263);
			this.btnSave.Size = new System.Drawing.Size(68, 40);
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			this.txtBS.Location = new System.Drawing.Point(190, 291);
			this.txtBS.Size = new System.Drawing.Size(24, 22);
			this.txtBS.Visible = false;
			// 
			// lblCacc
			// 
			this.lblCacc.Location = new System.Drawing.Point(4, 4);
			// 
			// txtCacc
			// 
			this.txtCacc.Location = new System.Drawing.Point(68, 4);
			this.txtCacc.Size = new System.Drawing.Size(104, 22);
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(4, 129);
			this.lblProduct.Size = new System.Drawing.Size(60, 23);
			// 
			// txtProduct
			// 
			this.txtProduct.AcceptsReturn = true;
			this.txtProduct.Location = new System.Drawing.Point(68, 129);
			this.txtProduct.Size = new System.Drawing.Size(50, 22);
			this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
			// 
			// lblBS
			// 
			this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBS.Location = new System.Drawing.Point(192, 291);
			this.lblBS.Size = new System.Drawing.Size(21, 20);
			this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblBS.Visible = false;
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(68, 157);
			this.txtPrice.Size = new System.Drawing.Size(76, 22);
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(68, 181);
			this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
			// 
			// lblCaccName
			// 
			this.lblCaccName.Location = new System.Drawing.Point(4, 28);
			this.lblCaccName.Size = new System.Drawing.Size(192, 28);
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(140, 121);
			this.lblProductName.Size = new System.Drawing.Size(76, 31);
			this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOrderType
			// 
			this.txtOrderType.Size = new System.Drawing.Size(128, 22);
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			this.txtOrderType.Location = new System.Drawing.Point(68, 235);
			this.txtOrderType.TabStop = false;
			// 
			// btnAdvSetting
			// 
			this.btnAdvSetting.Location = new System.Drawing.Point(186, 263);
			this.btnAdvSetting.pressWhenEnter = false;
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(4, 235);
			this.lblType.Size = new System.Drawing.Size(60, 23);
			// 
			// btnShortcut
			// 
			this.btnShortcut.Location = new System.Drawing.Point(162, 263);
			this.btnShortcut.pressWhenEnter = false;
			// 
			// btnClear
			// 
			this.btnClear.imageName = null;
			this.btnClear.Location = new System.Drawing.Point(88, 263);
			this.btnClear.Size = new System.Drawing.Size(68, 40);
			this.btnClear.Text = "=Btn.Clear";
			// 
			// picNotice
			// 
			this.picNotice.Location = new System.Drawing.Point(200, 32);
			// 
			// lblAdvSetting
			// 
			this.lblAdvSetting.Location = new System.Drawing.Point(4, 306);
			this.lblAdvSetting.Size = new System.Drawing.Size(152, 32);
			// 
			// lblAmt
			// 
			this.lblAmt.Location = new System.Drawing.Point(66, 206);
			this.lblAmt.Size = new System.Drawing.Size(78, 23);
			// 
			// btnPriceMinus1
			// 
			this.btnPriceMinus1.Location = new System.Drawing.Point(148, 157);
			this.btnPriceMinus1.pressWhenEnter = false;
			this.btnPriceMinus1.TabIndex = 25;
			// 
			// btnPriceAdd1
			// 
			this.btnPriceAdd1.Location = new System.Drawing.Point(172, 157);
			this.btnPriceAdd1.pressWhenEnter = false;
			this.btnPriceAdd1.TabIndex = 24;
			// 
			// btnQtyMinus1
			// 
			this.btnQtyMinus1.Location = new System.Drawing.Point(148, 181);
			this.btnQtyMinus1.pressWhenEnter = false;
			this.btnQtyMinus1.TabIndex = 23;
			this.btnQtyMinus1.Visible = true;
			// 
			// btnQtyAdd1
			// 
			this.btnQtyAdd1.Location = new System.Drawing.Point(172, 181);
			this.btnQtyAdd1.pressWhenEnter = false;
			this.btnQtyAdd1.TabIndex = 26;
			this.btnQtyAdd1.Visible = true;
			// 
			// lblRef1
			// 
			this.lblRef1.Location = new System.Drawing.Point(188, 290);
			this.lblRef1.Size = new System.Drawing.Size(20, 23);
			// 
			// cbLockRef1
			// 
			this.cbLockRef1.Checked = true;
			this.cbLockRef1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLockRef1.Location = new System.Drawing.Point(190, 299);
			this.cbLockRef1.TabIndex = 43;
			// 
			// txtRef1
			// 
			this.txtRef1.bindingDataSource = this.dsOrder.orders;
			this.txtRef1.Enabled = false;
			this.txtRef1.Location = new System.Drawing.Point(190, 290);
			this.txtRef1.Size = new System.Drawing.Size(18, 22);
			this.txtRef1.TabIndex = 39;
			// 
			// lblRef
			// 
			this.lblRef.Location = new System.Drawing.Point(190, 290);
			this.lblRef.Size = new System.Drawing.Size(18, 23);
			// 
			// txtRef
			// 
			this.txtRef.bindingDataSource = this.dsOrder.orders;
			this.txtRef.Enabled = false;
			this.txtRef.Location = new System.Drawing.Point(190, 290);
			this.txtRef.Size = new System.Drawing.Size(18, 22);
			this.txtRef.TabIndex = 38;
			// 
			// cbLockRef
			// 
			this.cbLockRef.Checked = true;
			this.cbLockRef.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLockRef.Location = new System.Drawing.Point(192, 293);
			this.cbLockRef.TabIndex = 42;
			// 
			// btnMaxQty
			// 
			this.btnMaxQty.Location = new System.Drawing.Point(12, 205);
			this.btnMaxQty.Size = new System.Drawing.Size(54, 24);
			this.btnMaxQty.Visible = true;
			// 
			// cbLockBS
			// 
			this.cbLockBS.Location = new System.Drawing.Point(196, 293);
			// 
			// cbLockQty
			// 
			this.cbLockQty.Location = new System.Drawing.Point(200, 181);
			this.cbLockQty.TabIndex = 35;
			this.cbLockQty.Visible = true;
			// 
			// cbLockPrice
			// 
			this.cbLockPrice.Location = new System.Drawing.Point(200, 157);
			this.cbLockPrice.TabIndex = 34;
			this.cbLockPrice.Visible = true;
			// 
			// cbLockProduct
			// 
			this.cbLockProduct.Location = new System.Drawing.Point(124, 129);
			this.cbLockProduct.TabIndex = 33;
			this.cbLockProduct.Visible = true;
			// 
			// cbLockCacc
			// 
			this.cbLockCacc.Location = new System.Drawing.Point(200, 4);
			this.cbLockCacc.TabIndex = 31;
			this.cbLockCacc.Visible = true;
			// 
			// cbLockType
			// 
			this.cbLockType.Location = new System.Drawing.Point(200, 235);
			this.cbLockType.TabIndex = 36;
			this.cbLockType.Visible = true;
			// 
			// btnMaxByAmt
			// 
			this.btnMaxByAmt.Location = new System.Drawing.Point(148, 206);
			this.btnMaxByAmt.Size = new System.Drawing.Size(68, 23);
			this.btnMaxByAmt.Visible = true;
			// 
			// btnBuy
			// 
			this.btnBuy.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.btnBuy.ForeColor = System.Drawing.Color.White;
			this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
			this.btnBuy.Location = new System.Drawing.Point(29, 54);
			this.btnBuy.Name = "btnBuy";
			this.btnBuy.pressWhenEnter = false;
			this.btnBuy.Size = new System.Drawing.Size(64, 64);
			this.btnBuy.TabIndex = 28;
			this.btnBuy.TabStop = false;
			this.btnBuy.Text = "=Lookup.B/S.B";
			this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
			// 
			// btnSell
			// 
			this.btnSell.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.btnSell.ForeColor = System.Drawing.Color.White;
			this.btnSell.imageSize = new System.Drawing.Size(24, 24);
			this.btnSell.Location = new System.Drawing.Point(132, 54);
			this.btnSell.Name = "btnSell";
			this.btnSell.pressWhenEnter = false;
			this.btnSell.Size = new System.Drawing.Size(64, 64);
			this.btnSell.TabIndex = 30;
			this.btnSell.TabStop = false;
			this.btnSell.Text = "=Lookup.B/S.S";
			this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
			// 
			// btnCaccLookup
			// 
			this.btnCaccLookup.imageSize = new System.Drawing.Size(24, 24);
			this.btnCaccLookup.Location = new System.Drawing.Point(176, 4);
			this.btnCaccLookup.Name = "btnCaccLookup";
			this.btnCaccLookup.pressWhenEnter = false;
			this.btnCaccLookup.Size = new System.Drawing.Size(20, 20);
			this.btnCaccLookup.TabIndex = 32;
			this.btnCaccLookup.TabStop = false;
			this.btnCaccLookup.Text = "..";
			this.btnCaccLookup.Click += new System.EventHandler(this.btnCaccLookup_Click);
			// 
			// ViewOrderInputVELTEVEL7
			// 
			this.Controls.Add(this.btnCaccLookup);
			this.Controls.Add(this.btnBuy);
			this.Controls.Add(this.btnSell);
			this.Name = "ViewOrderInputVELTEVEL7";
			this.Size = new System.Drawing.Size(227, 349);
			this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputVELTEVEL7_FormKeyDown);
			this.Controls.SetChildIndex(this.txtOrderType, 0);
			this.Controls.SetChildIndex(this.lblBS, 0);
			this.Controls.SetChildIndex(this.lblProductName, 0);
			this.Controls.SetChildIndex(this.lblPrice, 0);
			this.Controls.SetChildIndex(this.txtQty, 0);
			this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
			this.Controls.SetChildIndex(this.lblQty, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnAdvSetting, 0);
			this.Controls.SetChildIndex(this.btnClear, 0);
			this.Controls.SetChildIndex(this.txtProduct, 0);
			this.Controls.SetChildIndex(this.txtBS, 0);
			this.Controls.SetChildIndex(this.lblType, 0);
			this.Controls.SetChildIndex(this.lblCaccName, 0);
			this.Controls.SetChildIndex(this.btnShortcut, 0);
			this.Controls.SetChildIndex(this.txtPrice, 0);
			this.Controls.SetChildIndex(this.lblAdvSetting, 0);
			this.Controls.SetChildIndex(this.txtCacc, 0);
			this.Controls.SetChildIndex(this.lblRef, 0);
			this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
			this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
			this.Controls.SetChildIndex(this.btnSell, 0);
			this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
			this.Controls.SetChildIndex(this.lblCacc, 0);
			this.Controls.SetChildIndex(this.lblRef1, 0);
			this.Controls.SetChildIndex(this.lblAmt, 0);
			this.Controls.SetChildIndex(this.lblProduct, 0);
			this.Controls.SetChildIndex(this.cbLockBS, 0);
			this.Controls.SetChildIndex(this.btnMaxQty, 0);
			this.Controls.SetChildIndex(this.cbLockPrice, 0);
			this.Controls.SetChildIndex(this.cbLockQty, 0);
			this.Controls.SetChildIndex(this.cbLockType, 0);
			this.Controls.SetChildIndex(this.txtRef, 0);
			this.Controls.SetChildIndex(this.btnBuy, 0);
			this.Controls.SetChildIndex(this.txtRef1, 0);
			this.Controls.SetChildIndex(this.cbLockRef, 0);
			this.Controls.SetChildIndex(this.cbLockRef1, 0);
			this.Controls.SetChildIndex(this.picNotice, 0);
			this.Controls.SetChildIndex(this.cbLockCacc, 0);
			this.Controls.SetChildIndex(this.cbLockProduct, 0);
			this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
			this.Controls.SetChildIndex(this.btnCaccLookup, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region screen interface impl
		public override void initializeUI()
		{
			base.initializeUI();
			

			// Colors come from the shared buy/sell scheme, and the labels are reloaded through
			// ClientInfo.msg in place of the designer's "=" key text.
			btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
			btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
			btnBuy.Text = ClientInfo.msg("Lookup.B/S.B");
			btnSell.Text = ClientInfo.msg("Lookup.B/S.S");
		}

		protected override void resetValue()
		{
			base.resetValue();
			// The base reset runs first, so the edit ended here covers what it wrote to the
			// editing row.
			currentEditingRow(dsOrder.orders);
			endCurrentEdit(dsOrder.orders);
		}
		
		protected override void setBSColor(string l_bs)
		{
			base.setBSColor(l_bs);
		}

		private void btnBuy_Click(object sender, System.EventArgs e)
		{
			setBSBlag(BSFlag.Buy);
		}

		private void btnSell_Click(object sender, System.EventArgs e)
		{
			setBSBlag(BSFlag.Sell);
		}

		public override void resetScreen()
		{
			base.resetScreen();
			DataRow work_order = currentEditingRow(dsOrder.orders);
			// The color is read from the row after the base reset, so it matches the bs_flag that
			// the reset left there.
			setBSColor(work_order["bs_flag"].ToString());

			txtPrice.Enabled = txtPrice.Enabled && !cbLockPrice.Checked;									//if order price is locked, set the price ctrl disable
			
			ClientLib.setFirstControlFocus(FindForm());

		}
		

		private void debugOut(object a_msg, params object[] a_param){Library.debugOut(this, a_msg, a_param);}

		private void ViewOrderInputVELTEVEL7_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		#endregion

		private void btnCaccLookup_Click(object sender, System.EventArgs e)
		{
			// A null lookup result or blank text leaves the account untouched.
			if(txtCacc.showActiveClientList() != null){
				if(Library.isEmpty(txtCacc.Text) == false){
					txtCacc.setClientAccCode(txtCacc.Text);			//validate the input account code
				}
			}
		}

		private void uiButton2_Click(object sender, System.EventArgs e)
		{
			resetScreen();
		}
		#region misc setting
		protected override void setMiscSettings(Setting a_setting)
		{
		}

		protected override void getMiscSettings(Setting a_setting)
		{
		}


		#endregion

		private void txtQty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void txtProduct_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{
				Cursor.Current = Cursors.WaitCursor;
				// Only Return acts, and any other key just flashes the wait cursor until finally
				// restores it.
				if(e.KeyData == Keys.Return){
					// With fieldValidation off, the code is not resolved, but
					// validateActiveControl still runs.
					if(txtProduct.fieldValidation){
						txtProduct.setProductCode(txtProduct.Text);
					}
					validateActiveControl();
				}
			}catch(Exception ex){
				ClientLib.errHandle(this, ex);
				txtProduct.SelectAll();
			}
			finally{
				// Set Cursor back to default
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
