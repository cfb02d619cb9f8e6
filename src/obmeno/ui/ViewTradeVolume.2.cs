/*
 * Shows a text summary of one client's trade volume in one product. The client account, exchange
 * and product boxes each trigger a reload when their validated value changes, and the refresh
 * button reloads on demand. validateInput gates the event-driven reloads. getTradeVol queries the
 * trading engine service, builds a fixed-width report of totals and per-price executed quantities,
 * and writes it to a multiline box. The client and product shown last are kept in two fields, so
 * validating an unchanged pair does not query again.
 */
using System; 
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data; 

using lib.info;
using lib.ui.controls;
using lib.util;
using lib.service;
using lib.ui.control;
using obmeno.order;
using obmeno.info;

namespace obmeno.ui
{
	 
	public class ViewTradeVolume : lib.ui.form.UIFunctionFormView
	{
		private System.ComponentModel.IContainer components = null; 

        private lib.ui.control.UILabel uiLabel1;
        private obmeno.control.TextBoxClient txtClientACC;
        private lib.ui.control.UILabel uiLabel2;
        private obmeno.control.TextBoxProduct txtProduct;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UILabel lblClientName;
        private obmeno.control.TextBoxExchange txtExchange;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UIButton btnRefresh;
        private lib.ui.control.UITextBox txtTradeVol;
        /// <summary>
        /// Client id and product id of the report now on screen, set at the end of getTradeVol and
        /// compared in validateInput; both start null.
        /// </summary>
        private string oldClientAccValue;
		private string oldStockCodeValue; 

		public ViewTradeVolume()
		{
			InitializeComponent();
			init();
		}

		public override void initializeUI()
		{ 
			base.initializeUI();
		} 

		#region clean up code
		 
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Web Form Designer generated code

