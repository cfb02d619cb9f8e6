namespace obmeno.ui
{
	public partial class ViewAssetClass
	{
		#region designer fields
		private System.Data.DataTable tableAssetClass;
		private lib.ui.appform.UIFieldRowInput frilCode;
		private lib.ui.appform.UIFieldRowInput frilDescr;
		private lib.ui.control.UICheckBox checkBox_NonPhysical;
		private lib.ui.control.UICheckBox checkBox_Optionable;
		private lib.ui.collection.ControlComponent controlComponent1;
		private System.Windows.Forms.FlowLayoutPanel UIFlowLayout;
		#endregion

		/// <summary>The controls of the screen (in a flow layout) and the asset class table they are bound to.</summary>
		private void createControls()
		{
			this.tableAssetClass = new System.Data.DataTable("asset_class");
			this.tableAssetClass.Columns.Add("asset_class_code");
			this.tableAssetClass.Columns.Add("asset_class_descr");
			this.tableAssetClass.Columns.Add("asset_non_physical");
			this.tableAssetClass.Columns.Add("asset_optionable");
			this.dataSet.Tables.Add(this.tableAssetClass);
			this.datasetControl.controlKey = "ASSETCLASS";
			this.frilCode = new lib.ui.appform.UIFieldRowInput();
			this.frilCode.Name = "frilCode";
			this.frilCode.label.Text = "=AssetClass";
			this.frilCode.textBox.Name = "txtCode";
			this.frilCode.textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.frilCode.textBox.bindingDataMember = "asset_class_code";
			this.frilCode.textBox.bindingDataSource = this.tableAssetClass;
			this.frilDescr = new lib.ui.appform.UIFieldRowInput();
			this.frilDescr.Name = "frilDescr";
			this.frilDescr.label.Text = "=Descr";
			this.frilDescr.textBox.Name = "txtDescr";
			this.frilDescr.textBox.bindingDataMember = "asset_class_descr";
			this.frilDescr.textBox.bindingDataSource = this.tableAssetClass;
			this.controlComponent1 = new lib.ui.collection.ControlComponent();
			this.controlComponent1.control = this.frilCode.textBox;
			this.datasetControl.keyFieldControls.Add(this.controlComponent1);
			this.checkBox_NonPhysical = new lib.ui.control.UICheckBox();
			this.checkBox_NonPhysical.Name = "checkBox_NonPhysical";
			this.checkBox_NonPhysical.Text = "Non Physical";
			this.checkBox_NonPhysical.checkedValue = "Y";
			this.checkBox_NonPhysical.uncheckedValue = "N";
			this.checkBox_NonPhysical.bindingDataSource = this.tableAssetClass;
			this.checkBox_Optionable = new lib.ui.control.UICheckBox();
			this.checkBox_Optionable.Name = "checkBox_Optionable";
			this.checkBox_Optionable.Text = "Optionable";
			this.checkBox_Optionable.checkedValue = "Y";
			this.checkBox_Optionable.uncheckedValue = "N";
			this.checkBox_Optionable.bindingDataSource = this.tableAssetClass;
			this.UIFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.UIFlowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UIFlowLayout.Controls.Add(this.frilCode);
			this.UIFlowLayout.SetFlowBreak(this.frilCode, true);
			this.UIFlowLayout.Controls.Add(this.frilDescr);
			this.UIFlowLayout.SetFlowBreak(this.frilDescr, true);
			this.UIFlowLayout.Controls.Add(this.checkBox_NonPhysical);
			this.UIFlowLayout.SetFlowBreak(this.checkBox_NonPhysical, true);
			this.UIFlowLayout.Controls.Add(this.checkBox_Optionable);
			this.Controls.Add(this.UIFlowLayout);
			this.Size = new System.Drawing.Size(360, 170);
		}
	}
}
