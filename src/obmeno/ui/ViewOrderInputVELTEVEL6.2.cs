/*
 * Order-entry control that adds a price-quote grid to the inherited order form and places orders
 * from it. Double-clicking a bid, ask or first-level buy/sell cell fills the single order row with
 * that row's product, the cell's price and the txtNewQty quantity, then clicks btnSave. The
 * SaveBefore handler can show a confirmation dialog and cancel the save. The quote grid's settings
 * are saved and restored through the other_setting field, and txtNewQty is kept in step with the
 * row's qty column.
 */
#pragma warning disable 108

namespace obmeno.ui {
using System;
using System.Drawing;
using System.Data;
using System.Web;
using System.Windows.Forms;
using lib.ui.control;
using lib.info;
using System.ComponentModel;
using lib.util;
using lib.xml;
using Janus.Windows.GridEX;

public class ViewOrderInputVELTEVEL6 : ViewOrderInputVELTEVEL {	
	private ViewPriceQuoteList viewPQ;
	private UILabel lblMaxSpread;
	private UICheckBox cbShowConfirm;
	private System.Windows.Forms.NumericUpDown txtMaxSpread;
	private UICheckBox cbSellPortfolio;
	/// <summary>
	/// Quantity used for quote-grid orders; the designer hides the inherited txtQty.
	/// </summary>
	private obmeno.control.TextBoxQty txtNewQty;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Used only by viewPQ_RowClick to compute the price limit for the bid/ask spread check.
	/// </summary>
	private obmeno.control.ClientPriceSpreadChecker psChecker = new obmeno.control.ClientPriceSpreadChecker();
    #region Init
    public ViewOrderInputVELTEVEL6() {
		InitializeComponent();
    }

	public ViewOrderInputVELTEVEL6(string a_mode) {
		InitializeComponent();
		setMode(a_mode);
	}

