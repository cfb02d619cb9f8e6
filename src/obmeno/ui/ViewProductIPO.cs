/*
 * A data-entry view edits one header record together with a quantity table and an application
 * table, all three held in the base class's shared dataset and bound to the grids and fields laid
 * out below. Clearing the dataset seeds default values into the header row. Saving requires at
 * least one quantity row, stamps each newly added header row with a fresh id, the logon user and
 * the server time, and then recomputes the application rows from the quantity table through
 * updateAmt. Toolbar actions and buttons export through the report service, replace the quantity
 * rows from an uploaded file and open email and export dialogs, while showIPOInfo reuses the same
 * view as a read-only modal window.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using lib.util;
using lib.service;

using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.ui.util;
using Janus.Windows.GridEX;
using lib.data;
using System.Text;
using System.Data;
using lib.info;
using obmeno.info;
using System.IO;
using obmeno.control;

namespace obmeno.ui {
    /// <summary>
    /// Editable view whose load, clear, save and delete steps are driven by the inherited
    /// datasetControl, with txtProductCode registered as the key field control.
    /// </summary>
    public class ViewProductIPO:lib.ui.appform.UIControlFormView {
        private UILabel uiLabel7;
		private UIDateTimePicker uiDateTimePicker1;
		private UIDateTimePicker dtCancelBefore;
		private UILabel uiLabel4;
		private UIDateTimePicker uiDateTimePicker2;
		private UILabel uiLabel1;
		private UIDateTimePicker uiDateTimePicker3;
		private UILabel uiLabel2;
		private UILabel uiLabel3;
		private UITextBox uiTextBox1;
		private UINumericTextBox uiNumericTextBox2;
		private UILabel uiLabel9;
		private UIGroupBox uiGroupBox1;
		private UILabel uiLabel6;
        private TextBoxPrice txtPrice;
		private UILabel uiLabel8;
		private System.Windows.Forms.TabPage pageInfo;
		private System.Windows.Forms.TabPage pageQty;
		private UIRadioGroupBox uiRadioGroupBox1;
		private UILabel uiLabel11;
		private UINumericTextBox uiNumericTextBox1;
		private UILabel uiLabel12;
		private UINumericTextBox uiNumericTextBox3;
		/// <summary>
		/// Quantity rows whose key and amount columns form the lookup table used by updateAmt; the
		/// upload button replaces its contents wholesale.
		/// </summary>
		private System.Data.DataTable tableQty;
		private lib.ui.collection.ControlComponent controlComponent1;
		private UITextBox txtExchange;
		private UITextBox uiTextBox2;
		private UILabel uiLabel10;
		private System.Windows.Forms.TabPage pageApp;
		/// <summary>
		/// Application rows whose amount, loan and interest columns are overwritten by updateAmt;
		/// the grid showing them has insert, edit and delete turned off.
		/// </summary>
		private System.Data.DataTable tableApp;
		private lib.ui.control.UITextBox txtProductCode;
		/// <summary>
		/// Header table; the handlers below read and write its current editing row, and
		/// btnExportCCASS reads its first row.
		/// </summary>
		private System.Data.DataTable tableIPO;
		private lib.ui.control.UITabControl pagesIPO;
		private obmeno.ui.view.ViewProductIPOQtyDetail viewIPOQty;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private lib.ui.control.UIButton btnExportCCASS;
		private lib.ui.control.UICheckBox uiCheckBox1;
		private lib.ui.control.UIDateTimePicker uiDateTimePicker4;
		private lib.ui.control.UIDateTimePicker uiDateTimePicker5;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UILabel uiLabel13;
		private lib.ui.control.UILabel uiLabel14;
		private lib.ui.control.UINumericTextBox uiNumericTextBox4;
		private lib.ui.control.UILabel uiLabel15;
		private lib.ui.control.UINumericTextBox uiNumericTextBox5;
		private obmeno.ui.view.ViewProductIPOAppDetail viewIPOApp;
        private lib.ui.control.UIButton btnSetRemark;
        private lib.ui.control.UILabel uiLabel16;
        private lib.ui.control.UITextBox txtAppRemark;
        private lib.ui.control.UILabel uiLabel17;
        private lib.ui.control.UITextBox uiTextBox3;
        private lib.ui.control.UINumericTextBox uiNumericTextBox6;
        private lib.ui.control.UILabel uiLabel18;
        private lib.ui.form.UITaskAction uiTaskAction1;
        private lib.ui.form.UITaskAction tbExport;
		private lib.ui.control.UIDateTimePicker uiDateTimePicker6;
		private lib.ui.control.UILabel uiLabel19;
		private System.Windows.Forms.OpenFileDialog openFileDialogIPOQty;
		private lib.ui.control.UIButton btnUploadQty;
        private UILabel uiLabel20;
        private UINumericTextBox uiNumericTextBox7;
        private UILabel uiLabel21;
        private UINumericTextBox uiNumericTextBox8;
        private UICheckBox uiCheckBox2;
        private lib.ui.form.UITaskAction uiTaskAction2;
        private lib.ui.form.UITaskAction uiTaskAction3;
        private lib.ui.form.UITaskAction tbEmailResult;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent has to run first, because it creates every control and hooks up
        /// every event handler that the rest of the class uses.
        /// </summary>
        public ViewProductIPO() {
            InitializeComponent();

			init();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewProductIPO));
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.uiDateTimePicker1 = new lib.ui.control.UIDateTimePicker();
			this.tableIPO = new System.Data.DataTable();
			this.dtCancelBefore = new lib.ui.control.UIDateTimePicker();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiDateTimePicker2 = new lib.ui.control.UIDateTimePicker();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiDateTimePicker3 = new lib.ui.control.UIDateTimePicker();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
			this.uiLabel9 = new lib.ui.control.UILabel();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.txtPrice = new obmeno.control.TextBoxPrice();
			this.pagesIPO = new lib.ui.control.UITabControl();
			this.pageInfo = new System.Windows.Forms.TabPage();
			this.uiLabel19 = new lib.ui.control.UILabel();
			this.uiDateTimePicker6 = new lib.ui.control.UIDateTimePicker();
			this.uiTextBox3 = new lib.ui.control.UITextBox();
			this.uiLabel17 = new lib.ui.control.UILabel();
			this.uiLabel13 = new lib.ui.control.UILabel();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.uiDateTimePicker5 = new lib.ui.control.UIDateTimePicker();
			this.uiDateTimePicker4 = new lib.ui.control.UIDateTimePicker();
			this.uiRadioGroupBox1 = new lib.ui.control.UIRadioGroupBox();
			this.uiLabel21 = new lib.ui.control.UILabel();
			this.uiNumericTextBox8 = new lib.ui.control.UINumericTextBox();
			this.uiLabel20 = new lib.ui.control.UILabel();
			this.uiNumericTextBox7 = new lib.ui.control.UINumericTextBox();
			this.uiNumericTextBox6 = new lib.ui.control.UINumericTextBox();
			this.uiLabel18 = new lib.ui.control.UILabel();
			this.uiNumericTextBox5 = new lib.ui.control.UINumericTextBox();
			this.uiLabel15 = new lib.ui.control.UILabel();
			this.uiLabel14 = new lib.ui.control.UILabel();
			this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
			this.uiNumericTextBox3 = new lib.ui.control.UINumericTextBox();
			this.uiLabel12 = new lib.ui.control.UILabel();
			this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
			this.uiLabel11 = new lib.ui.control.UILabel();
			this.pageQty = new System.Windows.Forms.TabPage();
			this.btnUploadQty = new lib.ui.control.UIButton();
			this.viewIPOQty = new obmeno.ui.view.ViewProductIPOQtyDetail();
			this.tableQty = new System.Data.DataTable();
			this.pageApp = new System.Windows.Forms.TabPage();
			this.txtAppRemark = new lib.ui.control.UITextBox();
			this.uiLabel16 = new lib.ui.control.UILabel();
			this.btnSetRemark = new lib.ui.control.UIButton();
			this.btnExportCCASS = new lib.ui.control.UIButton();
			this.viewIPOApp = new obmeno.ui.view.ViewProductIPOAppDetail();
			this.tableApp = new System.Data.DataTable();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			this.txtProductCode = new lib.ui.control.UITextBox();
			this.txtExchange = new lib.ui.control.UITextBox();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.uiLabel10 = new lib.ui.control.UILabel();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.uiCheckBox1 = new lib.ui.control.UICheckBox();
			this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
			this.tbExport = new lib.ui.form.UITaskAction(this.components);
			this.openFileDialogIPOQty = new System.Windows.Forms.OpenFileDialog();
			this.uiCheckBox2 = new lib.ui.control.UICheckBox();
			this.uiTaskAction2 = new lib.ui.form.UITaskAction(this.components);
			this.uiTaskAction3 = new lib.ui.form.UITaskAction(this.components);
			this.tbEmailResult = new lib.ui.form.UITaskAction(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableIPO)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.pagesIPO.SuspendLayout();
			this.pageInfo.SuspendLayout();
			this.uiRadioGroupBox1.SuspendLayout();
			this.pageQty.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableQty)).BeginInit();
			this.pageApp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableApp)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                         this.tableIPO,
                                                                         this.tableQty,
                                                                         this.tableApp});
			// 
			// datasetControl
			// 
			this.datasetControl.controlKey = "SQBQAE8A";
			// 
			// keyFieldControls
			// 
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
                                                                                                       this.controlComponent1});
			this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
			this.datasetControl.DataSetDeleteBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetDeleteBefore);
			this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
                                                                                       this.uiTaskAction1,
                                                                                       this.tbExport,
                                                                                       this.uiTaskAction2,
                                                                                       this.uiTaskAction3,
                                                                                       this.tbEmailResult});
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(8, 12);
			this.uiLabel7.Name = "dQBpAEwAYQBiAGUAbAA3AA==";
			this.uiLabel7.Size = new System.Drawing.Size(80, 24);
			this.uiLabel7.TabIndex = 62;
			this.uiLabel7.Text = "PQBQAHIAbwBkAHUAYwB0AA==";
			// 
			// uiDateTimePicker1
			// 
			this.uiDateTimePicker1.bindingDataMember = "YQBsAGwAbwB0AF8AZABhAHQAZQA=";
			this.uiDateTimePicker1.bindingDataSource = this.tableIPO;
			this.uiDateTimePicker1.BindableValue = new System.DateTime(2007, 3, 26, 0, 0, 0, 0);
			this.uiDateTimePicker1.DropDownCalendar.Size = new System.Drawing.Size(166, 171);
			this.uiDateTimePicker1.DropDownCalendar.TabIndex = 0;
			this.uiDateTimePicker1.Location = new System.Drawing.Point(156, 24);
			this.uiDateTimePicker1.Name = "dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgAxAA==";
			this.uiDateTimePicker1.Size = new System.Drawing.Size(104, 22);
			this.uiDateTimePicker1.TabIndex = 65;
			this.uiDateTimePicker1.Value = new System.DateTime(2007, 3, 26, 0, 0, 0, 0);
			// 
			// tableIPO
			// 
			this.tableIPO.TableName = "";
			// 
			// dtCancelBefore
			// 
			this.dtCancelBefore.bindingDataMember = "YwBsAG8AcwBlAF8AdABpAG0AZQA=";
			this.dtCancelBefore.bindingDataSource = this.tableIPO;
			this.dtCancelBefore.BindableValue = resources.GetObject("ZAB0AEMAYQBuAGMAZQBsAEIAZQBmAG8AcgBlAC4AQgBpAG4AZABhAGIAbABlAFYAYQBsAHUAZQA=");
			this.dtCancelBefore.DateFormat = (Janus.Windows.CalendarCombo.DateFormat)3;
			this.dtCancelBefore.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.dtCancelBefore.DropDownCalendar.TabIndex = 0;
			this.dtCancelBefore.IsNullDate = true;
			this.dtCancelBefore.Location = new System.Drawing.Point(492, 8);
			this.dtCancelBefore.Name = "ZAB0AEMAYQBuAGMAZQBsAEIAZQBmAG8AcgBlAA==";
			this.dtCancelBefore.Size = new System.Drawing.Size(208, 22);
			this.dtCancelBefore.TabIndex = 67;
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(376, 8);
			this.uiLabel4.Name = "dQBpAEwAYQBiAGUAbAA0AA==";
			this.uiLabel4.Size = new System.Drawing.Size(112, 23);
			this.uiLabel4.TabIndex = 66;
			this.uiLabel4.Text = "PQBFAG4AZABUAGkAbQBlAA==";
			// 
			// uiDateTimePicker2
			// 
			this.uiDateTimePicker2.bindingDataMember = "";
			this.uiDateTimePicker2.bindingDataSource = this.tableIPO;
			this.uiDateTimePicker2.BindableValue = resources.GetObject("dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgAyAC4AQgBpAG4AZABhAGIAbABlAFYAYQBsAHUAZQA=");
			this.uiDateTimePicker2.DateFormat = (Janus.Windows.CalendarCombo.DateFormat)3;
			this.uiDateTimePicker2.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.uiDateTimePicker2.DropDownCalendar.TabIndex = 0;
			this.uiDateTimePicker2.IsNullDate = true;
			this.uiDateTimePicker2.Location = new System.Drawing.Point(492, 40);
			this.uiDateTimePicker2.Name = "dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgAyAA==";
			this.uiDateTimePicker2.Size = new System.Drawing.Size(208, 22);
			this.uiDateTimePicker2.TabIndex = 69;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(376, 40);
			this.uiLabel1.Name = "dQBpAEwAYQBiAGUAbAAxAA==";
			this.uiLabel1.Size = new System.Drawing.Size(112, 23);
			this.uiLabel1.TabIndex = 68;
			this.uiLabel1.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBNAGEAcgBnAGkAbgBFAG4AZABUAGkAbQBlAA==";
			// 
			// uiDateTimePicker3
			// 
			this.uiDateTimePicker3.bindingDataMember = "cwB0AGEAcgB0AF8AdABpAG0AZQA=";
			this.uiDateTimePicker3.bindingDataSource = this.tableIPO;
			this.uiDateTimePicker3.BindableValue = resources.GetObject("dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgAzAC4AQgBpAG4AZABhAGIAbABlAFYAYQBsAHUAZQA=");
			this.uiDateTimePicker3.DateFormat = (Janus.Windows.CalendarCombo.DateFormat)3;
			this.uiDateTimePicker3.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.uiDateTimePicker3.DropDownCalendar.TabIndex = 0;
			this.uiDateTimePicker3.IsNullDate = true;
			this.uiDateTimePicker3.Location = new System.Drawing.Point(164, 8);
			this.uiDateTimePicker3.Name = "dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgAzAA==";
			this.uiDateTimePicker3.Size = new System.Drawing.Size(208, 22);
			this.uiDateTimePicker3.TabIndex = 71;
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 8);
			this.uiLabel2.Name = "dQBpAEwAYQBiAGUAbAAyAA==";
			this.uiLabel2.Size = new System.Drawing.Size(152, 23);
			this.uiLabel2.TabIndex = 70;
			this.uiLabel2.Text = "PQBTAHQAYQByAHQAVABpAG0AZQA=";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(4, 296);
			this.uiLabel3.Name = "dQBpAEwAYQBiAGUAbAAzAA==";
			this.uiLabel3.Size = new System.Drawing.Size(52, 23);
			this.uiLabel3.TabIndex = 75;
			this.uiLabel3.Text = "PQBSAGUAbQBhAHIAawA=";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.AcceptsReturn = true;
			this.uiTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
			this.uiTextBox1.bindingDataMember = "";
			this.uiTextBox1.bindingDataSource = this.tableIPO;
			this.uiTextBox1.Location = new System.Drawing.Point(60, 296);
			this.uiTextBox1.Multiline = true;
			this.uiTextBox1.Name = "";
			this.uiTextBox1.Size = new System.Drawing.Size(636, 64);
			this.uiTextBox1.TabIndex = 74;
			this.uiTextBox1.Text = "";
			this.uiTextBox1.Value = "";
			// 
			// uiNumericTextBox2
			// 
			this.uiNumericTextBox2.bindingDataMember = "";
			this.uiNumericTextBox2.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox2.Location = new System.Drawing.Point(120, 28);
			this.uiNumericTextBox2.Name = "";
			this.uiNumericTextBox2.Size = new System.Drawing.Size(72, 22);
			this.uiNumericTextBox2.TabIndex = 73;
			this.uiNumericTextBox2.Text = "MAAuADAAMAA=";
			this.uiNumericTextBox2.Value = new decimal(new int[] {
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    0});
			this.uiNumericTextBox2.WordWrap = false;
			// 
			// uiLabel9
			// 
			this.uiLabel9.Location = new System.Drawing.Point(8, 28);
			this.uiLabel9.Name = "dQBpAEwAYQBiAGUAbAA5AA==";
			this.uiLabel9.Size = new System.Drawing.Size(108, 23);
			this.uiLabel9.TabIndex = 72;
			this.uiLabel9.Text = "PQBNAGEAeABMAG8AYQBuAFIAYQB0AGkAbwA=";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.uiLabel8,
                                                                                      this.uiLabel6,
                                                                                      this.txtPrice,
                                                                                      this.uiDateTimePicker1});
			this.uiGroupBox1.Location = new System.Drawing.Point(4, 208);
			this.uiGroupBox1.Name = "dQBpAEcAcgBvAHUAcABCAG8AeAAxAA==";
			this.uiGroupBox1.Size = new System.Drawing.Size(696, 56);
			this.uiGroupBox1.TabIndex = 78;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBBAGwAbABvAHQAbQBlAG4AdAA=";
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(8, 24);
			this.uiLabel8.Name = "dQBpAEwAYQBiAGUAbAA4AA==";
			this.uiLabel8.Size = new System.Drawing.Size(144, 23);
			this.uiLabel8.TabIndex = 68;
			this.uiLabel8.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBBAGwAbABvAHQARABhAHQAZQA=";
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(272, 24);
			this.uiLabel6.Name = "dQBpAEwAYQBiAGUAbAA2AA==";
			this.uiLabel6.Size = new System.Drawing.Size(144, 23);
			this.uiLabel6.TabIndex = 67;
			this.uiLabel6.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBBAGwAbABvAHQAUAByAGkAYwBlAA==";
			// 
			// txtPrice
			// 
			this.txtPrice.bindingDataMember = "";
			this.txtPrice.bindingDataSource = this.tableIPO;
			this.txtPrice.Location = new System.Drawing.Point(420, 24);
			this.txtPrice.Name = "";
			this.txtPrice.Size = new System.Drawing.Size(64, 22);
			this.txtPrice.TabIndex = 66;
			this.txtPrice.Text = "MAA=";
			this.txtPrice.Value = new decimal(new int[] {
                                                           0,
                                                           0,
                                                           0,
                                                           0});
			this.txtPrice.WordWrap = false;
			// 
			// pagesIPO
			// 
			this.pagesIPO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
			this.pagesIPO.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.pageInfo,
                                                                                    this.pageQty,
                                                                                    this.pageApp});
			this.pagesIPO.Location = new System.Drawing.Point(8, 60);
			this.pagesIPO.Name = "";
			this.pagesIPO.SelectedIndex = 0;
			this.pagesIPO.Size = new System.Drawing.Size(716, 396);
			this.pagesIPO.TabIndex = 79;
			// 
			// pageInfo
			// 
			this.pageInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.uiLabel19,
                                                                                   this.uiDateTimePicker6,
                                                                                   this.uiTextBox3,
                                                                                   this.uiLabel17,
                                                                                   this.uiLabel13,
                                                                                   this.uiLabel5,
                                                                                   this.uiDateTimePicker5,
                                                                                   this.uiDateTimePicker4,
                                                                                   this.uiRadioGroupBox1,
                                                                                   this.uiDateTimePicker2,
                                                                                   this.uiDateTimePicker3,
                                                                                   this.uiLabel4,
                                                                                   this.dtCancelBefore,
                                                                                   this.uiLabel1,
                                                                                   this.uiLabel3,
                                                                                   this.uiTextBox1,
                                                                                   this.uiLabel2,
                                                                                   this.uiGroupBox1});
			this.pageInfo.Location = new System.Drawing.Point(4, 21);
			this.pageInfo.Name = "";
			this.pageInfo.Size = new System.Drawing.Size(708, 371);
			this.pageInfo.TabIndex = 0;
			this.pageInfo.Text = "";
			// 
			// uiLabel19
			// 
			this.uiLabel19.Location = new System.Drawing.Point(376, 68);
			this.uiLabel19.Name = "";
			this.uiLabel19.Size = new System.Drawing.Size(26, 23);
			this.uiLabel19.TabIndex = 87;
			this.uiLabel19.Text = "PQBUAG8A";
			// 
			// uiDateTimePicker6
			// 
			this.uiDateTimePicker6.bindingDataMember = "";
			this.uiDateTimePicker6.bindingDataSource = this.tableIPO;
			this.uiDateTimePicker6.BindableValue = resources.GetObject("dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgA2AC4AQgBpAG4AZABhAGIAbABlAFYAYQBsAHUAZQA=");
			this.uiDateTimePicker6.DateFormat = (Janus.Windows.CalendarCombo.DateFormat)3;
			this.uiDateTimePicker6.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.uiDateTimePicker6.DropDownCalendar.TabIndex = 0;
			this.uiDateTimePicker6.IsNullDate = true;
			this.uiDateTimePicker6.Location = new System.Drawing.Point(408, 68);
			this.uiDateTimePicker6.Name = "dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgA2AA==";
			this.uiDateTimePicker6.Nullable = true;
			this.uiDateTimePicker6.ShowNullButton = true;
			this.uiDateTimePicker6.Size = new System.Drawing.Size(208, 22);
			this.uiDateTimePicker6.TabIndex = 86;
			// 
			// uiTextBox3
			// 
			this.uiTextBox3.bindingDataMember = "aQBuAGYAbwBfAHUAcgBsAA==";
			this.uiTextBox3.bindingDataSource = this.tableIPO;
			this.uiTextBox3.Location = new System.Drawing.Point(156, 272);
			this.uiTextBox3.Name = "";
			this.uiTextBox3.Size = new System.Drawing.Size(540, 22);
			this.uiTextBox3.TabIndex = 85;
			this.uiTextBox3.Text = "";
			this.uiTextBox3.Value = "";
			// 
			// uiLabel17
			// 
			this.uiLabel17.Location = new System.Drawing.Point(4, 272);
			this.uiLabel17.Name = "";
			this.uiLabel17.Size = new System.Drawing.Size(148, 23);
			this.uiLabel17.TabIndex = 84;
			this.uiLabel17.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBQAHIAbwBzAHAAZQBjAHQAdQBzAGUAcwBVAHIAbAA=";
			// 
			// uiLabel13
			// 
			this.uiLabel13.Location = new System.Drawing.Point(8, 40);
			this.uiLabel13.Name = "dQBpAEwAYQBiAGUAbAAxADMA";
			this.uiLabel13.Size = new System.Drawing.Size(152, 23);
			this.uiLabel13.TabIndex = 83;
			this.uiLabel13.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBDAGgAZQBjAGsARgB1AG4AZABTAHQAYQByAHQAVABpAG0AZQA=";
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 68);
			this.uiLabel5.Name = "dQBpAEwAYQBiAGUAbAA1AA==";
			this.uiLabel5.Size = new System.Drawing.Size(152, 23);
			this.uiLabel5.TabIndex = 82;
			this.uiLabel5.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBIAG8AbABkAEYAdQBuAGQAUwB0AGEAcgB0AFQAaQBtAGUA";
			// 
			// uiDateTimePicker5
			// 
			this.uiDateTimePicker5.bindingDataMember = "";
			this.uiDateTimePicker5.bindingDataSource = this.tableIPO;
			this.uiDateTimePicker5.BindableValue = resources.GetObject("dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgA1AC4AQgBpAG4AZABhAGIAbABlAFYAYQBsAHUAZQA=");
			this.uiDateTimePicker5.DateFormat = (Janus.Windows.CalendarCombo.DateFormat)3;
			this.uiDateTimePicker5.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.uiDateTimePicker5.DropDownCalendar.TabIndex = 0;
			this.uiDateTimePicker5.IsNullDate = true;
			this.uiDateTimePicker5.Location = new System.Drawing.Point(164, 40);
			this.uiDateTimePicker5.Name = "dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgA1AA==";
			this.uiDateTimePicker5.Nullable = true;
			this.uiDateTimePicker5.ShowNullButton = true;
			this.uiDateTimePicker5.Size = new System.Drawing.Size(208, 22);
			this.uiDateTimePicker5.TabIndex = 81;
			// 
			// uiDateTimePicker4
			// 
			this.uiDateTimePicker4.bindingDataMember = "";
			this.uiDateTimePicker4.bindingDataSource = this.tableIPO;
			this.uiDateTimePicker4.BindableValue = resources.GetObject("dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgA0AC4AQgBpAG4AZABhAGIAbABlAFYAYQBsAHUAZQA=");
			this.uiDateTimePicker4.DateFormat = (Janus.Windows.CalendarCombo.DateFormat)3;
			this.uiDateTimePicker4.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
			this.uiDateTimePicker4.DropDownCalendar.TabIndex = 0;
			this.uiDateTimePicker4.IsNullDate = true;
			this.uiDateTimePicker4.Location = new System.Drawing.Point(164, 68);
			this.uiDateTimePicker4.Name = "dQBpAEQAYQB0AGUAVABpAG0AZQBQAGkAYwBrAGUAcgA0AA==";
			this.uiDateTimePicker4.Nullable = true;
			this.uiDateTimePicker4.ShowNullButton = true;
			this.uiDateTimePicker4.Size = new System.Drawing.Size(208, 22);
			this.uiDateTimePicker4.TabIndex = 80;
			// 
			// uiRadioGroupBox1
			// 
			this.uiRadioGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                           this.uiLabel21,
                                                                                           this.uiNumericTextBox8,
                                                                                           this.uiLabel20,
                                                                                           this.uiNumericTextBox7,
                                                                                           this.uiNumericTextBox6,
                                                                                           this.uiLabel18,
                                                                                           this.uiNumericTextBox5,
                                                                                           this.uiLabel15,
                                                                                           this.uiLabel14,
                                                                                           this.uiNumericTextBox4,
                                                                                           this.uiNumericTextBox3,
                                                                                           this.uiLabel12,
                                                                                           this.uiNumericTextBox1,
                                                                                           this.uiLabel11,
                                                                                           this.uiLabel9,
                                                                                           this.uiNumericTextBox2});
			this.uiRadioGroupBox1.Location = new System.Drawing.Point(4, 100);
			this.uiRadioGroupBox1.Name = "";
			this.uiRadioGroupBox1.Size = new System.Drawing.Size(696, 104);
			this.uiRadioGroupBox1.TabIndex = 79;
			this.uiRadioGroupBox1.TabStop = false;
			this.uiRadioGroupBox1.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBDAGgAYQByAGcAZQA=";
			// 
			// uiLabel21
			// 
			this.uiLabel21.Location = new System.Drawing.Point(416, 52);
			this.uiLabel21.Name = "dQBpAEwAYQBiAGUAbAAyADEA";
			this.uiLabel21.Size = new System.Drawing.Size(180, 23);
			this.uiLabel21.TabIndex = 104;
			this.uiLabel21.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBNAGkAbgBMAG8AYQBuAFEAdAB5AA==";
			// 
			// uiNumericTextBox8
			// 
			this.uiNumericTextBox8.bindingDataMember = "";
			this.uiNumericTextBox8.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox8.DecimalDigits = 0;
			this.uiNumericTextBox8.Location = new System.Drawing.Point(600, 52);
			this.uiNumericTextBox8.Name = "";
			this.uiNumericTextBox8.Size = new System.Drawing.Size(84, 22);
			this.uiNumericTextBox8.TabIndex = 103;
			this.uiNumericTextBox8.Text = "MAA=";
			this.uiNumericTextBox8.Value = new decimal(new int[] {
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    0});
			this.uiNumericTextBox8.WordWrap = false;
			// 
			// uiLabel20
			// 
			this.uiLabel20.Location = new System.Drawing.Point(416, 28);
			this.uiLabel20.Name = "dQBpAEwAYQBiAGUAbAAyADAA";
			this.uiLabel20.Size = new System.Drawing.Size(180, 23);
			this.uiLabel20.TabIndex = 102;
			this.uiLabel20.Text = "WwBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBNAGkAbgBMAG8AYQBuAFAAZQByAEEAcABwAF0AIAAkAA==";
			// 
			// uiNumericTextBox7
			// 
			this.uiNumericTextBox7.bindingDataMember = "";
			this.uiNumericTextBox7.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox7.DecimalDigits = 2;
			this.uiNumericTextBox7.Location = new System.Drawing.Point(600, 28);
			this.uiNumericTextBox7.Name = "";
			this.uiNumericTextBox7.Size = new System.Drawing.Size(84, 22);
			this.uiNumericTextBox7.TabIndex = 101;
			this.uiNumericTextBox7.Text = "MAAuADAAMAA=";
			this.uiNumericTextBox7.Value = new decimal(new int[] {
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    0});
			this.uiNumericTextBox7.WordWrap = false;
			// 
			// uiNumericTextBox6
			// 
			this.uiNumericTextBox6.bindingDataMember = "";
			this.uiNumericTextBox6.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox6.Location = new System.Drawing.Point(600, 76);
			this.uiNumericTextBox6.Name = "";
			this.uiNumericTextBox6.Size = new System.Drawing.Size(84, 22);
			this.uiNumericTextBox6.TabIndex = 100;
			this.uiNumericTextBox6.Text = "MAAuADAAMAA=";
			this.uiNumericTextBox6.Value = new decimal(new int[] {
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    0});
			this.uiNumericTextBox6.WordWrap = false;
			// 
			// uiLabel18
			// 
			this.uiLabel18.Location = new System.Drawing.Point(196, 76);
			this.uiLabel18.Name = "";
			this.uiLabel18.Size = new System.Drawing.Size(400, 23);
			this.uiLabel18.TabIndex = 99;
			this.uiLabel18.Text = "WwBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBMAG8AYQBuAEYAZQBlAF0AIAAkAA==";
			// 
			// uiNumericTextBox5
			// 
			this.uiNumericTextBox5.bindingDataMember = "YwBoAGEAcgBnAGUA";
			this.uiNumericTextBox5.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox5.Location = new System.Drawing.Point(120, 76);
			this.uiNumericTextBox5.Name = "";
			this.uiNumericTextBox5.Size = new System.Drawing.Size(72, 22);
			this.uiNumericTextBox5.TabIndex = 98;
			this.uiNumericTextBox5.Text = "MAAuADAAMAA=";
			this.uiNumericTextBox5.Value = new decimal(new int[] {
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    0});
			this.uiNumericTextBox5.WordWrap = false;
			// 
			// uiLabel15
			// 
			this.uiLabel15.Location = new System.Drawing.Point(8, 76);
			this.uiLabel15.Name = "dQBpAEwAYQBiAGUAbAAxADUA";
			this.uiLabel15.Size = new System.Drawing.Size(108, 23);
			this.uiLabel15.TabIndex = 97;
			this.uiLabel15.Text = "WwBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBGAGUAZQBdACAAJAA=";
			// 
			// uiLabel14
			// 
			this.uiLabel14.Location = new System.Drawing.Point(196, 28);
			this.uiLabel14.Name = "dQBpAEwAYQBiAGUAbAAxADQA";
			this.uiLabel14.Size = new System.Drawing.Size(128, 23);
			this.uiLabel14.TabIndex = 95;
			this.uiLabel14.Text = "WwBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBNAGEAeABMAG8AYQBuAF0AIAAkAA==";
			// 
			// uiNumericTextBox4
			// 
			this.uiNumericTextBox4.bindingDataMember = "";
			this.uiNumericTextBox4.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox4.DecimalDigits = 0;
			this.uiNumericTextBox4.Location = new System.Drawing.Point(328, 28);
			this.uiNumericTextBox4.Name = "";
			this.uiNumericTextBox4.Size = new System.Drawing.Size(84, 22);
			this.uiNumericTextBox4.TabIndex = 92;
			this.uiNumericTextBox4.Text = "MAA=";
			this.uiNumericTextBox4.Value = new decimal(new int[] {
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    0});
			this.uiNumericTextBox4.WordWrap = false;
			// 
			// uiNumericTextBox3
			// 
			this.uiNumericTextBox3.bindingDataMember = "aQBuAHQAZQByAGUAcwB0AF8AZABhAHkA";
			this.uiNumericTextBox3.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox3.DecimalDigits = 0;
			this.uiNumericTextBox3.Location = new System.Drawing.Point(328, 52);
			this.uiNumericTextBox3.Name = "";
			this.uiNumericTextBox3.Size = new System.Drawing.Size(28, 22);
			this.uiNumericTextBox3.TabIndex = 96;
			this.uiNumericTextBox3.Text = "MAA=";
			this.uiNumericTextBox3.Value = new decimal(new int[] {
                                                                   0,
                                                                   0,
                                                                   0,
                                                                   0});
			this.uiNumericTextBox3.WordWrap = false;
			// 
			// uiLabel12
			// 
			this.uiLabel12.Location = new System.Drawing.Point(196, 52);
			this.uiLabel12.Name = "dQBpAEwAYQBiAGUAbAAxADIA";
			this.uiLabel12.Size = new System.Drawing.Size(128, 23);
			this.uiLabel12.TabIndex = 93;
			this.uiLabel12.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBJAG4AdABlAHIAZQBzAHQARABhAHkA";
			// 
			// uiNumericTextBox1
			// 
			this.uiNumericTextBox1.bindingDataMember = "aQBuAHQAZQByAGUAcwB0AF8AcgBhAHQAZQA=";
			this.uiNumericTextBox1.bindingDataSource = this.tableIPO;
			this.uiNumericTextBox1.Location = new System.Drawing.Point(120, 52);
			this.uiNumericTextBox1.Name = "";
			this.uiNumericTextBox1.Size = new System.Drawing.Size(72, 22);
			this.uiNumericTextBox1.TabIndex = 94;
			this.uiNumericTextBox1.Text = "MAAuADAAMAA=";
			this.uiNumericTextBox1.Value = new decimal(new int[] {
                                                                   0,
                                                                   0,
                                                                   0,
                                                                   0});
			this.uiNumericTextBox1.WordWrap = false;
			// 
			// uiLabel11
			// 
			this.uiLabel11.Location = new System.Drawing.Point(8, 52);
			this.uiLabel11.Name = "dQBpAEwAYQBiAGUAbAAxADEA";
			this.uiLabel11.Size = new System.Drawing.Size(108, 23);
			this.uiLabel11.TabIndex = 91;
			this.uiLabel11.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBJAG4AdABlAHIAZQBzAHQAUgBhAHQAZQA=";
			// 
			// pageQty
			// 
			this.pageQty.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.btnUploadQty,
                                                                                  this.viewIPOQty});
			this.pageQty.Location = new System.Drawing.Point(4, 21);
			this.pageQty.Name = "";
			this.pageQty.Size = new System.Drawing.Size(708, 371);
			this.pageQty.TabIndex = 1;
			this.pageQty.Text = "";
			// 
			// btnUploadQty
			// 
			this.btnUploadQty.imageSize = new System.Drawing.Size(24, 24);
			this.btnUploadQty.Location = new System.Drawing.Point(248, 8);
			this.btnUploadQty.Name = "";
			this.btnUploadQty.Size = new System.Drawing.Size(75, 28);
			this.btnUploadQty.TabIndex = 2;
			this.btnUploadQty.Text = "PQBCAHQAbgAuAFUAcABsAG8AYQBkAA==";
			this.btnUploadQty.Click += new System.EventHandler(this.btnUploadQty_Click);
			// 
			// viewIPOQty
			// 
			this.viewIPOQty.dataSource = this.tableQty;
			this.viewIPOQty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewIPOQty.keyFields = "";
			this.viewIPOQty.keyFieldsErrorMsg = "";
            this.viewIPOQty.Name = "dgBpAGUAdwBJAFAATwBRAHQAeQA=";
			this.viewIPOQty.Size = new System.Drawing.Size(708, 371);
			this.viewIPOQty.TabIndex = 0;
			this.viewIPOQty.Tag = "";
			// 
			// tableQty
			// 
			this.tableQty.TableName = "";
			// 
			// pageApp
			// 
			this.pageApp.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.txtAppRemark,
                                                                                  this.uiLabel16,
                                                                                  this.btnSetRemark,
                                                                                  this.btnExportCCASS,
                                                                                  this.viewIPOApp});
			this.pageApp.Location = new System.Drawing.Point(4, 21);
			this.pageApp.Name = "";
			this.pageApp.Size = new System.Drawing.Size(708, 371);
			this.pageApp.TabIndex = 2;
			this.pageApp.Text = "";
			// 
			// txtAppRemark
			// 
			this.txtAppRemark.bindingDataMember = "";
			this.txtAppRemark.Location = new System.Drawing.Point(348, 4);
			this.txtAppRemark.Name = "dAB4AHQAQQBwAHAAUgBlAG0AYQByAGsA";
			this.txtAppRemark.Size = new System.Drawing.Size(176, 22);
			this.txtAppRemark.TabIndex = 77;
			this.txtAppRemark.Text = "";
			// 
			// uiLabel16
			// 
			this.uiLabel16.Location = new System.Drawing.Point(264, 4);
			this.uiLabel16.Name = "dQBpAEwAYQBiAGUAbAAxADYA";
			this.uiLabel16.Size = new System.Drawing.Size(80, 23);
			this.uiLabel16.TabIndex = 76;
			this.uiLabel16.Text = "PQBSAGUAbQBhAHIAawA=";
			// 
			// btnSetRemark
			// 
			this.btnSetRemark.imageSize = new System.Drawing.Size(24, 24);
			this.btnSetRemark.Location = new System.Drawing.Point(528, 4);
			this.btnSetRemark.Name = "";
			this.btnSetRemark.Size = new System.Drawing.Size(172, 28);
			this.btnSetRemark.TabIndex = 4;
			this.btnSetRemark.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBTAGUAdABSAGUAbQBhAHIAawA=";
			this.btnSetRemark.Click += new System.EventHandler(this.btnSetRemark_Click);
			// 
			// btnExportCCASS
			// 
			this.btnExportCCASS.imageSize = new System.Drawing.Size(24, 24);
            this.btnExportCCASS.Location = new System.Drawing.Point(12, 4);
			this.btnExportCCASS.Name = "YgB0AG4ARQB4AHAAbwByAHQAQwBDAEEAUwBTAA==";
			this.btnExportCCASS.Size = new System.Drawing.Size(248, 28);
			this.btnExportCCASS.TabIndex = 2;
			this.btnExportCCASS.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBFAHgAcABvAHIAdAA=";
			this.btnExportCCASS.Click += new System.EventHandler(this.btnExportCCASS_Click);
			// 
			// viewIPOApp
			// 
			this.viewIPOApp.allowDelete = false;
			this.viewIPOApp.allowEdit = false;
			this.viewIPOApp.allowInsert = false;
			this.viewIPOApp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
			this.viewIPOApp.dataSource = this.tableApp;
			this.viewIPOApp.keyFields = "";
			this.viewIPOApp.keyFieldsErrorMsg = "WwSFEOvIcDBwCW2QjCWPTWBSMrYsTE==";
			this.viewIPOApp.Location = new System.Drawing.Point(4, 32);
            this.viewIPOApp.Name = "dgBpAGUAdwBJAFAATwBBAHAAcAA=";
			this.viewIPOApp.Size = new System.Drawing.Size(704, 341);
			this.viewIPOApp.TabIndex = 1;
			this.viewIPOApp.Tag = "";
			// 
			// tableApp
			// 
			this.tableApp.TableName = "";
			// 
			// controlComponent1
			// 
			this.controlComponent1.control = this.txtProductCode;
			// 
			// txtProductCode
			// 
			this.txtProductCode.bindingDataMember = "cAByAG8AZAB1AGMAdABfAGMAbwBkAGUA";
			this.txtProductCode.bindingDataSource = this.tableIPO;
			this.txtProductCode.Location = new System.Drawing.Point(144, 12);
			this.txtProductCode.Name = "dAB4AHQAUAByAG8AZAB1AGMAdABDAG8AZABlAA==";
			this.txtProductCode.Size = new System.Drawing.Size(76, 22);
			this.txtProductCode.TabIndex = 80;
			this.txtProductCode.Text = "";
			this.txtProductCode.Validated += new System.EventHandler(this.txtProductId_Validated);
			// 
			// txtExchange
			// 
			this.txtExchange.bindingDataMember = "";
			this.txtExchange.bindingDataSource = this.tableIPO;
			this.txtExchange.Location = new System.Drawing.Point(92, 12);
			this.txtExchange.Name = "dAB4AHQARQB4AGMAaABhAG4AZwBlAA==";
			this.txtExchange.ReadOnly = true;
			this.txtExchange.Size = new System.Drawing.Size(48, 22);
			this.txtExchange.TabIndex = 81;
			this.txtExchange.TabStop = false;
			this.txtExchange.Text = "";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
			this.uiTextBox2.bindingDataMember = "bgBhAG0AZQA=";
			this.uiTextBox2.bindingDataSource = this.tableIPO;
			this.uiTextBox2.Location = new System.Drawing.Point(92, 36);
			this.uiTextBox2.Name = "";
			this.uiTextBox2.Size = new System.Drawing.Size(632, 22);
			this.uiTextBox2.TabIndex = 82;
			this.uiTextBox2.Text = "";
			// 
			// uiLabel10
			// 
			this.uiLabel10.Location = new System.Drawing.Point(8, 36);
			this.uiLabel10.Name = "dQBpAEwAYQBiAGUAbAAxADAA";
			this.uiLabel10.Size = new System.Drawing.Size(80, 24);
			this.uiLabel10.TabIndex = 83;
			this.uiLabel10.Text = "PQBOAGEAbQBlAA==";
			// 
			// uiCheckBox1
			// 
			this.uiCheckBox1.bindingDataMember = "ZQBpAHAAbwA=";
			this.uiCheckBox1.bindingDataSource = this.tableIPO;
			this.uiCheckBox1.dataType = lib.info.DataType.String;
			this.uiCheckBox1.Location = new System.Drawing.Point(272, 12);
			this.uiCheckBox1.Name = "dQBpAEMAaABlAGMAawBCAG8AeAAxAA==";
			this.uiCheckBox1.Size = new System.Drawing.Size(148, 24);
			this.uiCheckBox1.TabIndex = 84;
			this.uiCheckBox1.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBlAEkAUABPAA==";
			// 
			// uiTaskAction1
			// 
			this.uiTaskAction1.enabled = false;
			// 
			// tbExport
			// 
			this.tbExport.imageName = "";
			this.tbExport.toolTipText = "PQBCAHQAbgAuAEUAeABwAG8AcgB0AA==";
			this.tbExport.ActionPerformed += new System.EventHandler(this.tbExport_ActionPerformed);
			// 
			// openFileDialogIPOQty
			// 
			this.openFileDialogIPOQty.DefaultExt = "eABsAHMA";
			this.openFileDialogIPOQty.Filter = "";
			// 
			// uiCheckBox2
			// 
			this.uiCheckBox2.bindingDataMember = "";
			this.uiCheckBox2.bindingDataSource = this.tableIPO;
			this.uiCheckBox2.dataType = lib.info.DataType.String;
			this.uiCheckBox2.Location = new System.Drawing.Point(460, 12);
			this.uiCheckBox2.Name = "dQBpAEMAaABlAGMAawBCAG8AeAAyAA==";
			this.uiCheckBox2.Size = new System.Drawing.Size(264, 24);
			this.uiCheckBox2.TabIndex = 86;
			this.uiCheckBox2.Text = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBXAGUAYgBDAGEAbgBjAGUAbAA=";
			// 
			// uiTaskAction2
			// 
			this.uiTaskAction2.enabled = false;
			// 
			// uiTaskAction3
			// 
			this.uiTaskAction3.enabled = false;
			// 
			// tbEmailResult
			// 
			this.tbEmailResult.imageName = "";
			this.tbEmailResult.toolTipText = "PQBWAGkAZQB3AFAAcgBvAGQAdQBjAHQASQBQAE8ALgBFAG0AYQBpAGwAUgBlAHMAdQBsAHQA";
			this.tbEmailResult.ActionPerformed += new System.EventHandler(this.tbEmailResult_ActionPerformed);
			// 
			// ViewProductIPO
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.uiCheckBox1,
                                                                          this.uiLabel10,
                                                                          this.uiTextBox2,
                                                                          this.txtExchange,
                                                                          this.txtProductCode,
                                                                          this.pagesIPO,
                                                                          this.uiLabel7,
                                                                          this.uiCheckBox2});
            this.Name = "VgBpAGUAdwBQAHIAbwBkAHUAYwB0AEkAUABPAA==";
			this.Size = new System.Drawing.Size(732, 468);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableIPO)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.pagesIPO.ResumeLayout(false);
			this.pageInfo.ResumeLayout(false);
			this.uiRadioGroupBox1.ResumeLayout(false);
			this.pageQty.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableQty)).EndInit();
			this.pageApp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableApp)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs after the dataset is cleared and puts the defaults for a new record into the
		/// current header row: a flag value, product_status, ex_ccy set to the client's base
		/// currency, and nulls in the fields named in the list string.
		/// </summary>
		protected virtual void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e) {
			DataRow data=currentEditingRow(tableIPO);

			data["ZQBpAHAAbwA="]="WQA=";
			data["product_status"]="SABLAEUAWAA=";
			data["ex_ccy"]=ClientInfo.BaseCcy;

			Library.setDataRowFieldNull(data,"cwB0AGEAcgB0AF8AdABpAG0AZQAsACAAYwBoAGUAYwBrAF8AZgB1AG4AZABfAHMAdABhAHIAdABfAHQAaQBtAGUALAAgAGgAbwBsAGQAXwBmAHUAbgBkAF8AcwB0AGEAcgB0AF8AdABpAG0AZQAsACAAaABvAGwAZABfAGYAdQBuAGQAXwBlAG4AZABfAHQAaQBtAGUALAAgAGMAbABvAHMAZQBfAHQAaQBtAGUALAAgAG0AYQByAGcAaQBuAF8AYwBsAG8AcwBlAF8AdABpAG0AZQAsACAAYQBsAGwAbwB0AF8AZABhAHQAZQAsACAAbQBhAHgAXwBsAG8AYQBuAF8AYQBtAHQA");
		}

		private void init() {
		}

		/// <summary>
		/// The save dialog's default extension and filter both come from the configured export
		/// format, so that format has to be known before the dialog is used.
		/// </summary>
		public override void initializeUI() {
			base.initializeUI();
			string dbfType=obmeno.info.OBMENOClientInfo.CurrentFeature.IPOExportFormat;
			this.saveFileDialog.DefaultExt=dbfType;
			this.saveFileDialog.Filter="KgAuAA=="+dbfType+"fAAqAC4A"+dbfType;
		}

        /// <summary>
        /// The first endCurrentEdit pushes the typed code into the row so it can be read back and
        /// reformatted against the exchange column; the second one commits the reformatted value so
        /// the bound text box shows it.
        /// </summary>
        private void txtProductId_Validated(object sender, System.EventArgs e) {
			endCurrentEdit(tableIPO);
			DataRow data=currentEditingRow(tableIPO);
			data["cAByAG8AZAB1AGMAdABfAGMAbwBkAGUA"]=OBMENOInfo.formatProductCode(data["exchange"].ToString(),data["cAByAG8AZAB1AGMAdABfAGMAbwBkAGUA"].ToString());

			endCurrentEdit(tableIPO);
		}

		/// <summary>
		/// Throwing here cancels the save, so a record can never be saved with an empty quantity
		/// table.
		/// </summary>
		private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e) {
			if (tableQty.Select().Length==0) {
				throw new lib.exception.AppException("RQByAHIAbwByAC4ATgB1AGwAbABWAGEAbAB1AGUA",new string[]{""});
			}
			// One id is generated per save and shared by all added header rows; rows that already
			// existed keep their id.
			string id=ClientInfo.CurrentDBEngine.newSeqGuid();
			// The time stamp comes from the server's clock, not the workstation's.
			DateTime time=ClientLib.getServerSysDateTime();

			foreach(DataRow data in tableIPO.Select(null,null,DataViewRowState.Added)) {
				data[""]=id;
				data["YwByAGUAYQB0AGUAXwB1AHMAZQByAA=="]=ClientInfo.CurrentLogonUser;
				data["YwByAGUAYQB0AGUAXwB0AGkAbQBlAA=="]=time;
			}
			// Amounts are recomputed last, so the application rows that get saved match the
			// quantity table as it stands at save time.
			updateAmt();

		}

		/// <summary>
		/// Editing on the quantity grid is switched off before the dataset is opened by a_id, then
		/// every control is made read-only, the upload button is hidden and the application tab is
		/// removed before the modal dialog is shown.
		/// </summary>
		public void showIPOInfo(IWin32Window a_win,string a_id) {
			viewIPOQty.allowDelete=false;
			viewIPOQty.allowEdit=false;
			viewIPOQty.allowInsert=false;
			UIForm winForm=UIForm.createForm(this);
			ParameterRow args=new ParameterRow();
			args.addParameter("",a_id);
			this.datasetControl.directOpenDataSet(args);

			UILib.setControlsReadOnly(this,null,true);
			this.btnUploadQty.Visible=false;
			this.pagesIPO.TabPages.Remove(this.pageApp);

			winForm.ShowDialog(a_win);

		}

		/// <summary>
		/// Builds a map from each quantity row's key column to its amount, then for each
		/// application row looks up the amount by that row's key and derives the loan amount and
		/// interest from it.
		/// </summary>
		private void updateAmt() {
			IDictionary priceMap=new Hashtable();

			foreach(DataRow data in tableQty.Select()) {
				// If two quantity rows share a key, the later row overwrites the earlier one in
				// the map.
				priceMap[Library.toDecimal(data[""])]=Library.toDecimal(data["YQBtAG8AdQBuAHQA"]);
			}

			foreach(DataRow data in tableApp.Select()) {
				decimal price=Library.toDecimal(data[""]);

				decimal amt=Library.toDecimal(priceMap[price]);
				// An amount of zero marks the row with an error and skips the rest of the
				// calculation for it; its previous values are left as they were.
				if (amt==0) {
					data.RowError=ClientInfo.msg("RQByAHIAbwByAC4ASQBuAHYAYQBsAGkAZABWAGEAbAB1AGUA","PQBRAHQAeQA=");
					continue;
				}
				data["YQBtAG8AdQBuAHQA"]=amt;

				decimal feeRate=Library.toDecimal(data[""]);
 
				// The loan amount is a percentage of the amount, rounded to 2 places; for example,
				// 10000 at 90 gives 9000. When the fee rate is zero, the stored loan amount is
				// kept.
				if (feeRate!=0) {
					data["bABvAGEAbgBfAGEAbQB0AA=="]=Library.round(amt*feeRate/100,2);

				}


				decimal loanAmt=Library.toDecimal(data["bABvAGEAbgBfAGEAbQB0AA=="]);
				decimal rate=Library.toDecimal(data["aQBuAHQAZQByAGUAcwB0AF8AcgBhAHQAZQA="]);
					
				// Simple interest on a 365-day year with the rate given in percent, using the day
				// count from the current header row: 9000 × 5 × 7 / 36500 = 8.630…, which rounds
				// to 8.63. The loan amount is read after the previous step, so a freshly computed
				// value is the one used.
				if (rate!=0) {
					DataRow currentRow=currentEditingRow(tableIPO);
					decimal loanDay=Library.toDecimal(currentRow["aQBuAHQAZQByAGUAcwB0AF8AZABhAHkA"]);
					data["aQBuAHQAZQByAGUAcwB0AA=="]=Library.round(loanAmt*rate*loanDay/36500,2);
				}
				
				// A row that passes the lookup has any earlier error from a previous run cleared.
				data.RowError=null;

			}

		}

		/// <summary>
		/// Pending edits in both tables are committed before the export dialog opens, so the dialog
		/// works from the values currently shown.
		/// </summary>
		private void btnExportCCASS_Click(object sender, System.EventArgs e) {
			endCurrentEdit(tableIPO);
			endCurrentEdit(tableApp);

			ViewProductIPOExport win=new ViewProductIPOExport();

			win.ShowDialog(this,tableIPO.Rows[0][""].ToString());
		}

		/// <summary>
		/// Throwing cancels the delete whenever the looked-up table of the dataset being deleted
		/// has any row.
		/// </summary>
		private void datasetControl_DataSetDeleteBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e) {
			if (e.dataset.Tables[""].Rows.Count>0) {
				throw new lib.exception.AppException("VgBpAGUAdwBQAHIAbwBkAHUAYwB0AEkAUABPAC4AQwBhAG4AbgBvAHQARABlAGwAZQB0AGUASQBQAE8A");
			}

		}

		private void btnSelectAll_Click(object sender, System.EventArgs e) {
			try {
				Cursor.Current=Cursors.WaitCursor;

				this.viewIPOApp.selectAllRows();


			}catch(Exception ex) {
				ClientLib.errHandle(this,ex);
			}finally{
				Cursor.Current=Cursors.Default;
			}

		}

		/// <summary>
		/// Copies the remark text into every selected application row; any error goes to the shared
		/// error handler, and the finally block restores the cursor.
		/// </summary>
		private void btnSetRemark_Click(object sender, System.EventArgs e) {
			try {
				Cursor.Current=Cursors.WaitCursor;

				foreach(DataRow data in this.viewIPOApp.getSelectedRows()) {
					data[""]=this.txtAppRemark.Text;
				}

			}catch(Exception ex) {
				ClientLib.errHandle(this,ex);
			}finally{
				Cursor.Current=Cursors.Default;
			}
		}

        /// <summary>
        /// After the user confirms, a server script is run with the record's id, the suggested file
        /// name and the export format, and the resulting file or files are then downloaded to the
        /// path the user chose.
        /// </summary>
        private void tbExport_ActionPerformed(object sender, System.EventArgs e) {
			 if(ClientLib.showConfirm(this,ClientInfo.msg("VgBpAGUAdwBQAHIAbwBkAHUAYwB0AEkAUABPAC4AQQBzAGsAUwBhAHYAZQA="),MessageBoxButtons.YesNo)==DialogResult.Yes) {
				 DataRow data=currentEditingRow(tableIPO);
				 string dbfType=obmeno.info.OBMENOClientInfo.CurrentFeature.IPOExportFormat;

				 string suffix="";
				 
				 // The suggested name is the value of the product code column, and the extension
				 // comes from the configured export format.
				 string fileName=suffix+data["cAByAG8AZAB1AGMAdABfAGMAbwBkAGUA"].ToString();

				 string ext="LgA="+dbfType;
				 string filterHint=fileName+ext;

				 saveFileDialog.FileName=filterHint;

				 if (saveFileDialog.ShowDialog(this)==DialogResult.OK) {
					 Cursor.Current=Cursors.WaitCursor;
					 ParameterRow args= new ParameterRow();
					 args.addParameter("YQBfAGkAZAA=",data[""].ToString());
					 args.addParameter("templ_file",filterHint);
					 args.addParameter("YQBfAGUAeABwAG8AcgB0AF8AdAB5AHAAZQA=",dbfType);
					 IReportService report=(IReportService)ObjectRepository.getServerService(ServiceNames.REPORT);
					 report.runFoxScript("ZQB4AHAAbwByAHQAXwBwAHIAbwBkAHUAYwB0AF8AaQBwAG8A",args);

					 byte[] cc;
					 if (dbfType=="ZABiAGYA") {
						 string path=saveFileDialog.FileName;
						 // A trailing ".dbf" is stripped regardless of case so it is not doubled;
						 // for example, "C:\out\ABC.DBF" becomes "C:\out\ABC" and is written as
						 // "C:\out\ABC.dbf".
						 if (path.Length>4) {
							 string t=path.Substring(path.Length-4,4).ToLower();
							 if (t==(".dbf")) {
								 path=path.Substring(0,path.Length-4);
							 }
						 }
						 cc=report.downloadFile("aQBuAHQAZQByAGYAYQBjAGUAXwBmAGkAbABlAC8AZQB4AHAAbwByAHQA",fileName+".dbf");
						 Library.writeBinaryFile(path+".dbf",cc);
						 // This format produces a second companion file, which is downloaded and
						 // written next to the first under the same base path.
						 cc=report.downloadFile("aQBuAHQAZQByAGYAYQBjAGUAXwBmAGkAbABlAC8AZQB4AHAAbwByAHQA",fileName+"LgBmAHAAdAA=");
						 Library.writeBinaryFile(path+"LgBmAHAAdAA=",cc);
					 }else{
						 string path=saveFileDialog.FileName;
						 cc=report.downloadFile("aQBuAHQAZQByAGYAYQBjAGUAXwBmAGkAbABlAC8AZQB4AHAAbwByAHQA",filterHint);
						 Library.writeBinaryFile(path,cc);
					 }
					 
					 ClientLib.showMessage(this,ClientInfo.msg("Info.TaskComplete",tbExport.toolTipText));
				 }
			 }
		}

		private void debugOut(object a_msg,params object[] a_param) {
			Library.debugOut(this,a_msg,a_param);
		}

		/// <summary>
		/// Sends the chosen file to the server, gets the parsed rows back as XML text and rebuilds
		/// the quantity table from them.
		/// </summary>
		private void btnUploadQty_Click(object sender, System.EventArgs e) {
			if (openFileDialogIPOQty.ShowDialog(this)==DialogResult.OK) {
				Cursor.Current=Cursors.WaitCursor;
				
				string path=openFileDialogIPOQty.FileName;
				IReportService report=(IReportService)ObjectRepository.getServerService(ServiceNames.REPORT);
				ParameterRow args=new ParameterRow();
				args.addParameter("YQBfAHUAcABsAG8AYQBkAF8AdAB5AHAAZQA=","eABsAHMA");
				string xmlData=UIViewInterfaceFile.runFoxUploadFile(this,path,"",args);
				debugOut("uploaded data:"+xmlData);

				// The XML string is encoded as UTF-8 into a memory stream because the table loader
				// reads from a stream.
				DataTable table=Library.getDataTableFromFileStream(new System.IO.MemoryStream(System.Text.UTF8Encoding.UTF8.GetBytes(xmlData)));
				debugOut("stream to DataTable:");
				Library.displayAllValues(table);

				// Existing quantity rows are deleted first, so an upload replaces the table rather
				// than adding to it; only the columns named in the copy list are taken from each
				// uploaded row.
				Library.deleteAllDataRow(tableQty);
				foreach(DataRow row in table.Select()) {
					DataRow newRow=tableQty.NewRow();
					Library.copyDataRow(row,newRow,"cQB0AHkALAAgAGEAbQBvAHUAbgB0AA==",null);
					tableQty.Rows.Add(newRow);
				}

				
			}
		}

		/// <summary>
		/// After the user confirms, the email dialog receives the id of the current header row and
		/// is shown modally.
		/// </summary>
		private void tbEmailResult_ActionPerformed(object sender, System.EventArgs e) {
			 if(ClientLib.showConfirm(this,ClientInfo.msg("VgBpAGUAdwBQAHIAbwBkAHUAYwB0AEkAUABPAC4AQQBzAGsAUwBhAHYAZQBCAGUAZgBvAHIAZQBFAG0AYQBpAGwA"),MessageBoxButtons.YesNo)==DialogResult.Yes) {
				 DataRow data=currentEditingRow(tableIPO);
				
				 string ipoId=data[""].ToString();

				ViewProductIPOSendEmail email_win=new ViewProductIPOSendEmail();
				email_win.ipoId=ipoId;
				email_win.ShowDialog(this);

			 }
		}

	}
}
