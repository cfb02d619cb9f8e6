/*
 * Lets the user pick a product from a tree dialog and then answer OK or Cancel. The tree button
 * creates a ViewSPSelectProduct on its first click and reuses it on later clicks. When that dialog
 * returns OK with a selected row, the row is stored and its exchange code, product code and name
 * become the button caption. The getters read product_id, product_code and exchange_code from the
 * stored row, so a caller reads them after this view's DialogResult is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using lib.ui;
using lib.ui.control;
using lib.ui.util;
using lib.common;
using lib.common.constant;

using obmeno.common.model;
using obmeno.common.service;

using obmeno.ui;
using obmeno.ui.context;
using obmeno.ui.util;
using obmeno.ui.entry.tenor;
using obmeno.ui.sp;
using obmeno.ui.contract;

namespace obmeno.ui.sp{
    public partial class ViewSPSelectProductInput : UIView{
        #region MTS Format Code

        public ViewSPSelectProductInput() : base(){
            InitializeComponent();
        }

        /// <summary>
        /// เริ่ม initialize object UI ต่างๆ
        /// โดย initialize เป็นรายวินโดว์
        /// </summary>
        public override void initializeUI(){
        }
        #endregion

        #region business code

/*<block id="eventhandler">*/

        private void btnOK_Click(object sender, EventArgs e){
            // The stored product is left as it is whichever of OK or Cancel is pressed, so the
            // caller should check DialogResult before using the getters.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e){
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnShowTree_Click(object sender, EventArgs e){
            // The tree view is built only on first use and then reused rather than rebuilt.
            if (viewSelectProduct == null){
                viewSelectProduct = new ViewSPSelectProduct();
            }
            // The pick is taken only on OK with a selected row; otherwise the earlier product and
            // caption stay unchanged.
            if (viewSelectProduct.ShowDialog(this) == DialogResult.OK && viewSelectProduct.findSelectedProduct() != null){
                product = viewSelectProduct.findSelectedProduct();
                // For example, a row with exchange_code X, product_code ABC and product_name Alpha
                // gives the caption "X ABC Alpha".
                btnShowTree.Text = product["exchange_code"] + " " + product["product_code"] + " " + product["product_name"];
            }
        }
/*</block>*/


        private void debugOut(Object a_msg, params Object[] a_param){
        }
        #endregion        
        #region additional code
        private ViewSPSelectProduct viewSelectProduct;
        // the product picked in the tree; null until one is picked
        private System.Data.DataRow product;

        public void setProductId(string a_product_id) {
        }

        public string getProductId() {
            // Each getter returns null until a product has been picked; after that it returns the
            // column value as text.
            return product == null ? null : product["product_id"].ToString();
        }

        public string getProductCode() {
            return product == null ? null : product["product_code"].ToString();
        }

        public string getExchangeCode() {
            return product == null ? null : product["exchange_code"].ToString();
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing){
            // Managed components are released only on an explicit Dispose call; on the finalizer
            // path disposing is false and they are left alone.
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private lib.ui.control.UILabel lb_product;
        private lib.ui.control.UIEButton btnOK;
        private lib.ui.control.UIEButton btnCancel;
        private lib.ui.control.UIEButton btnShowTree;

        /// <summary>
        /// The Windows Forms designer rewrites this method, so hand edits here can be lost.
        /// Controls added later sit lower in the z-order.
        /// </summary>
        private void InitializeComponent(){
            this.lb_product = new lib.ui.control.UILabel();
            this.btnOK = new lib.ui.control.UIEButton();
            this.btnCancel = new lib.ui.control.UIEButton();
            this.btnShowTree = new lib.ui.control.UIEButton();
            this.SuspendLayout();
            // 
            // lb_product
            // 
            this.lb_product.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.None | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Top)));
            this.lb_product.AutoEllipsis = true;
            this.lb_product.AutoSize = true;
            this.lb_product.Location = new System.Drawing.Point(28, 19);
            this.lb_product.Name = "lb_product";
            this.lb_product.Size = new System.Drawing.Size(130, 13);
            this.lb_product.TabIndex = 17;
            this.lb_product.Text = "#PRODUCT";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.ButtonType = lib.ui.control.UIButton.TYPE.GREEN;
            this.btnOK.Location = new System.Drawing.Point(395, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "=Btn.OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.ButtonType = lib.ui.control.UIButton.TYPE.DEFAULT;
            this.btnCancel.Location = new System.Drawing.Point(312, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "=Btn.Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnShowTree
            // 
            this.btnShowTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowTree.BackColor = System.Drawing.SystemColors.Control;
            this.btnShowTree.ButtonType = lib.ui.control.UIButton.TYPE.DEFAULT;
            this.btnShowTree.Location = new System.Drawing.Point(16, 44);
            this.btnShowTree.Name = "btnShowTree";
            this.btnShowTree.Size = new System.Drawing.Size(233, 23);
            this.btnShowTree.TabIndex = 15;
            this.btnShowTree.Click += new System.EventHandler(this.btnShowTree_Click);
            // 
            // ViewSPSelectProductInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lb_product);
            this.Controls.Add(this.btnShowTree);
            this.Controls.Add(this.btnOK);
            this.Name = "ViewSPSelectProductInput";
            this.Size = new System.Drawing.Size(490, 76);
            this.Text = "[ViewPriceQuoteSummary.AddProduct]";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
