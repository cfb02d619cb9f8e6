namespace obmeno.ui.margin
{
    partial class ViewMarginCalculator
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMarginCalculator));
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.lblMarginReq = new lib.ui.control.UILabel();
            this.viewMarginOrderDetail1 = new obmeno.ui.margin.ViewMarginOrderDetail();
            this.viewMarginPortfolioDetail1 = new obmeno.ui.margin.ViewMarginPortfolioDetail();
            this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
            this.btnDelete = new lib.ui.control.UIButton();
            this.viewMarginOrderInput1 = new obmeno.ui.margin.ViewMarginOrderInput();
            this.viewMarginOrderImport1 = new obmeno.ui.margin.ViewMarginOrderImport();
            this.txtMarginReq = new obmeno.control.TextBoxPrice();
            this.priceQuoteReceiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
            this.tabMarginDetail = new lib.ui.control.UITabControl();
            this.tabPgOrder = new System.Windows.Forms.TabPage();
            this.tabPgPortfolio = new System.Windows.Forms.TabPage();
            this.txtInitMarginReq = new obmeno.control.TextBoxPrice();
            this.lblInitMarginReq = new lib.ui.control.UILabel();
            this.txtExpectedIMargin = new obmeno.control.TextBoxPrice();
            this.lblExpectedIMargin = new lib.ui.control.UILabel();
            this.tabMarginDetail.SuspendLayout();
            this.tabPgOrder.SuspendLayout();
            this.tabPgPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(17, 493);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(350, 5);
            this.uiGroupBox1.TabIndex = 97;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "";
            // 
            // lblMarginReq
            // 
            this.lblMarginReq.Location = new System.Drawing.Point(41, 509);
            this.lblMarginReq.Name = "lblMarginReq";
            this.lblMarginReq.Size = new System.Drawing.Size(130, 25);
            this.lblMarginReq.TabIndex = 98;
            this.lblMarginReq.Text = "=ViewMarginCalculator.ProjMargin";
            // 
            // viewMarginOrderDetail1
            // 
            this.viewMarginOrderDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewMarginOrderDetail1.formGroupCode = ((short)(0));
            this.viewMarginOrderDetail1.Location = new System.Drawing.Point(3, 3);
            this.viewMarginOrderDetail1.Name = "viewMarginOrderDetail1";
            this.viewMarginOrderDetail1.scale_size = 0;
            this.viewMarginOrderDetail1.Size = new System.Drawing.Size(348, 231);
            this.viewMarginOrderDetail1.TabIndex = 101;
            this.viewMarginOrderDetail1.Tag = "";
            this.viewMarginOrderDetail1.ViewMarginCalculator = null;
            // 
            // viewMarginPortfolioDetail1
            // 
            this.viewMarginPortfolioDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewMarginPortfolioDetail1.formGroupCode = ((short)(0));
            this.viewMarginPortfolioDetail1.Location = new System.Drawing.Point(3, 3);
            this.viewMarginPortfolioDetail1.Name = "viewMarginPortfolioDetail1";
            this.viewMarginPortfolioDetail1.scale_size = 0;
            this.viewMarginPortfolioDetail1.Size = new System.Drawing.Size(348, 231);
            this.viewMarginPortfolioDetail1.TabIndex = 104;
            this.viewMarginPortfolioDetail1.Tag = "";
            this.viewMarginPortfolioDetail1.ViewMarginCalculator = null;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Location = new System.Drawing.Point(17, 313);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(350, 5);
            this.uiGroupBox2.TabIndex = 97;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "";
            // 
            // btnDelete
            // 
            this.btnDelete.imageSize = new System.Drawing.Size(24, 24);
            this.btnDelete.Location = new System.Drawing.Point(267, 277);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 109;
            this.btnDelete.Text = "=Btn.Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // viewMarginOrderInput1
            // 
            this.viewMarginOrderInput1.formGroupCode = ((short)(0));
            this.viewMarginOrderInput1.Location = new System.Drawing.Point(174, 326);
            this.viewMarginOrderInput1.MinimumSize = new System.Drawing.Size(200, 125);
            this.viewMarginOrderInput1.Name = "viewMarginOrderInput1";
            this.viewMarginOrderInput1.scale_size = 0;
            this.viewMarginOrderInput1.Size = new System.Drawing.Size(200, 161);
            this.viewMarginOrderInput1.TabIndex = 6;
            this.viewMarginOrderInput1.Tag = "";
            this.viewMarginOrderInput1.ViewMarginCalculator = null;
            // 
            // viewMarginOrderImport1
            // 
            this.viewMarginOrderImport1.formGroupCode = ((short)(0));
            this.viewMarginOrderImport1.Location = new System.Drawing.Point(12, 380);
            this.viewMarginOrderImport1.MinimumSize = new System.Drawing.Size(230, 100);
            this.viewMarginOrderImport1.Name = "viewMarginOrderImport1";
            this.viewMarginOrderImport1.scale_size = 0;
            this.viewMarginOrderImport1.Size = new System.Drawing.Size(230, 107);
            this.viewMarginOrderImport1.TabIndex = 3;
            this.viewMarginOrderImport1.Tag = "";
            this.viewMarginOrderImport1.ViewMarginCalculator = null;
            // 
            // txtMarginReq
            // 
            this.txtMarginReq.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMarginReq.FormatString = "n2";
            this.txtMarginReq.Location = new System.Drawing.Point(184, 509);
            this.txtMarginReq.Name = "txtMarginReq";
            this.txtMarginReq.ReadOnly = true;
            this.txtMarginReq.Size = new System.Drawing.Size(178, 20);
            this.txtMarginReq.TabIndex = 102;
            this.txtMarginReq.Value = resources.GetObject("txtMarginReq.Value");
            this.txtMarginReq.WordWrap = false;
            // 
            // tabMarginDetail
            // 
            this.tabMarginDetail.Controls.Add(this.tabPgOrder);
            this.tabMarginDetail.Controls.Add(this.tabPgPortfolio);
            this.tabMarginDetail.Location = new System.Drawing.Point(12, 8);
            this.tabMarginDetail.Name = "tabMarginDetail";
            this.tabMarginDetail.SelectedIndex = 0;
            this.tabMarginDetail.Size = new System.Drawing.Size(362, 263);
            this.tabMarginDetail.TabIndex = 110;
            this.tabMarginDetail.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabMarginDetail_Selected);
            // 
            // tabPgOrder
            // 
            this.tabPgOrder.Controls.Add(this.viewMarginOrderDetail1);
            this.tabPgOrder.Location = new System.Drawing.Point(4, 22);
            this.tabPgOrder.Name = "tabPgOrder";
            this.tabPgOrder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgOrder.Size = new System.Drawing.Size(354, 237);
            this.tabPgOrder.TabIndex = 0;
            this.tabPgOrder.Text = "=ViewMarginCalculator.Order";
            this.tabPgOrder.UseVisualStyleBackColor = true;
            // 
            // tabPgPortfolio
            // 
            this.tabPgPortfolio.Controls.Add(this.viewMarginPortfolioDetail1);
            this.tabPgPortfolio.Location = new System.Drawing.Point(4, 22);
            this.tabPgPortfolio.Name = "tabPgPortfolio";
            this.tabPgPortfolio.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgPortfolio.Size = new System.Drawing.Size(354, 237);
            this.tabPgPortfolio.TabIndex = 1;
            this.tabPgPortfolio.Text = "=ViewMarginCalculator.Portfolio";
            this.tabPgPortfolio.UseVisualStyleBackColor = true;
            // 
            // txtInitMarginReq
            // 
            this.txtInitMarginReq.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtInitMarginReq.FormatString = "n2";
            this.txtInitMarginReq.Location = new System.Drawing.Point(184, 534);
            this.txtInitMarginReq.Name = "txtInitMarginReq";
            this.txtInitMarginReq.ReadOnly = true;
            this.txtInitMarginReq.Size = new System.Drawing.Size(178, 20);
            this.txtInitMarginReq.TabIndex = 112;
            this.txtInitMarginReq.Value = resources.GetObject("txtInitMarginReq.Value");
            this.txtInitMarginReq.WordWrap = false;
            // 
            // lblInitMarginReq
            // 
            this.lblInitMarginReq.Location = new System.Drawing.Point(41, 534);
            this.lblInitMarginReq.Name = "lblInitMarginReq";
            this.lblInitMarginReq.Size = new System.Drawing.Size(130, 25);
            this.lblInitMarginReq.TabIndex = 111;
            this.lblInitMarginReq.Text = "=ViewMarginCalculator.InitProjMargin";
            // 
            // txtExpectedIMargin
            // 
            this.txtExpectedIMargin.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExpectedIMargin.FormatString = "n2";
            this.txtExpectedIMargin.Location = new System.Drawing.Point(184, 559);
            this.txtExpectedIMargin.Name = "txtExpectedIMargin";
            this.txtExpectedIMargin.ReadOnly = true;
            this.txtExpectedIMargin.Size = new System.Drawing.Size(178, 20);
            this.txtExpectedIMargin.TabIndex = 114;
            this.txtExpectedIMargin.Value = resources.GetObject("txtExpectedIMargin.Value");
            this.txtExpectedIMargin.WordWrap = false;
            // 
            // lblExpectedIMargin
            // 
            this.lblExpectedIMargin.Location = new System.Drawing.Point(41, 559);
            this.lblExpectedIMargin.Name = "lblExpectedIMargin";
            this.lblExpectedIMargin.Size = new System.Drawing.Size(130, 25);
            this.lblExpectedIMargin.TabIndex = 113;
            this.lblExpectedIMargin.Text = "=ViewMarginCalculator.ExpectedIMargin";
            // 
            // ViewMarginCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.txtExpectedIMargin);
            this.Controls.Add(this.lblExpectedIMargin);
            this.Controls.Add(this.txtInitMarginReq);
            this.Controls.Add(this.lblInitMarginReq);
            this.Controls.Add(this.tabMarginDetail);
            this.Controls.Add(this.viewMarginOrderInput1);
            this.Controls.Add(this.viewMarginOrderImport1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.txtMarginReq);
            this.Controls.Add(this.lblMarginReq);
            this.Name = "ViewMarginCalculator";
            this.Size = new System.Drawing.Size(386, 602);
            this.Controls.SetChildIndex(this.lblMarginReq, 0);
            this.Controls.SetChildIndex(this.txtMarginReq, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this.uiGroupBox2, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.viewMarginOrderImport1, 0);
            this.Controls.SetChildIndex(this.viewMarginOrderInput1, 0);
            this.Controls.SetChildIndex(this.tabMarginDetail, 0);
            this.Controls.SetChildIndex(this.lblInitMarginReq, 0);
            this.Controls.SetChildIndex(this.txtInitMarginReq, 0);
            this.Controls.SetChildIndex(this.lblExpectedIMargin, 0);
            this.Controls.SetChildIndex(this.txtExpectedIMargin, 0);
            this.tabMarginDetail.ResumeLayout(false);
            this.tabPgOrder.ResumeLayout(false);
            this.tabPgPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        lib.ui.control.UIGroupBox uiGroupBox1;
        lib.ui.control.UILabel lblMarginReq;
        obmeno.control.TextBoxPrice txtMarginReq;
        obmeno.ui.margin.ViewMarginOrderDetail viewMarginOrderDetail1;
        obmeno.ui.margin.ViewMarginPortfolioDetail viewMarginPortfolioDetail1;
        obmeno.pricefeed.PriceQuoteReceiver priceQuoteReceiver;
        obmeno.ui.margin.ViewMarginOrderImport viewMarginOrderImport1;
        obmeno.ui.margin.ViewMarginOrderInput viewMarginOrderInput1;
        lib.ui.control.UIGroupBox uiGroupBox2;
        lib.ui.control.UIButton btnDelete;
        lib.ui.control.UITabControl tabMarginDetail;
        private System.Windows.Forms.TabPage tabPgOrder;
        private System.Windows.Forms.TabPage tabPgPortfolio;
        obmeno.control.TextBoxPrice txtInitMarginReq;
        lib.ui.control.UILabel lblInitMarginReq;
        obmeno.control.TextBoxPrice txtExpectedIMargin;
        lib.ui.control.UILabel lblExpectedIMargin;
        #endregion
    }
}
