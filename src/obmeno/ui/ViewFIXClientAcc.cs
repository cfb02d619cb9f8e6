/*
 * Form view for one FIX client mapping row in table fix_client_acc, keyed for the dataset control
 * by comp_id and sub_id. The text boxes and the two check boxes are bound to the table, while the
 * client-account box is not bound and is kept in step by three dataset events. Opening a row loads
 * the box from client_acc_id, saving rebuilds id and copies the chosen account back, and clearing
 * presets comp_id from the current feature's default.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using lib.data;
using lib.info;
using lib.type;
using lib.util;
using obmeno.info;

namespace obmeno.ui
{
	public class ViewFIXClientAcc : lib.ui.appform.UIControlFormView
	{
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UILabel uiLabel3;
		/// <summary>
		/// Not bound to tableData, so its value reaches the row only through the open and save
		/// handlers below.
		/// </summary>
		protected obmeno.control.TextBoxClient txtCacc;
        protected lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UITextBox txtCompId;
        private lib.ui.control.UITextBox txtSubId;

        private System.Data.DataTable tableData;
        private lib.ui.collection.ControlComponent controlComponent1;
        private lib.ui.collection.ControlComponent controlComponent2;
        private lib.ui.control.UICheckBox uiCheckBox1;
        private lib.ui.control.UICheckBox uiCheckBox2;
        private System.ComponentModel.IContainer components;

		public ViewFIXClientAcc()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.txtCacc = new obmeno.control.TextBoxClient();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.tableData = new System.Data.DataTable();
            this.txtCompId = new lib.ui.control.UITextBox();
            this.txtSubId = new lib.ui.control.UITextBox();
            this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
            this.controlComponent2 = new lib.ui.collection.ControlComponent(this.components);
            this.uiCheckBox1 = new lib.ui.control.UICheckBox();
            this.uiCheckBox2 = new lib.ui.control.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
            // 
            // datasetControl
            // 
            this.datasetControl.controlKey = "FIX_CLIENT";
            this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
            this.controlComponent1,
            this.controlComponent2});
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 8);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(60, 23);
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "CompId";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(172, 8);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(60, 23);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "SubId";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 36);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(60, 23);
            this.uiLabel3.TabIndex = 3;
            this.uiLabel3.Text = "=ClientAcc";
            // 
            // txtCacc
            // 
            this.txtCacc.labelName = this.uiLabel4;
            this.txtCacc.Location = new System.Drawing.Point(72, 40);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new System.Drawing.Size(88, 22);
            this.txtCacc.TabIndex = 14;
            this.txtCacc.Tag = "";
            this.txtCacc.Text = "";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(164, 40);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(192, 23);
            this.uiLabel4.TabIndex = 15;
            this.uiLabel4.Tag = "LABEL";
            this.uiLabel4.Text = "";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // tableData
            // 
            this.tableData.TableName = "fix_client_acc";
            // 
            // txtCompId
            // 
            this.txtCompId.bindingDataMember = "comp_id";
            this.txtCompId.bindingDataSource = this.tableData;
            this.txtCompId.Location = new System.Drawing.Point(72, 8);
            this.txtCompId.Name = "txtCompId";
            this.txtCompId.Size = new System.Drawing.Size(88, 22);
            this.txtCompId.TabIndex = 16;
            this.txtCompId.Text = "uiTextBox1";
            this.txtCompId.Value = "uiTextBox1";
            // 
            // txtSubId
            // 
            this.txtSubId.bindingDataMember = "sub_id";
            this.txtSubId.bindingDataSource = this.tableData;
            this.txtSubId.Location = new System.Drawing.Point(236, 8);
            this.txtSubId.Name = "txtSubId";
            this.txtSubId.Size = new System.Drawing.Size(88, 22);
            this.txtSubId.TabIndex = 17;
            this.txtSubId.Text = "uiTextBox2";
            this.txtSubId.Value = "uiTextBox2";
            // 
            // controlComponent1
            // 
            this.controlComponent1.control = this.txtCompId;
            // 
            // controlComponent2
            // 
            this.controlComponent2.control = this.txtSubId;
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.bindingDataMember = "dma_enabled";
            this.uiCheckBox1.bindingDataSource = this.tableData;
            this.uiCheckBox1.dataType = lib.info.DataType.Object;
            this.uiCheckBox1.Location = new System.Drawing.Point(72, 68);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Size = new System.Drawing.Size(280, 24);
            this.uiCheckBox1.TabIndex = 18;
            this.uiCheckBox1.Text = "=ViewFIXClientAcc.DMAOrder";
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.bindingDataMember = "cd_enabled";
            this.uiCheckBox2.bindingDataSource = this.tableData;
            this.uiCheckBox2.dataType = lib.info.DataType.Object;
            this.uiCheckBox2.Location = new System.Drawing.Point(72, 92);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Size = new System.Drawing.Size(280, 24);
            this.uiCheckBox2.TabIndex = 19;
            this.uiCheckBox2.Text = "=ViewFIXClientAcc.CDOrder";
            // 
            // ViewFIXClientAcc
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiCheckBox2,
            this.uiCheckBox1,
            this.txtSubId,
            this.txtCompId,
            this.txtCacc,
            this.uiLabel4,
            this.uiLabel3,
            this.uiLabel2,
            this.uiLabel1});
            this.Name = "ViewFIXClientAcc";
            this.Size = new System.Drawing.Size(372, 128);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            DataRow row = this.currentEditingRow(tableData);

            // Fills the client box from the stored account id so the user sees the account linked
            // to the opened row.
            this.txtCacc.setClientAccCode(row["client_acc_id"].ToString());
        }

        private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
        {
            // Pushes pending edits from the bound boxes into the row first, so comp_id and sub_id
            // read below hold what the user typed.
            this.endCurrentEdit(tableData);

            DataRow row = this.currentEditingRow(tableData);
            // The id is the two keys joined with no separator, e.g. comp_id "ABC" and sub_id "01"
            // give "ABC01".
            row["id"] = row["comp_id"].ToString() + row["sub_id"];
            row["client_acc_id"] = this.txtCacc.clientInfo["client_acc_id"];

            // Commits the id and account values just written into the row.
            this.endCurrentEdit(tableData);
        }

        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // A fresh row starts with the default comp id, and the edit is ended so the bound box
            // shows it.
            this.currentEditingRow(tableData)["comp_id"] = MTSClientInfo.CurrentFeature.DefaultFIXCompID;
            this.endCurrentEdit(tableData);

            this.txtCacc.clearText();
        }
	}
}