    private void setMode(string a_mode) {
        // Only "ADV" shows the controls tagged "ADV"; any other mode leaves lblMaxSpread,
        // txtMaxSpread and cbSellPortfolio hidden as the designer set them.
        if(a_mode == "ADV") {
            Library.setControlsVisible(this, "ADV", true);
        }
    }
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	override protected void Dispose( bool disposing )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL6));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.viewPQ = new ViewPriceQuoteList();
            this.lblMaxSpread = new UILabel();
            this.cbShowConfirm = new UICheckBox();
            this.txtMaxSpread = new System.Windows.Forms.NumericUpDown();
            this.cbSellPortfolio = new UICheckBox();
            this.txtNewQty = new obmeno.control.TextBoxQty();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxSpread)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(224, 128);
            this.lblPrice.Size = new System.Drawing.Size(40, 20);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(584, 5);
            this.lblQty.Size = new System.Drawing.Size(32, 20);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(508, 128);
            this.btnSave.Size = new System.Drawing.Size(76, 20);
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
            this.txtBS.Location = new System.Drawing.Point(100, 80);
            this.txtBS.Size = new System.Drawing.Size(100, 22);
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(24, 4);
            this.lblCacc.Size = new System.Drawing.Size(60, 20);
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(84, 5);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(44, 104);
            this.lblProduct.Size = new System.Drawing.Size(56, 20);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(100, 104);
            this.txtProduct.Size = new System.Drawing.Size(100, 22);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(44, 80);
            this.lblBS.Size = new System.Drawing.Size(56, 20);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(260, 128);
            this.txtPrice.Size = new System.Drawing.Size(60, 22);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(324, 128);
            this.txtQty.Size = new System.Drawing.Size(72, 22);
            this.txtQty.Visible = false;
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(206, 4);
            this.lblCaccName.Size = new System.Drawing.Size(172, 20);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(196, 104);
            this.lblProductName.Size = new System.Drawing.Size(220, 20);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.Location = new System.Drawing.Point(436, 5);
            this.txtOrderType.Size = new System.Drawing.Size(124, 22);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(556, 104);
            this.btnAdvSetting.Size = new System.Drawing.Size(28, 24);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(380, 5);
            this.lblType.Size = new System.Drawing.Size(52, 20);
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(532, 104);
            this.btnShortcut.Size = new System.Drawing.Size(28, 24);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(556, 80);
            this.btnClear.Size = new System.Drawing.Size(28, 24);
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(192, 8);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(416, 104);
            this.lblAdvSetting.Size = new System.Drawing.Size(116, 20);
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(428, 128);
            this.lblAmt.Size = new System.Drawing.Size(80, 20);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(36, 158);
            this.btnPriceMinus1.Visible = false;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(60, 159);
            this.btnPriceAdd1.Visible = false;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(36, 136);
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(60, 136);
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(90, 153);
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(194, 158);
            // 
            // txtRef1
            // 
            this.txtRef1.Location = new System.Drawing.Point(90, 158);
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(90, 140);
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(90, 145);
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(194, 149);
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(136, 143);
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(98, 187);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(700, 5);
            this.cbLockQty.TabIndex = 43;
            this.cbLockQty.Visible = true;
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(165, 187);
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(143, 187);
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(176, 5);
            this.cbLockCacc.TabIndex = 42;
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(562, 5);
            this.cbLockType.TabIndex = 44;
            this.cbLockType.Visible = true;
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(315, 153);
            // 
            // viewPQ
            // 
            this.viewPQ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewPQ.Location = new System.Drawing.Point(0, 57);
            this.viewPQ.Name = "viewPQ";
            this.viewPQ.scale_size = ((short)(0));
            this.viewPQ.Size = new System.Drawing.Size(724, 191);
            this.viewPQ.TabIndex = 23;
            this.viewPQ.Tag = "";
            this.viewPQ.Load += new EventHandler(this.viewPQ_Load);
            this.viewPQ.RowClick += new MouseEventHandler(this.viewPQ_RowClick);
            // 
            // lblMaxSpread
            // 
            this.lblMaxSpread.Location = new System.Drawing.Point(434, 35);
            this.lblMaxSpread.Name = "lblMaxSpread";
            this.lblMaxSpread.Size = new System.Drawing.Size(232, 23);
            this.lblMaxSpread.TabIndex = 45;
            this.lblMaxSpread.Tag = "ADV";
            this.lblMaxSpread.Text = "=ViewOrderInputVELTEVEL6.MaxBidAskSpread";
            this.lblMaxSpread.Visible = false;
            // 
            // cbShowConfirm
            // 
            this.cbShowConfirm.dataType = lib.info.DataType.Bool;
            this.cbShowConfirm.Location = new System.Drawing.Point(12, 35);
            this.cbShowConfirm.Name = "cbShowConfirm";
            this.cbShowConfirm.Size = new System.Drawing.Size(232, 16);
            this.cbShowConfirm.TabIndex = 46;
            this.cbShowConfirm.Text = "=ViewOrderInputVELTEVEL6.ShowConfirmBox";
            // 
            // txtMaxSpread
            // 
            this.txtMaxSpread.Location = new System.Drawing.Point(671, 35);
            this.txtMaxSpread.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMaxSpread.Name = "txtMaxSpread";
            this.txtMaxSpread.Size = new System.Drawing.Size(44, 22);
            this.txtMaxSpread.TabIndex = 47;
            this.txtMaxSpread.Tag = "ADV";
            this.txtMaxSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMaxSpread.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMaxSpread.Visible = false;
            // 
            // cbSellPortfolio
            // 
            this.cbSellPortfolio.dataType = lib.info.DataType.Bool;
            this.cbSellPortfolio.Location = new System.Drawing.Point(260, 35);
            this.cbSellPortfolio.Name = "cbSellPortfolio";
            this.cbSellPortfolio.Size = new System.Drawing.Size(204, 16);
            this.cbSellPortfolio.TabIndex = 48;
            this.cbSellPortfolio.Tag = "ADV";
            this.cbSellPortfolio.Text = "=ViewOrderInputVELTEVEL6.SellPortfolio";
            this.cbSellPortfolio.Visible = false;
            // 
            // txtNewQty
            // 
            this.txtNewQty.bindingDataMember = "";
            this.txtNewQty.changeSize = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtNewQty.Location = new System.Drawing.Point(620, 5);
            this.txtNewQty.lotSize = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNewQty.Name = "txtNewQty";
            this.txtNewQty.Size = new System.Drawing.Size(76, 22);
            this.txtNewQty.TabIndex = 49;
            this.txtNewQty.Text = "0";
            this.txtNewQty.Value = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtNewQty.WordWrap = false;
            // 
            // ViewOrderInputVELTEVEL6
            // 
            this.Controls.Add(this.cbSellPortfolio);
            this.Controls.Add(this.lblMaxSpread);
            this.Controls.Add(this.txtMaxSpread);
            this.Controls.Add(this.cbShowConfirm);
            this.Controls.Add(this.viewPQ);
            this.Controls.Add(this.txtNewQty);
            this.Name = "ViewOrderInputVELTEVEL6";
            this.Size = new System.Drawing.Size(724, 248);
            this.SaveBefore += new System.ComponentModel.CancelEventHandler(this.ViewOrderInputVELTEVEL6_SaveBefore);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.txtNewQty, 0);
            this.Controls.SetChildIndex(this.viewPQ, 0);
            this.Controls.SetChildIndex(this.cbShowConfirm, 0);
            this.Controls.SetChildIndex(this.txtMaxSpread, 0);
            this.Controls.SetChildIndex(this.lblMaxSpread, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.cbSellPortfolio, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxSpread)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
		#endregion
    #endregion

    #region Debug
    private void debugOut(object a_msg, params object[] a_param) {
		Library.debugOut(this, a_msg, a_param);
   }
    #endregion

    #region ViewOrderInput

    public override void initializeUI() {
        base.initializeUI();

        viewPQ.setExchange(this.txtProduct.exchangeCode);
        this.viewPQ.setMessage(ClientInfo.msg("ViewOrderInputVELTEVEL6.Msg1"));

        funcShortcutEnabled = true;
        // Turns off the inherited order-input shortcuts and leaves the function shortcuts on.
        orderInputShortcutEnabled = false;
    }

    protected override void resetValue() {
                
		base.resetValue();
		DataRow l_row = this.currentEditingRow(dsOrder.orders);
		// A locked quantity keeps its current value through a reset; otherwise the box takes the
		// reset row's qty.
		if(!this.cbLockQty.Checked) {
			this.txtNewQty.Value = Library.toDecimal(l_row["qty"]);
		}
		this.endCurrentEdit(dsOrder.orders);
    }

	public override string getMiscSettings() {
		// Commits pending bound edits first so the row read below is current, then stores
		// txtNewQty before the base class serializes the row.
		this.endCurrentEdit(dsOrder.orders);
		DataRow l_row = this.currentEditingRow(dsOrder.orders);
		l_row["qty"] = Library.toDecimal(this.txtNewQty.Value);
		this.endCurrentEdit(dsOrder.orders);

		return base.getMiscSettings();
	}

    protected override void getMiscSettings(ViewOrderInput.Setting a_setting) {
        a_setting.other_setting = viewPQ.getMiscSettings();
    }

    protected override void setMiscSettings(ViewOrderInput.Setting a_setting) {
        viewPQ.setMiscSettings( a_setting.other_setting );
    }

    public override bool isExchangeSupported(string a_exchange) {
        // Returns false for every exchange.
        return false;
    }

	private void viewPQ_RowClick(object sender, MouseEventArgs e) {
        // Acts only on a left-button double-click that lands on both a row and a column.
        if(e.Clicks > 1 && e.Button == MouseButtons.Left) {
		    string l_colName = viewPQ.grid.getColumnNameFromPoint(e.X, e.Y);
            DataRow l_PQRow = viewPQ.grid.getRowFromPoint(e.X, e.Y);

            if(l_PQRow != null && l_colName != null) {
                    if(
                    l_colName.StartsWith(pricefeed.PQMapping.getAttribute(pricefeed.PQ.AttrCode.sell1).fieldName + "_") ||
                    l_colName.StartsWith(pricefeed.PQMapping.getAttribute(pricefeed.PQ.AttrCode.buy1).fieldName + "_") ||
                    l_colName == "bid" || l_colName == "ask"
                    ) {
					string l_exchCode = l_PQRow["exchange_code"].ToString();
                    string l_productCode = l_PQRow["product_code"].ToString();

                    // The spread check runs only while txtMaxSpread is visible, which the designer
                    // sets false.
                    if(txtMaxSpread.Visible) {
                        decimal l_bidPrice = Library.toDecimal(l_PQRow["bid"]);
                        decimal l_askPrice = Library.toDecimal(l_PQRow["ask"]);

                        // A missing side (zero bid or ask) stops the order with an AppException.
                        if(l_bidPrice == 0 || l_askPrice == 0) {
                            throw new lib.exception.AppException("ViewOrderInputVELTEVELError.NoBidOrAsk");
                        }

					    DataRow l_product = obmeno.info.MTSClientInfo.getProductByCode(l_exchCode, l_productCode);

						decimal l_tickSize = psChecker.getPrice(Library.toDecimal(l_product["decimal_denom"]), l_product["ps_code"].ToString(), l_product["product_sub_type"].ToString(), l_bidPrice, (int) txtMaxSpread.Value);
						// The order is refused when the ask is above the price that psChecker
						// derives from the bid and the allowed spread.
						if(l_tickSize < l_askPrice){
							throw new Exception(lblMaxSpread.Text + " = " + txtMaxSpread.Value);
						}
                    }

                    // A cell may hold several lines, so only the text before the first newline
                    // character is parsed as the price.
                    decimal l_price = Library.toDecimal(l_PQRow[l_colName].ToString().Split(Environment.NewLine.ToCharArray())[0]);
                    string l_bsFlag = null;

					// The bid and sell1 columns give a sell order; ask and buy1 give a buy. Any
					// other column leaves the flag null, so nothing is saved.
					if( 
						l_colName == "bid"  ||
						l_colName.StartsWith(pricefeed.PQMapping.getAttribute(pricefeed.PQ.AttrCode.sell1).fieldName) 
						) {
						l_bsFlag = obmeno.order.BSFlag.Sell;
					} else if(
						l_colName == "ask" || 
						l_colName.StartsWith(pricefeed.PQMapping.getAttribute(pricefeed.PQ.AttrCode.buy1).fieldName)) {
						l_bsFlag = obmeno.order.BSFlag.Buy;
					}

                    if(!Library.isEmpty(l_bsFlag)) {
					    this.endCurrentEdit(dsOrder.orders);
					    // Always edits the first row of the orders table.
					    obmeno.order.DSOrders.ordersRow l_new_order = dsOrder.orders[0];

                        l_new_order.bs_flag = l_bsFlag;
                        l_new_order.exchange_code = l_exchCode;
                        l_new_order.product_code = l_productCode;
                        this.txtProduct.setProductCode(l_productCode);
                        l_new_order.price = l_price;

						l_new_order.qty = Library.toDecimal(this.txtNewQty.Value);

						// In sell-portfolio mode a sell is capped at the portfolio quantity, for
						// example Min(500, 300) gives 300.
						if(this.cbSellPortfolio.Visible 
                            && this.cbSellPortfolio.Checked 
                            && l_bsFlag == obmeno.order.BSFlag.Sell
                            )
                            l_new_order.qty = Math.Min(l_new_order.qty, getMaxSellPortfolioQty());

                        this.endCurrentEdit(dsOrder.orders);
                        this.forceComponentBGColor(viewPQ, l_bsFlag);

					    // Submits at once; ViewOrderInputVELTEVEL6_SaveBefore may still cancel it.
					    btnSave.PerformClick();
                    }

                } //if
            } //if
        } //if
	}

	private void ViewOrderInputVELTEVEL6_SaveBefore(object sender, System.ComponentModel.CancelEventArgs e) {
        // The dialog appears only when the box is checked and the user setting confirm_new_order
        // is false.
        if(cbShowConfirm.Checked 
            && !obmeno.info.MTSClientInfo.getUserInfoSetting("confirm_new_order")
        ) {
            ViewOrderInputConfirmation l_view = new ViewOrderInputConfirmation(confirmBoxX, confirmBoxY);
            l_view.setOrder(dsOrder);
            DialogResult l_result = l_view.ShowDialog(this);
            // Keeps the dialog's last position so the next confirmation opens in the same place.
            confirmBoxX = l_view.X_Pos;
            confirmBoxY = l_view.Y_Pos;

            // Cancel stops the save; any other result lets it go on.
            if(l_result == DialogResult.Cancel) {
                e.Cancel = true;
            }
        }
    }

	private void viewPQ_Load(object sender, System.EventArgs e) {
	}
    #endregion
}
}
