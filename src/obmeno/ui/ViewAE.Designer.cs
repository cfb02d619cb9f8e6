using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui;
using lib.ui.collection;
using lib.ui.report;
using lib.info;
using mts.util.info;
using lib.util;
using lib.data;
using System.Drawing;
using lib.info.command;
using obmeno.info;
using lib.service;
using mts.dap;
using lib.drawing;

namespace obmeno.ui
{
	public partial class ViewAE : lib.ui.appform.UIControlFormView
	{
        #region
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UICombo uiCombo1;
        private lib.ui.control.UITextBox uiTextBox2;
        private lib.ui.control.UITextBox txtKey;
        private lib.ui.collection.ControlComponent controlComponent1;
        private lib.ui.control.UIGridColumnStyle gsCode;
        private lib.ui.control.UIGridColumnStyle gsName;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UICombo uiCombo2;
        private System.Data.DataTable tableAE;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region
		public ViewAE()
		{
			InitializeComponent();
		}
        #endregion
        #region Component Designer generated code
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout ViewAE_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout ViewAE_Layout_1 = new Janus.Windows.GridEX.GridEXLayout();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiCombo1 = new lib.ui.control.UICombo();
            this.tableAE = new System.Data.DataTable();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.txtKey = new lib.ui.control.UITextBox();
            this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
            this.gsCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiCombo2 = new lib.ui.control.UICombo();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAE)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableAE});
            // 
            // datasetControl
            // 
            this.datasetControl.controlKey = "AE";
            this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
            this.controlComponent1});
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 56);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(112, 23);
            this.uiLabel3.TabIndex = 13;
            this.uiLabel3.Text = "=Status";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 32);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(112, 23);
            this.uiLabel1.TabIndex = 12;
            this.uiLabel1.Text = "=Name";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 8);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(112, 23);
            this.uiLabel2.TabIndex = 11;
            this.uiLabel2.Text = "=AECode";
            // 
            // uiCombo1
            // 
            this.uiCombo1.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo1.bindingDataMember = "status";
            this.uiCombo1.bindingDataSource = this.tableAE;
            this.uiCombo1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            ViewAE_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
                "ridEXLayoutData>";
            this.uiCombo1.DesignTimeLayout = ViewAE_Layout_0;
            this.uiCombo1.DisplayMember = "";
            this.uiCombo1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo1.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.uiCombo1.Location = new System.Drawing.Point(124, 56);
            this.uiCombo1.lookupCondition = "AE_STATUS";
            this.uiCombo1.lookupKey = "SYS_LOOKUP";
            this.uiCombo1.Name = "uiCombo1";
            this.uiCombo1.Size = new System.Drawing.Size(176, 22);
            this.uiCombo1.TabIndex = 10;
            this.uiCombo1.ValueMember = "";
            // 
            // tableAE
            // 
            this.tableAE.TableName = "ae";
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "name";
            this.uiTextBox2.bindingDataSource = this.tableAE;
            this.uiTextBox2.Location = new System.Drawing.Point(124, 32);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.Size = new System.Drawing.Size(384, 22);
            this.uiTextBox2.TabIndex = 9;
            this.uiTextBox2.Text = "uiTextBox2";
            this.uiTextBox2.Value = "uiTextBox2";
            // 
            // txtKey
            // 
            this.txtKey.bindingDataMember = "ae_code";
            this.txtKey.bindingDataSource = this.tableAE;
            this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKey.Location = new System.Drawing.Point(124, 8);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(88, 22);
            this.txtKey.TabIndex = 8;
            this.txtKey.Text = "";
            // 
            // controlComponent1
            // 
            this.controlComponent1.control = this.txtKey;
            // 
            // gsCode
            // 
            this.gsCode.headerText = "=AEGroupCode";
            this.gsCode.key = "ae_group_code";
            // 
            // gsName
            // 
            this.gsName.headerText = "=Name";
            this.gsName.key = "name";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 80);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(112, 23);
            this.uiLabel4.TabIndex = 14;
            this.uiLabel4.Text = "=AEGroupCode";
            // 
            // uiCombo2
            // 
            this.uiCombo2.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo2.bindingDataMember = "ae_group_code";
            this.uiCombo2.bindingDataSource = this.tableAE;
            this.uiCombo2.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            ViewAE_Layout_1.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
                "ridEXLayoutData>";
            this.uiCombo2.DesignTimeLayout = ViewAE_Layout_1;
            this.uiCombo2.DisplayMember = "";
            this.uiCombo2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo2.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.uiCombo2.Location = new System.Drawing.Point(124, 80);
            this.uiCombo2.lookupKey = "AE_GROUP";
            this.uiCombo2.Name = "uiCombo2";
            this.uiCombo2.Size = new System.Drawing.Size(176, 22);
            this.uiCombo2.TabIndex = 15;
            this.uiCombo2.ValueMember = "";
            // 
            // ViewAE
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiCombo2,
            this.uiLabel4,
            this.uiLabel3,
            this.uiLabel1,
            this.uiLabel2,
            this.uiCombo1,
            this.uiTextBox2,
            this.txtKey});
            this.Name = "ViewAE";
            this.Size = new System.Drawing.Size(528, 112);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAE)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
        #region Event

        private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            obmeno.cache.ICacheService cache = (obmeno.cache.ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
            cache.removeAECache(this.tableAE.Rows[0]["ae_code"].ToString());
        }

        #endregion
	}
}
