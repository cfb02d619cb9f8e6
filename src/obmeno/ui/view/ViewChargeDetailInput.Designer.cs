using System;
using System.Windows.Forms;
using lib.common;
using lib.ui;
using lib.ui.control;

namespace obmeno.ui.view
{
	public partial class ViewChargeDetailInput
	{
		#region designer fields
		private UITextBox txtFormulaId;
		private UIRadioButton rdbCommission;
		private UIRadioButton rdbCharge;
		private UIWinCombo cmbFormulaType1;
		private UIWinCombo cmbCalcMethod;
		private UIWinCombo bnPeriod_length;
		private UINumericTextBox bnParam1;
		private UINumericTextBox bnParam2;
		private UICheckBox txtExchange;
		private UICheckBox ExchangeCode;
		private UICombo imageComboBox1;
		private UIGrid gridEX1;
		private FlowLayoutPanel panelFields;
		private readonly UIListControl listControl = new UIListControl();
		#endregion

		/// <summary>
		/// The formula of the charge (id, commission or charge, its type, calculation method, period
		/// length and two parameters) bound to the row, the exchange choices and their grid.
		/// </summary>
		private void createControls()
		{
			this.txtFormulaId = new UITextBox();
			this.rdbCommission = new UIRadioButton();
			this.rdbCharge = new UIRadioButton();
			this.cmbFormulaType1 = new UIWinCombo();
			this.cmbCalcMethod = new UIWinCombo();
			this.bnPeriod_length = new UIWinCombo();
			this.bnParam1 = new UINumericTextBox();
			this.bnParam2 = new UINumericTextBox();
			this.txtExchange = new UICheckBox();
			this.ExchangeCode = new UICheckBox();
			this.imageComboBox1 = new UICombo();
			this.gridEX1 = new UIGrid();
			this.panelFields = new FlowLayoutPanel();
			this.txtFormulaId.Name = "txtFormulaId";
			this.rdbCommission.Name = "rdbCommission";
			this.rdbCommission.Text = "Commission";
			this.rdbCharge.Name = "rdbCharge";
			this.rdbCharge.Text = "Charge";
			this.cmbFormulaType1.Name = "cmbFormulaType1";
			this.cmbFormulaType1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFormulaType1.lookupKey = "SYS_LOOKUP";
			this.cmbFormulaType1.lookupCondition = "FORMULATYPE";
			this.cmbFormulaType1.DisplayMember = "code";
			this.cmbCalcMethod.Name = "cmbCalcMethod";
			this.cmbCalcMethod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.bnPeriod_length.Name = "bnPeriod_length";
			this.bnPeriod_length.DropDownStyle = ComboBoxStyle.DropDownList;
			this.bnPeriod_length.lookupKey = "SYS_LOOKUP";
			this.bnPeriod_length.lookupCondition = "PERIOD_LENGTH";
			this.bnParam1.Name = "bnParam1";
			this.bnParam2.Name = "bnParam2";
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Text = "By Exchange";
			this.ExchangeCode.Name = "ExchangeCode";
			this.ExchangeCode.Text = "Exchange Code";
			this.imageComboBox1.Name = "imageComboBox1";
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Dock = DockStyle.Fill;
			this.panelFields.Dock = DockStyle.Top;
			this.panelFields.Height = 96;
			this.panelFields.Controls.AddRange(new Control[] {
				new Label() { Text = "Formula", AutoSize = true }, this.txtFormulaId, this.rdbCommission, this.rdbCharge,
				new Label() { Text = "Type", AutoSize = true }, this.cmbFormulaType1,
				new Label() { Text = "Method", AutoSize = true }, this.cmbCalcMethod,
				new Label() { Text = "Period", AutoSize = true }, this.bnPeriod_length,
				new Label() { Text = "Param 1", AutoSize = true }, this.bnParam1,
				new Label() { Text = "Param 2", AutoSize = true }, this.bnParam2,
				this.txtExchange, this.ExchangeCode, this.imageComboBox1 });
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.panelFields);
			this.dataRowHandler.bind("formula_id", this.txtFormulaId);
			this.dataRowHandler.bind("formulatype1", this.cmbFormulaType1);
			this.dataRowHandler.bind("calculate_days", this.cmbCalcMethod);
			this.dataRowHandler.bind("factor1", this.bnParam1);
			this.dataRowHandler.bind("factor2", this.bnParam2);
		}
	}
}
