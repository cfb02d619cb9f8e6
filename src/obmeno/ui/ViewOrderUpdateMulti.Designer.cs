namespace obmeno.ui
{
    partial class ViewOrderUpdateMulti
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
            this.pnMain = new lib.ui.layout.UIPanel();
            this.gbOrderList = new System.Windows.Forms.GroupBox();
            this.txtOrdersCount = new System.Windows.Forms.TextBox();
            this.lbOrdersCount = new lib.ui.control.UILabel();
            this.ibPriceSel = new lib.ui.form.action.UIButtonAction();
            this.tbPrice = new lib.ui.form.action.UITextBoxActionNumeric(1, 0, true, 13, int.MaxValue, 0.1D);
            this.lbPrice = new lib.ui.control.UILabel();
            this.ibExit = new lib.ui.form.action.UIButtonAction();
            this.ibUpdate = new lib.ui.form.action.UIButtonAction();
            this.contextMenuPrice = new lib.ui.control.UIContextMenu(this.components);
            this.lbTotalQty = new lib.ui.control.UILabel();
            this.lbSelCriteria = new lib.ui.control.UILabel();
            this.cbSelCriteria = new lib.ui.form.action.UIComboBoxAction();
            this.cbTotalQty = new lib.ui.form.action.UIComboBoxAction();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.lbExpiryDate = new lib.ui.control.UILabel();
            this.dtpExpiryDate = new System.Windows.Forms.DateTimePicker();
            this.gbDepthChart = new System.Windows.Forms.GroupBox();
            this.CBStkSpdOdr = new System.Windows.Forms.CheckBox();
            this.ibPriceTrend = new lib.ui.form.action.UIButtonAction();
            this.toolTipOUMulti = new System.Windows.Forms.ToolTip(this.components);
            this.gbOrderGridFormat = new System.Windows.Forms.GroupBox();
            this.dgPendingOrderDtlMulti = new lib.ui.control.UIGridExView();
            this.gbOperationFormat = new System.Windows.Forms.GroupBox();
            this.btnOUMExpand = new System.Windows.Forms.Button();
            this.gbOrderUpdateMulti = new System.Windows.Forms.GroupBox();
            this.BtnQCN = new System.Windows.Forms.Button();
            this.BtnMid = new System.Windows.Forms.Button();
            this.BtnOBV = new System.Windows.Forms.Button();
            this.BtnDPM = new System.Windows.Forms.Button();
            this.BtnSAA = new System.Windows.Forms.Button();
            this.BtnPRFC = new System.Windows.Forms.Button();
            this.btnExpExcel = new System.Windows.Forms.Button();
            this.cbDate = new System.Windows.Forms.CheckBox();
            this.lbTextColor = new lib.ui.control.UILabel();
            this.cbTextColor = new lib.ui.form.action.UIComboBoxAction();
            this.bindingUpdatedPrice = new System.Windows.Forms.BindingSource(this.components);
            this.bindingUpdatedQty = new System.Windows.Forms.BindingSource(this.components);
            this.bindingExpDate = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSelCriteria = new System.Windows.Forms.BindingSource(this.components);
            this.pnMain.SuspendLayout();
            this.gbOrderList.SuspendLayout();
            this.gbOrderGridFormat.SuspendLayout();
            this.gbOperationFormat.SuspendLayout();
            this.gbOrderUpdateMulti.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderUpdateMulti));
            this.pnMain.BackColor = System.Drawing.Color.LightGray;
            this.pnMain.Controls.Add(this.gbOrderList);
            this.pnMain.Controls.Add(this.ibPriceSel);
            this.pnMain.Controls.Add(this.tbPrice);
            this.pnMain.Controls.Add(this.lbPrice);
            this.pnMain.Controls.Add(this.ibExit);
            this.pnMain.Controls.Add(this.ibUpdate);
            this.pnMain.Controls.Add(this.lbTotalQty);
            this.pnMain.Controls.Add(this.lbSelCriteria);
            this.pnMain.Controls.Add(this.cbSelCriteria);
            this.pnMain.Controls.Add(this.cbTotalQty);
            this.pnMain.Controls.Add(this.txtTotalQty);
            this.pnMain.Controls.Add(this.lbExpiryDate);
            this.pnMain.Controls.Add(this.dtpExpiryDate);
            this.pnMain.Controls.Add(this.gbDepthChart);
            this.pnMain.Controls.Add(this.CBStkSpdOdr);
            this.pnMain.Controls.Add(this.ibPriceTrend);
            this.pnMain.Controls.Add(this.gbOrderGridFormat);
            this.pnMain.Controls.Add(this.gbOperationFormat);
            this.pnMain.Controls.Add(this.gbOrderUpdateMulti);
            this.pnMain.Controls.Add(this.lbTextColor);
            this.pnMain.Controls.Add(this.cbTextColor);
            this.pnMain.FixedSize = new System.Drawing.Size(570, 421);
            resources.ApplyResources(this.pnMain, "pnMain");
            this.pnMain.FormCaption = "";
            this.pnMain.Name = "pnMain";
            // 
            // gbOrderList
            // 
            resources.ApplyResources(this.gbOrderList, "gbOrderList");
            this.gbOrderList.Controls.Add(this.txtOrdersCount);
            this.gbOrderList.Controls.Add(this.lbOrdersCount);
            this.gbOrderList.Name = "gbOrderList";
            this.gbOrderList.TabStop = false;
            // 
            // txtOrdersCount
            // 
            resources.ApplyResources(this.txtOrdersCount, "txtOrdersCount");
            this.txtOrdersCount.BackColor = System.Drawing.Color.White;
            this.txtOrdersCount.Name = "txtOrdersCount";
            this.txtOrdersCount.ReadOnly = true;
            // 
            // lbOrdersCount
            // 
            resources.ApplyResources(this.lbOrdersCount, "lbOrdersCount");
            this.lbOrdersCount.Name = "lbOrdersCount";
            // 
            // ibPriceSel
            // 
            resources.ApplyResources(this.ibPriceSel, "ibPriceSel");
            this.ibPriceSel.Name = "ibPriceSel";
            this.ibPriceSel.UseVisualStyleBackColor = true;
            this.ibPriceSel.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // tbPrice
            // 
            resources.ApplyResources(this.tbPrice, "tbPrice");
            this.tbPrice.BackColor = System.Drawing.Color.White;
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.IsFloat = true;
            // 
            // lbPrice
            // 
            resources.ApplyResources(this.lbPrice, "lbPrice");
            this.lbPrice.Name = "lbPrice";
            // 
            // ibExit
            // 
            resources.ApplyResources(this.ibExit, "ibExit");
            this.ibExit.Name = "ibExit";
            this.ibExit.UseVisualStyleBackColor = true;
            this.ibExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ibUpdate
            // 
            resources.ApplyResources(this.ibUpdate, "ibUpdate");
            this.ibUpdate.Name = "ibUpdate";
            this.ibUpdate.UseVisualStyleBackColor = true;
            this.ibUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // contextMenuPrice
            // 
            this.contextMenuPrice.ContextMenuHightlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            this.contextMenuPrice.ActionPerformed += new lib.ui.control.UIContextMenu.ContextMenuActionHandler(this.contextMenuPrice_ActionPerformed);
            // 
            // lbTotalQty
            // 
            resources.ApplyResources(this.lbTotalQty, "lbTotalQty");
            this.lbTotalQty.Name = "lbTotalQty";
            // 
            // lbSelCriteria
            // 
            resources.ApplyResources(this.lbSelCriteria, "lbSelCriteria");
            this.lbSelCriteria.Name = "lbSelCriteria";
            // 
            // cbSelCriteria
            // 
            resources.ApplyResources(this.cbSelCriteria, "cbSelCriteria");
            this.cbSelCriteria.Name = "cbSelCriteria";
            // 
            // cbTotalQty
            // 
            resources.ApplyResources(this.cbTotalQty, "cbTotalQty");
            this.cbTotalQty.Name = "cbTotalQty";
            // 
            // txtTotalQty
            // 
            resources.ApplyResources(this.txtTotalQty, "txtTotalQty");
            this.txtTotalQty.BackColor = System.Drawing.Color.White;
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.ReadOnly = true;
            // 
            // lbExpiryDate
            // 
            resources.ApplyResources(this.lbExpiryDate, "lbExpiryDate");
            this.lbExpiryDate.ForeColor = System.Drawing.Color.Black;
            this.lbExpiryDate.Name = "lbExpiryDate";
            // 
            // dtpExpiryDate
            // 
            resources.ApplyResources(this.dtpExpiryDate, "dtpExpiryDate");
            this.dtpExpiryDate.BackColor = System.Drawing.Color.White;
            this.dtpExpiryDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpExpiryDate.CalendarForeColor = System.Drawing.Color.Black;
            this.dtpExpiryDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpExpiryDate.CalendarTitleBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dtpExpiryDate.CalendarTitleForeColor = System.Drawing.SystemColors.ButtonFace;
            this.dtpExpiryDate.CalendarTrailingForeColor = System.Drawing.SystemColors.ScrollBar;
            this.dtpExpiryDate.Checked = false;
            this.dtpExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.Value = new System.DateTime(2005, 12, 20, 17, 1, 0, 484);
            // 
            // gbDepthChart
            // 
            resources.ApplyResources(this.gbDepthChart, "gbDepthChart");
            this.gbDepthChart.Name = "gbDepthChart";
            this.gbDepthChart.TabStop = false;
            // 
            // CBStkSpdOdr
            // 
            resources.ApplyResources(this.CBStkSpdOdr, "CBStkSpdOdr");
            this.CBStkSpdOdr.Checked = true;
            this.CBStkSpdOdr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBStkSpdOdr.ForeColor = System.Drawing.Color.Black;
            this.CBStkSpdOdr.Name = "CBStkSpdOdr";
            this.CBStkSpdOdr.UseVisualStyleBackColor = true;
            // 
            // ibPriceTrend
            // 
            resources.ApplyResources(this.ibPriceTrend, "ibPriceTrend");
            this.ibPriceTrend.Name = "ibPriceTrend";
            this.ibPriceTrend.UseVisualStyleBackColor = true;
            // 
            // toolTipOUMulti
            // 
            this.toolTipOUMulti.AutoPopDelay = 500000000;
            this.toolTipOUMulti.InitialDelay = 500;
            this.toolTipOUMulti.ReshowDelay = 50;
            // 
            // gbOrderGridFormat
            // 
            resources.ApplyResources(this.gbOrderGridFormat, "gbOrderGridFormat");
            this.gbOrderGridFormat.Controls.Add(this.dgPendingOrderDtlMulti);
            this.gbOrderGridFormat.Name = "gbOrderGridFormat";
            this.gbOrderGridFormat.TabStop = false;
            // 
            // dgPendingOrderDtlMulti
            // 
            resources.ApplyResources(this.dgPendingOrderDtlMulti, "dgPendingOrderDtlMulti");
            this.dgPendingOrderDtlMulti.Name = "dgPendingOrderDtlMulti";
            // 
            // gbOperationFormat
            // 
            resources.ApplyResources(this.gbOperationFormat, "gbOperationFormat");
            this.gbOperationFormat.Controls.Add(this.btnOUMExpand);
            this.gbOperationFormat.Name = "gbOperationFormat";
            this.gbOperationFormat.TabStop = false;
            // 
            // btnOUMExpand
            // 
            this.btnOUMExpand.Image = global::obmeno.ui.Properties.Resources.Excel;
            resources.ApplyResources(this.btnOUMExpand, "btnOUMExpand");
            this.btnOUMExpand.Name = "btnOUMExpand";
            this.btnOUMExpand.UseVisualStyleBackColor = true;
            // 
            // gbOrderUpdateMulti
            // 
            resources.ApplyResources(this.gbOrderUpdateMulti, "gbOrderUpdateMulti");
            this.gbOrderUpdateMulti.Controls.Add(this.lbExpiryDate);
            this.gbOrderUpdateMulti.Controls.Add(this.dtpExpiryDate);
            this.gbOrderUpdateMulti.Controls.Add(this.BtnQCN);
            this.gbOrderUpdateMulti.Controls.Add(this.BtnMid);
            this.gbOrderUpdateMulti.Controls.Add(this.BtnOBV);
            this.gbOrderUpdateMulti.Controls.Add(this.BtnDPM);
            this.gbOrderUpdateMulti.Controls.Add(this.BtnSAA);
            this.gbOrderUpdateMulti.Controls.Add(this.BtnPRFC);
            this.gbOrderUpdateMulti.Controls.Add(this.ibUpdate);
            this.gbOrderUpdateMulti.Controls.Add(this.ibExit);
            this.gbOrderUpdateMulti.Controls.Add(this.ibPriceSel);
            this.gbOrderUpdateMulti.Controls.Add(this.tbPrice);
            this.gbOrderUpdateMulti.Controls.Add(this.lbPrice);
            this.gbOrderUpdateMulti.Controls.Add(this.lbTotalQty);
            this.gbOrderUpdateMulti.Controls.Add(this.cbSelCriteria);
            this.gbOrderUpdateMulti.Controls.Add(this.lbSelCriteria);
            this.gbOrderUpdateMulti.Controls.Add(this.cbTotalQty);
            this.gbOrderUpdateMulti.Controls.Add(this.txtTotalQty);
            this.gbOrderUpdateMulti.Name = "gbOrderUpdateMulti";
            this.gbOrderUpdateMulti.TabStop = false;
            // 
            // BtnQCN
            // 
            resources.ApplyResources(this.BtnQCN, "BtnQCN");
            this.BtnQCN.Name = "BtnQCN";
            this.BtnQCN.UseVisualStyleBackColor = true;
            this.BtnQCN.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // BtnMid
            // 
            resources.ApplyResources(this.BtnMid, "BtnMid");
            this.BtnMid.Name = "BtnMid";
            this.BtnMid.UseVisualStyleBackColor = true;
            this.BtnMid.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // BtnOBV
            // 
            resources.ApplyResources(this.BtnOBV, "BtnOBV");
            this.BtnOBV.Name = "BtnOBV";
            this.BtnOBV.UseVisualStyleBackColor = true;
            this.BtnOBV.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // BtnDPM
            // 
            resources.ApplyResources(this.BtnDPM, "BtnDPM");
            this.BtnDPM.Name = "BtnDPM";
            this.BtnDPM.UseVisualStyleBackColor = true;
            this.BtnDPM.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // BtnSAA
            // 
            resources.ApplyResources(this.BtnSAA, "BtnSAA");
            this.BtnSAA.Name = "BtnSAA";
            this.BtnSAA.UseVisualStyleBackColor = true;
            this.BtnSAA.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // BtnPRFC
            // 
            resources.ApplyResources(this.BtnPRFC, "BtnPRFC");
            this.BtnPRFC.Name = "BtnPRFC";
            this.BtnPRFC.UseVisualStyleBackColor = true;
            this.BtnPRFC.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // btnExpExcel
            // 
            resources.ApplyResources(this.btnExpExcel, "btnExpExcel");
            this.btnExpExcel.Name = "btnExpExcel";
            this.btnExpExcel.UseVisualStyleBackColor = false;
            // 
            // cbDate
            // 
            resources.ApplyResources(this.cbDate, "cbDate");
            this.cbDate.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.cbDate.Name = "cbDate";
            this.cbDate.UseVisualStyleBackColor = true;
            // 
            // lbTextColor
            // 
            resources.ApplyResources(this.lbTextColor, "lbTextColor");
            this.lbTextColor.Name = "lbTextColor";
            // 
            // cbTextColor
            // 
            resources.ApplyResources(this.cbTextColor, "cbTextColor");
            this.cbTextColor.Name = "cbTextColor";
            // 
            // bindingUpdatedPrice
            // 
            this.bindingUpdatedPrice.DataSource = typeof(double);
            // 
            // bindingUpdatedQty
            // 
            this.bindingUpdatedQty.DataSource = typeof(double);
            // 
            // bindingExpDate
            // 
            this.bindingExpDate.DataSource = typeof(System.DateTime);
            // 
            // bindingSelCriteria
            // 
            this.bindingSelCriteria.DataSource = typeof(float);
            // 
            // ViewOrderUpdateMulti
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnMain);
            this.Name = "ViewOrderUpdateMulti";
            this.Load += new System.EventHandler(this.ViewOrderUpdateMulti_Load);
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            this.gbOrderList.ResumeLayout(false);
            this.gbOrderList.PerformLayout();
            this.gbOrderGridFormat.ResumeLayout(false);
            this.gbOperationFormat.ResumeLayout(false);
            this.gbOrderUpdateMulti.ResumeLayout(false);
            this.gbOrderUpdateMulti.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private lib.ui.layout.UIPanel pnMain;
        private lib.ui.control.UILabel lbPrice;
        private System.Windows.Forms.TextBox txtTotalQty;
        private lib.ui.control.UILabel lbTotalQty;
        private lib.ui.form.action.UIButtonAction ibExit;
        private lib.ui.form.action.UIButtonAction ibUpdate;
        private lib.ui.control.UIContextMenu contextMenuPrice;
        private lib.ui.control.UILabel lbSelCriteria;
        private lib.ui.form.action.UIComboBoxAction cbTotalQty;
        private lib.ui.form.action.UIComboBoxAction cbSelCriteria;
        private System.Windows.Forms.DateTimePicker dtpExpiryDate;
        private lib.ui.control.UILabel lbExpiryDate;
        private System.Windows.Forms.GroupBox gbDepthChart;
        private System.Windows.Forms.CheckBox CBStkSpdOdr;
        private lib.ui.form.action.UIButtonAction ibPriceTrend;
        private System.Windows.Forms.GroupBox gbOrderList;
        private System.Windows.Forms.TextBox txtOrdersCount;
        private lib.ui.control.UILabel lbOrdersCount;
        private lib.ui.form.action.UIButtonAction ibPriceSel;
        private lib.ui.form.action.UITextBoxActionNumeric tbPrice;
        private System.Windows.Forms.GroupBox gbOperationFormat;
        private System.Windows.Forms.ToolTip toolTipOUMulti;
        private System.Windows.Forms.GroupBox gbOrderGridFormat;
        private lib.ui.control.UIGridExView dgPendingOrderDtlMulti;
        private System.Windows.Forms.Button btnOUMExpand;
        private System.Windows.Forms.GroupBox gbOrderUpdateMulti;
        private System.Windows.Forms.Button BtnQCN;
        private System.Windows.Forms.Button BtnMid;
        private System.Windows.Forms.Button BtnOBV;
        private System.Windows.Forms.Button BtnDPM;
        private System.Windows.Forms.Button BtnSAA;
        private System.Windows.Forms.Button BtnPRFC;
        private System.Windows.Forms.Button btnExpExcel;
        private System.Windows.Forms.CheckBox cbDate;
        private lib.ui.control.UILabel lbTextColor;
        private lib.ui.form.action.UIComboBoxAction cbTextColor;
        private System.Windows.Forms.BindingSource bindingUpdatedPrice;
        private System.Windows.Forms.BindingSource bindingUpdatedQty;
        private System.Windows.Forms.BindingSource bindingExpDate;
        private System.Windows.Forms.BindingSource bindingSelCriteria;
        private System.Collections.ArrayList ShortcutFunctions = new System.Collections.ArrayList();
        private System.Collections.ArrayList MenuItems = new System.Collections.ArrayList();
        private System.Collections.ArrayList ToolBarItems = new System.Collections.ArrayList();
    }
}
