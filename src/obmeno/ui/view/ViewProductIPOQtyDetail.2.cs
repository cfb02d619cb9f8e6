/*
 * Lists IPO application quantities with their amounts in a read-only, row-select grid keyed on
 * qty, and supplies an input form for entering a row. ViewProductIPOQtyDetailInput binds a
 * quantity box to qty and a numeric box to amount in its own tableData. Its OK and Cancel buttons
 * are placed below those boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.info;
using System.Collections.Generic;
using lib.util;
using obmeno.ui;
using lib.data;




namespace obmeno.ui.view
{
    public class ViewProductIPOQtyDetail : UIDetailInputView
    {
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private UIGridColumnStyle gsQty;
        private UIGridColumnStyle gsAmt;
        private System.ComponentModel.IContainer components;

        public ViewProductIPOQtyDetail()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the container-held components are released here, and only on an explicit
                // Dispose. base.Dispose runs either way.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAmt = new lib.ui.control.UIGridColumnStyle(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            gridData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>data</Caption><Columns Collection=\"true\"><Column0 ID=\"qty\"><Caption>qty</Caption><DataMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>0</Position><TextAlignment>Far</TextAlignment></Column0><Column1 ID=\"amount\"><Caption>amount</Caption><DataMember>amount</DataMember><FormatString>c</FormatString><Key>amount</Key><Position>1</Position><TextAlignment>Far</TextAlignment></Column1></Columns><GroupCondition ID=\"\" /><Key>data</Key></RootTable></GridEXLayoutData>";
            this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowSelect;
            this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsQty,
            this.gsAmt});
            // 
            // tableData
            // 
            this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "qty";
            this.dataColumn1.DataType = typeof(decimal);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "amount";
            this.dataColumn2.DataType = typeof(decimal);
            // 
            // gsQty
            // 
            this.gsQty.dataType = lib.info.DataType.DECIMAL;
            this.gsQty.decimalPlaces = 0;
            this.gsQty.headerText = "=ApplyQty";
            this.gsQty.key = "qty";
            // 
            // gsAmt
            // 
            this.gsAmt.dataType = lib.info.DataType.DECIMAL;
            this.gsAmt.headerText = "=ApplyAmt";
            this.gsAmt.key = "amount";
            // 
            // ViewProductIPOQtyDetail
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gridData});
            this.keyFields = "qty";
            this.keyFieldsErrorMsg = "[Qty]";
            this.Name = "ViewProductIPOQtyDetail";
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each call returns a new input form instance.
        /// </summary>
        protected override  UIDetailDataRowInputView createInputView()
        {
            return new ViewProductIPOQtyDetailInput();
        }
    }

    public class ViewProductIPOQtyDetailInput : UIDetailDataRowInputView
    {
        /// <summary>
        /// Bound to the qty column of this form's tableData. It starts at 0 with lotSize 0.
        /// </summary>
        private obmeno.control.TextBoxQty txtQty;
        private UILabel uiLabel5;
        private UILabel uiLabel1;
        /// <summary>
        /// Bound to the amount column of the same tableData as txtQty.
        /// </summary>
        private UINumericTextBox uiNumericTextBox1;
        private System.ComponentModel.Container components = null;

        public ViewProductIPOQtyDetailInput()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

         #region Component Designer generated code
        private void InitializeComponent()
        {
            this.txtQty = new obmeno.control.TextBoxQty();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(136, 68);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(32, 68);
            // 
            // txtQty
            // 
            this.txtQty.bindingDataMember = "qty";
            this.txtQty.bindingDataSource = this.tableData;
            this.txtQty.lotSize = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.Location = new System.Drawing.Point(88, 8);
            this.txtQty.Name = "txtQty";
            this.txtQty.TabIndex = 79;
            this.txtQty.Text = "0";
            this.txtQty.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.WordWrap = false;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 8);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(76, 23);
            this.uiLabel5.TabIndex = 77;
            this.uiLabel5.Text = "=ApplyQty";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 36);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(76, 23);
            this.uiLabel1.TabIndex = 80;
            this.uiLabel1.Text = "=ApplyAmt";
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "amount";
            this.uiNumericTextBox1.bindingDataSource = this.tableData;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(88, 36);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.TabIndex = 81;
            this.uiNumericTextBox1.Text = "0.00";
            this.uiNumericTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox1.WordWrap = false;
            this.uiNumericTextBox1.TextChanged += new System.EventHandler(this.uiNumericTextBox1_TextChanged);
            // 
            // ViewProductIPOQtyDetailInput
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiNumericTextBox1,
            this.uiLabel1,
            this.txtQty,
            this.uiLabel5,
            this.btnCancel,
            this.btnOK});
            this.Name = "ViewProductIPOQtyDetailInput";
            this.Size = new System.Drawing.Size(224, 108);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void uiNumericTextBox1_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void txtQty_TextChanged(object sender, System.EventArgs e)
        {

        }
    }
}