		private void InitializeComponent()
		{ 
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.lblClientName = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.btnRefresh = new lib.ui.control.UIButton();
            this.txtTradeVol = new lib.ui.control.UITextBox();
            this.txtClientACC = new obmeno.control.TextBoxClient();
            this.txtExchange = new obmeno.control.TextBoxExchange();
            this.txtProduct = new obmeno.control.TextBoxProduct();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(13, 32);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(76, 20);
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "=Cacc";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(13, 58);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(76, 20);
            this.uiLabel2.TabIndex = 3;
            this.uiLabel2.Text = "=Product";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(13, 81);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(76, 23);
            this.uiLabel3.TabIndex = 6;
            this.uiLabel3.Text = "=Name";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new System.Drawing.Point(95, 81);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(209, 23);
            this.lblClientName.TabIndex = 7;
            this.lblClientName.Text = "";
            this.lblClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(13, 0);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(267, 29);
            this.uiLabel4.TabIndex = 18;
            this.uiLabel4.Text = "=TradeAmt";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefresh
            // 
            this.btnRefresh.imageSize = new System.Drawing.Size(24, 24);
            this.btnRefresh.Location = new System.Drawing.Point(16, 110);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 19;
            this.btnRefresh.Text = "=Btn.Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtTradeVol
            // 
            this.txtTradeVol.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTradeVol.Location = new System.Drawing.Point(16, 139);
            this.txtTradeVol.Multiline = true;
            this.txtTradeVol.Name = "txtTradeVol";
            this.txtTradeVol.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTradeVol.selectOnEntry = false;
            this.txtTradeVol.Size = new System.Drawing.Size(280, 249);
            this.txtTradeVol.TabIndex = 20;
            this.txtTradeVol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTradeVol_KeyPress);            
            // 
            // txtClientACC
            // 
            this.txtClientACC.Callback = null;
            this.txtClientACC.Location = new System.Drawing.Point(95, 32);
            this.txtClientACC.Name = "txtClientACC";
            this.txtClientACC.Size = new System.Drawing.Size(185, 20);
            this.txtClientACC.TabIndex = 2;
            this.txtClientACC.Validated += new System.EventHandler(this.txtClientACC_OnValidated);
            // 
            // txtExchange
            // 
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.bindingDataMember = "exchange_code";
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTradeVolume));
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout1;
            this.txtExchange.DisplayMember = "";
            this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.txtExchange.Location = new System.Drawing.Point(95, 58);
            this.txtExchange.lookupKey = "TRADING_EXCHANGE";
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(109, 20);
            this.txtExchange.TabIndex = 3;
            this.txtExchange.ValueMember = "";
            this.txtExchange.ValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(221, 58);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(59, 20);
            this.txtProduct.TabIndex = 4;
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_OnValidated);
            // 
            // ViewTradeVolume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.txtTradeVol);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.txtClientACC);
            this.Controls.Add(this.txtExchange);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.lblClientName);
            this.Name = "ViewTradeVolume";
            this.Size = new System.Drawing.Size(318, 406);
            this.Controls.SetChildIndex(this.lblClientName, 0);
            this.Controls.SetChildIndex(this.uiLabel3, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.txtExchange, 0);
            this.Controls.SetChildIndex(this.txtClientACC, 0);
            this.Controls.SetChildIndex(this.uiLabel4, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.txtTradeVol, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion 
		protected void init()
		{ 
		}

		private void txtClientACC_OnValidated(object sender, EventArgs e)
		{
			if(validateInput())
			{
                getTradeVol();
			}

			// The name label follows the account box whether or not the report reloads, and clears
			// when the box holds no valid account.
			if (txtClientACC.lastValidCaccId != null)
            {
                lblClientName.Text = txtClientACC.clientInfo["name"].ToString();
            }
            else
            {
                lblClientName.Text = "";
            }
        }

		private void txtProduct_OnValidated(object sender, EventArgs e)
		{
			if(validateInput())
			{
				getTradeVol();
			} 
		}

        /// <summary>
        /// Builds the whole report in one pass: a product header, four total lines, then a buy
        /// section and a sell section. Each section lists one price line per executed row and ends
        /// with a dashed rule and the executed sum. Lines are 36 characters wide: price
        /// left-aligned in 21 columns, quantity right-aligned in 15.
        /// </summary>
        protected void getTradeVol()
        {
            // The header assumes productInfo is filled. validateInput checks this for event-driven
            // calls, and btnRefresh checks it before calling in here.
            String body = txtProduct.productInfo["product_code"].ToString() + " (" + txtProduct.productInfo["name"].ToString() + ")" + Environment.NewLine +
                          string.Format("{0,-36}", (new string('-', 36)  + Environment.NewLine));
            StringBuilder bResult = new StringBuilder();
            StringBuilder sResult = new StringBuilder();
            int Buy_Qty = 0;
            int Sell_Qty = 0;
            int Buy_Outstand = 0;
            int Sell_Outstand = 0;
            int Total_Buy = 0;
            int Total_Sell = 0; 
     
            String sBS = "";
            String sTotalBuy = "";
            String sTotalSell = "";
            String sOustandBuy = "";
            String sOustandSell = "";
            int width = 0;
            
            ITradingEngine trading = (ITradingEngine)ObjectRepository.getServerService(
                                                MTSServiceNames.TradingEngine); 
            // Rows carry bs_flag, price, qty, exec_qty and os_qty; when none come back, the buy
            // and sell sections stay empty and every total prints as 0.
            DataTable dt = trading.getTradeVolmue(txtClientACC.lastValidCaccId, txtProduct.productInfo["product_id"].ToString(), 
                                                  ClientInfo.CurrentLogonUser); 
            
            
            
            if (dt.Rows.Count > 0)
            {
                width = 36;
                sBS = Library.getLocalizedString(ClientInfo.CurrentLanguage, "[GrpBuyVolSummary]");
                // For any language other than "eng", the pad width shrinks by the label's own
                // length. With width 36, a 6-character label is padded to 30 characters, while an
                // English label is padded to 36.
                if (ClientInfo.CurrentLanguage != "eng")
                {
                    width = width - sBS.Length;
                }
                bResult.Append(string.Format("{0,-" + width + "}", sBS) + Environment.NewLine); 
                DataRow[] resultHasBuy = dt.Select("bs_flag='B'");
                for (int i = 0; i < resultHasBuy.Length; i++)
                {
                    // Rows with an empty exec_qty still count toward qty and os_qty, but are left
                    // out of the executed volume.
                    if (!Library.isEmpty(resultHasBuy[i]["exec_qty"]))
                    {                       
                        Buy_Qty += Library.toInt(resultHasBuy[i]["exec_qty"]);
                        Total_Buy += Library.toInt(resultHasBuy[i]["qty"]);
                        Buy_Outstand += Library.toInt(resultHasBuy[i]["os_qty"]);
                        // Price is rounded to 3 decimals and left-aligned in 21 columns; a row
                        // executed for 500 ends its line with 500 in columns 34 to 36.
                        bResult.Append(string.Format("{0,-21}{1,15}", Library.round(Library.toDecimal(resultHasBuy[i]["price"]),3).ToString(), resultHasBuy[i]["exec_qty"]) + Environment.NewLine);
                    }
                    else
                    {
                        Total_Buy += Library.toInt(resultHasBuy[i]["qty"]);
                        Buy_Outstand += Library.toInt(resultHasBuy[i]["os_qty"]);
                    }
                }
                bResult.Append(string.Format("{0,-36}", (new string('-', 36) + Environment.NewLine)));
                // The executed sum is right-aligned across the full 36 columns, so it sits under
                // the quantity column.
                bResult.Append(string.Format("{0,36}", Buy_Qty) + Environment.NewLine);
                
                width = 36;
                sBS = Library.getLocalizedString(ClientInfo.CurrentLanguage, "[GrpSellVolSummary]");
                if (ClientInfo.CurrentLanguage != "eng")
                {
                    width = width - sBS.Length;
                }
                sResult.Append(string.Format("{0,-" + width + "}", sBS) + Environment.NewLine); 
                // Sell rows follow the same rules as buy rows and go into their own builder.
                DataRow[] resultHasSell = dt.Select("bs_flag='S'");
                for (int i = 0; i < resultHasSell.Length; i++)
                {
                    if (!Library.isEmpty(resultHasSell[i]["exec_qty"]))
                    {
                        Sell_Qty += Library.toInt(resultHasSell[i]["exec_qty"]);
                        Total_Sell += Library.toInt(resultHasSell[i]["qty"]);
                        Sell_Outstand += Library.toInt(resultHasSell[i]["os_qty"]);                        
                        sResult.Append(string.Format("{0,-21}{1,15}", Library.round(Library.toDecimal(resultHasSell[i]["price"]),3).ToString(), resultHasSell[i]["exec_qty"]) + Environment.NewLine);
                    }
                    else
                    {
                        Total_Sell += Library.toInt(resultHasSell[i]["qty"]);
                        Sell_Outstand += Library.toInt(resultHasSell[i]["os_qty"]);
                    }
                }
                sResult.Append(string.Format("{0,-36}", (new string('-', 36) + Environment.NewLine)));
                sResult.Append(string.Format("{0,36}", Sell_Qty) + Environment.NewLine);
            }

            // Total lines use a 21-column label field and a 15-column right-aligned number; as
            // above, the label field shrinks by the label length for non-English labels.
            width = 21;
            sTotalBuy = Library.getLocalizedString(ClientInfo.CurrentLanguage, "[TotalBuy]");
            if (ClientInfo.CurrentLanguage != "eng")
            {
                width = width - sTotalBuy.Length;
            }
            String TDtotalBuy = string.Format("{0,-" + width + "}{1,15}", sTotalBuy, Total_Buy) + Environment.NewLine ;

            width = 21;
            sOustandBuy = Library.getLocalizedString(ClientInfo.CurrentLanguage, "[TotalOutstandBuy]");
            if (ClientInfo.CurrentLanguage != "eng")
            {
                width = width - sOustandBuy.Length;
            }
            String TDBuy = string.Format("{0,-" + width + "}{1,15}", sOustandBuy, Buy_Outstand) + Environment.NewLine;

            width = 21;
            sTotalSell = Library.getLocalizedString(ClientInfo.CurrentLanguage, "[TotalSell]");
            if (ClientInfo.CurrentLanguage != "eng")
            {
                width = width - sTotalSell.Length;
            }
            String TDtotalSell = string.Format("{0,-" + width + "}{1,15}", sTotalSell, Total_Sell) + Environment.NewLine;

            width = 21;
            sOustandSell = Library.getLocalizedString(ClientInfo.CurrentLanguage, "[TotalOutstandSell]");
            if (ClientInfo.CurrentLanguage != "eng")
            {
                width = width - sOustandSell.Length;
            }
            String TDSell = string.Format("{0,-" + width + "}{1,15}", sOustandSell, Sell_Outstand) + Environment.NewLine; 

            txtTradeVol.Text = body + Environment.NewLine +
                               TDtotalBuy + TDBuy + TDtotalSell + TDSell + Environment.NewLine +
                               bResult.ToString() + Environment.NewLine + sResult.ToString();
            // Recording the pair shown lets validateInput skip reloads until the client or product
            // changes.
            oldClientAccValue = txtClientACC.lastValidCaccId;
            oldStockCodeValue = txtProduct.productInfo["product_id"].ToString(); 
        }
         
		private void txtExchange_ValueChanged(object sender, System.EventArgs e)
        {
            // The exchange code is handed to the product box before validateInput runs, so the
            // product box holds the new code when it is checked.
            txtProduct.exchangeCode = txtExchange.Text;
			if(validateInput())
			{
				getTradeVol();
			} 
        }
		 
		/// <summary>
		/// Returns true only for a valid product whose client and product ids differ from the last
		/// report. An unchanged pair gives false, so repeated Validated events do not query again.
		/// </summary>
		private bool validateInput()
		{
			if(! txtProduct.isValidProduct()) return false;

			if( txtClientACC.lastValidCaccId == oldClientAccValue && txtProduct.productInfo["product_id"].ToString() == oldStockCodeValue )
            {
                return false;
            }  
			return true;
		}

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Unlike the event handlers, this skips the unchanged-pair check, so a refresh reloads
            // whenever the product is valid.
            if (!txtProduct.isValidProduct()) return;
            getTradeVol(); 
        }

        private void txtTradeVol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled stops typed characters from entering the report box.
            e.Handled = true; 
        }
    }
}
