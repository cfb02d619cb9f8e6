namespace obmeno.ui
{
    partial class ViewOrderUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderUpdate));
            this.lbPrevOrdValueBuy = new System.Windows.Forms.Label();
            this.bindingUpdatedQty = new System.Windows.Forms.BindingSource(this.components);
            this.formContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingUpdatedQty)).BeginInit();
            this.SuspendLayout();
            // 
            // formContainer
            // 
            resources.ApplyResources(this.formContainer, "formContainer");
            // 
            // lbPrevOrdButSide
            // 
            resources.ApplyResources(this.lbPrevOrdButSide, "lbPrevOrdButSide");
            // 
            // lbLimitPrice
            // 
            resources.ApplyResources(this.lbLimitPrice, "lbLimitPrice");
            // 
            // lbPrevOrdId
            // 
            resources.ApplyResources(this.lbPrevOrdId, "lbPrevOrdId");
            // 
            // lbPrevOrdLimitOrderNo
            // 
            resources.ApplyResources(this.lbPrevOrdLimitOrderNo, "lbPrevOrdLimitOrderNo");
            // 
            // lbPrevOrdProdCode
            // 
            resources.ApplyResources(this.lbPrevOrdProdCode, "lbPrevOrdProdCode");
            // 
            // ibConfirm
            // 
            resources.ApplyResources(this.ibConfirm, "ibConfirm");
            // 
            // lbPrevOrdClientCode
            // 
            resources.ApplyResources(this.lbPrevOrdClientCode, "lbPrevOrdClientCode");
            // 
            // lbPrevOrdPriceBuy
            // 
            resources.ApplyResources(this.lbPrevOrdPriceBuy, "lbPrevOrdPriceBuy");
            // 
            // ibClose
            // 
            resources.ApplyResources(this.ibClose, "ibClose");
            // 
            // lbPrevOrdOrderType
            // 
            resources.ApplyResources(this.lbPrevOrdOrderType, "lbPrevOrdOrderType");
            // 
            // lbPrevOrdPriceSell
            // 
            resources.ApplyResources(this.lbPrevOrdPriceSell, "lbPrevOrdPriceSell");
            // 
            // ibCancel
            // 
            resources.ApplyResources(this.ibCancel, "ibCancel");
            // 
            // lbQtyType
            // 
            resources.ApplyResources(this.lbQtyType, "lbQtyType");
            // 
            // lbPrevOrdQtySell
            // 
            resources.ApplyResources(this.lbPrevOrdQtySell, "lbPrevOrdQtySell");
            // 
            // lbPriceType
            // 
            resources.ApplyResources(this.lbPriceType, "lbPriceType");
            // 
            // lbPrevOrdQtyBuy
            // 
            resources.ApplyResources(this.lbPrevOrdQtyBuy, "lbPrevOrdQtyBuy");
            // 
            // lbPrevOrdUnfillQtySell
            // 
            resources.ApplyResources(this.lbPrevOrdUnfillQtySell, "lbPrevOrdUnfillQtySell");
            // 
            // lbPrevOrdUnfillQtyBuy
            // 
            resources.ApplyResources(this.lbPrevOrdUnfillQtyBuy, "lbPrevOrdUnfillQtyBuy");
            // 
            // lbPrevOrdUnfillValueSell
            // 
            resources.ApplyResources(this.lbPrevOrdUnfillValueSell, "lbPrevOrdUnfillValueSell");
            // 
            // lbPrevOrdUnfillValueBuy
            // 
            resources.ApplyResources(this.lbPrevOrdUnfillValueBuy, "lbPrevOrdUnfillValueBuy");
            // 
            // lbPrevOrdValueSell
            // 
            resources.ApplyResources(this.lbPrevOrdValueSell, "lbPrevOrdValueSell");
            // 
            // lbStkCode
            // 
            resources.ApplyResources(this.lbStkCode, "lbStkCode");
            // 
            // lbStkName
            // 
            resources.ApplyResources(this.lbStkName, "lbStkName");
            // 
            // lbAccId
            // 
            resources.ApplyResources(this.lbAccId, "lbAccId");
            // 
            // tbAccId
            // 
            resources.ApplyResources(this.tbAccId, "tbAccId");
            // 
            // lbQty
            // 
            resources.ApplyResources(this.lbQty, "lbQty");
            // 
            // lbPrice
            // 
            resources.ApplyResources(this.lbPrice, "lbPrice");
            // 
            // tbQty
            // 
            resources.ApplyResources(this.tbQty, "tbQty");
            // 
            // tbPrice
            // 
            resources.ApplyResources(this.tbPrice, "tbPrice");
            // 
            // tbFillPrice
            // 
            resources.ApplyResources(this.tbFillPrice, "tbFillPrice");
            // 
            // tbFillQty
            // 
            resources.ApplyResources(this.tbFillQty, "tbFillQty");
            // 
            // tbOrdStatus
            // 
            resources.ApplyResources(this.tbOrdStatus, "tbOrdStatus");
            // 
            // lbOrdStatus
            // 
            resources.ApplyResources(this.lbOrdStatus, "lbOrdStatus");
            // 
            // lbFillQty
            // 
            resources.ApplyResources(this.lbFillQty, "lbFillQty");
            // 
            // lbFillPrice
            // 
            resources.ApplyResources(this.lbFillPrice, "lbFillPrice");
            // 
            // tbStkCode
            // 
            resources.ApplyResources(this.tbStkCode, "tbStkCode");
            // 
            // tbStkName
            // 
            resources.ApplyResources(this.tbStkName, "tbStkName");
            // 
            // lbMktIdCode
            // 
            resources.ApplyResources(this.lbMktIdCode, "lbMktIdCode");
            // 
            // tbMktIdCode
            // 
            resources.ApplyResources(this.tbMktIdCode, "tbMktIdCode");
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            // 
            // ibClearAll
            // 
            resources.ApplyResources(this.ibClearAll, "ibClearAll");
            // 
            // lbPrevOrdExecType
            // 
            resources.ApplyResources(this.lbPrevOrdExecType, "lbPrevOrdExecType");
            // 
            // lbPrevOrdMinQty
            // 
            resources.ApplyResources(this.lbPrevOrdMinQty, "lbPrevOrdMinQty");
            // 
            // lbPrevOrdTradeSide
            // 
            resources.ApplyResources(this.lbPrevOrdTradeSide, "lbPrevOrdTradeSide");
            // 
            // lbPrevOrdTimeType
            // 
            resources.ApplyResources(this.lbPrevOrdTimeType, "lbPrevOrdTimeType");
            // 
            // tbOrderValueUpdate
            // 
            resources.ApplyResources(this.tbOrderValueUpdate, "tbOrderValueUpdate");
            // 
            // lbOrderValueBuySell
            // 
            resources.ApplyResources(this.lbOrderValueBuySell, "lbOrderValueBuySell");
            // 
            // lbShortSell
            // 
            resources.ApplyResources(this.lbShortSell, "lbShortSell");
            // 
            // lbPrevOrdTradingType
            // 
            resources.ApplyResources(this.lbPrevOrdTradingType, "lbPrevOrdTradingType");
            // 
            // lbPrevOrdDueDate
            // 
            resources.ApplyResources(this.lbPrevOrdDueDate, "lbPrevOrdDueDate");
            // 
            // bindingUpdatedQty
            // 
            this.bindingUpdatedQty.DataSource = typeof(double);
            // 
            // lbPrevOrdValueBuy
            // 
            this.lbPrevOrdValueBuy.BackColor = System.Drawing.Color.Gainsboro;
            this.lbPrevOrdValueBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbPrevOrdValueBuy, "lbPrevOrdValueBuy");
            this.lbPrevOrdValueBuy.ForeColor = System.Drawing.Color.Black;
            this.lbPrevOrdValueBuy.Name = "lbPrevOrdValueBuy";
            // 
            // ViewOrderUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewOrderUpdate";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderUpdate_FormKeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewOrderUpdate_FormKeyPress);
            this.Load += new System.EventHandler(this.ViewOrderUpdate_Load);
            this.formContainer.ResumeLayout(false);
            this.formContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingUpdatedQty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
