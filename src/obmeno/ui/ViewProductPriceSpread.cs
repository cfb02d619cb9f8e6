/*
 * Shows one price-spread record, whose code is edited in an upper-cased text box bound to ps_code
 * of the master table, and whose rows are edited in a grid bound to a table of decimal price_from
 * and price_step values. Both tables go into the inherited dataset, and the text box is registered
 * as the key field of the dataset control "PRO_PS".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using mts.util;
using obmeno.info;
using lib.data;
using lib.ui.appform;
using lib.ui.collection;

namespace obmeno.ui
{
	public class ViewProductPriceSpread : UIControlFormView
    {
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UITextBox uiTextBox1;
        private System.Data.DataTable tableMaster;
        private System.Data.DataTable tablePS;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private lib.ui.control.UIGrid uiGrid1;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle1;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle2;
        /// <summary>
        /// Wraps uiTextBox1 so that the dataset control can treat it as a key-field control.
        /// </summary>
        private lib.ui.collection.ControlComponent controlComponent1;
        private System.ComponentModel.IContainer components = null;

		public ViewProductPriceSpread()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only owned components are disposed here, and only on an explicit Dispose call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout uiGrid1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.tableMaster = new System.Data.DataTable();
            this.tablePS = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.uiGrid1 = new lib.ui.control.UIGrid();
            this.uiGridColumnStyle1 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle2 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                        this.tableMaster,
                        this.tablePS});
            // 
            // datasetControl
            // 
            this.datasetControl.controlKey = "PRO_PS";
            this.datasetControl.keyFieldControls.AddRange(new ControlComponent[] {
                        this.controlComponent1});
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 8);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(160, 23);
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "=ProPSCode";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.bindingDataMember = "ps_code";
            this.uiTextBox1.bindingDataSource = this.tableMaster;
            this.uiTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.uiTextBox1.Location = new System.Drawing.Point(176, 8);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox1.TabIndex = 2;
            this.uiTextBox1.Text = "UITEXTBOX1";
            this.uiTextBox1.Value = "uiTextBox1";
            // 
            // tableMaster
            // 
            this.tableMaster.TableName = "temp";
            // 
            // tablePS
            // 
            this.tablePS.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn1,
                        this.dataColumn2});
            this.tablePS.TableName = "product_price_spread";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "price_from";
            this.dataColumn1.DataType = typeof(Decimal);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "price_step";
            this.dataColumn2.DataType = typeof(Decimal);
            // 
            // uiGrid1
            // 
            this.uiGrid1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.uiGrid1.DataSource = this.tablePS;
            uiGrid1_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>product_price_spread</Caption><Columns Collection=""true""><Column0 ID=""price_from""><Caption>price_from</Caption><DataMember>price_from</DataMember><FormatString>c</FormatString><Key>price_from</Key><Position>0</Position><TextAlignment>Far</TextAlignment><Width>97</Width></Column0><Column1 ID=""price_step""><Caption>price_step</Caption><DataMember>price_step</DataMember><FormatString>c</FormatString><Key>price_step</Key><Position>1</Position><TextAlignment>Far</TextAlignment></Column1></Columns><GroupCondition ID="""" /><Key>product_price_spread</Key></RootTable></GridEXLayoutData>";
            this.uiGrid1.DesignTimeLayout = uiGrid1_DesignTimeLayout;
            this.uiGrid1.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
                        this.uiGridColumnStyle1,
                        this.uiGridColumnStyle2});
            this.uiGrid1.Location = new System.Drawing.Point(8, 32);
            this.uiGrid1.Name = "uiGrid1";
            this.uiGrid1.Size = new System.Drawing.Size(264, 184);
            this.uiGrid1.TabIndex = 3;
            // 
            // uiGridColumnStyle1
            // 
            this.uiGridColumnStyle1.dataType = lib.info.DataType.PERCENTAGE;
            this.uiGridColumnStyle1.decimalPlaces = -1;
            this.uiGridColumnStyle1.headerText = "=PriceFrom";
            this.uiGridColumnStyle1.key = "price_from";
            // 
            // uiGridColumnStyle2
            // 
            this.uiGridColumnStyle2.dataType = lib.info.DataType.PERCENTAGE;
            this.uiGridColumnStyle2.decimalPlaces = -1;
            this.uiGridColumnStyle2.headerText = "=PriceStep";
            this.uiGridColumnStyle2.key = "price_step";
            // 
            // controlComponent1
            // 
            this.controlComponent1.control = this.uiTextBox1;
            // 
            // ViewProductPriceSpread
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                        this.uiGrid1,
                        this.uiTextBox1,
                        this.uiLabel1});
            this.Name = "ViewProductPriceSpread";
            this.Size = new System.Drawing.Size(280, 224);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}


}
