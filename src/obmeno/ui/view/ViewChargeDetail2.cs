/*
 * Lists charge formulas in a detail grid and opens ViewChargeDetailInput to edit one of them. The
 * grid rewrites stored day counts for display. The input view resets its radio buttons, enabled
 * fields, parameter limits and calculation-method list from the formula type of the current row on
 * every row change. Each save needs a Yes to a confirmation prompt. Changes to the exchange,
 * exchange code and image combo controls dump the current data row through globalUtil and change
 * no field.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewChargeDetail2
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public class ViewChargeDetail2 : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewChargeDetail2()
		{
			this.InitializeComponent();
		}

		// ----------------------------------------------------------------
		protected override UIDetailDataRowInputView createInputView()
		{
			ViewChargeDetailInput tviewInput = new ViewChargeDetailInput();

			// The input window title is this view's title with " - Input" appended.
			tviewInput.Text				= this.Text + " - Input";

			return(tviewInput);
		}

        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {
           // The row is put into edit mode before its cell values are rewritten, and edit mode
           // ends after both rewrites.
           e.Row.BeginEdit();
           // The days cell is rewritten for display only: 360 is shown as 365 and 1 as 30. This is
           // the same mapping the charge deletion dialog uses.
           e.Row.Cells["calculate_days"].Value = e.Row.Cells["calculate_days"].Value.ToString()=="360"? "365" : e.Row.Cells["calculate_days"].Value ;
           // The second test runs on the result of the first. Because 365 is not 1, a stored 360
           // ends as 365, a stored 1 ends as 30, and any other value stays the same.
           e.Row.Cells["calculate_days"].Value = e.Row.Cells["calculate_days"].Value.ToString()=="1"? "30" : e.Row.Cells["calculate_days"].Value ;
           e.Row.EndEdit();
        }
        // ----------------------------------------------------------------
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

		// ----------------------------------------------------------------
		private void InitializeComponent()
		{
			this.gridData.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
            // 
            // ViewChargeDetail2
            // 
            this.ClientSize = new System.Drawing.Size(527, 472);
			this.Name = "ViewChargeDetail2";
		  this.gridData.FormattingRow += gridData_FormattingRow;
		}
	}

	// ======================================================================================================
	// ClassName	: ViewChargeDetailInput
	// Description	: View of the Input Box for UIDetailDataRowInputView instance.
	// ======================================================================================================
	public partial class ViewChargeDetailInput : UIDetailDataRowInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewChargeDetailInput()
		{
			this.InitializeComponent();
          // The key-field lock runs before the row-type handler, which may re-enable or disable
          // the same controls.
          this.DataRowChanged += new EventHandler(this.ViewAEGroupChargeDetailInput_ProtectKeyFields);
          this.DataRowChanged += new EventHandler(this.ViewAEGroupChargeDetailInput_DataRowChanged);
		  // Editing the exchange box only dumps the data row and leaves every field as it is.
		  this.txtExchange.ValueChanged += new EventHandler(this.txtExchange_ValueChanged);
          this.BeforeOK 		+= new System.EventHandler(this.ViewChargeDetailInput_BeforeOK);
        }

		// ----------------------------------------------------------------
		private void ViewAEGroupChargeDetailInput_ProtectKeyFields(object sender, EventArgs e)
		{
			if (this.isNewMode())
			{
				// In new mode the id and type are enabled here, and cmbCalcMethod is left to the
				// row-type handler that runs next.
				txtFormulaId.Enabled  = true;
				cmbFormulaType1.Enabled = true;
			}
			else
			{
				txtFormulaId.Enabled  = false;
				cmbFormulaType1.Enabled = false;
				// For an existing row the calculation method is locked here too, but the row-type
				// handler can enable it again for a type that is not FIXED.
				cmbCalcMethod.Enabled = false;
			}
		}

		// ----------------------------------------------------------------
		private void ViewAEGroupChargeDetailInput_DataRowChanged(object sender, EventArgs e)
		{
			// COMMISSION rows take their calculation methods from the period list. Every other
			// type takes them from the list keyed by its upper-case formula type.
			if (Convert.ToString(this.dataRow["formulatype1"])=="COMMISSION"){
			   // The COMMISSION test reads formulatype1 from the data row, while the other two
			   // branches read the combo text.
			   rdbCommission.Checked=true; 
			   rdbCharge.Checked=false;
			   cmbCalcMethod.SetDataSource(bnPeriod_length.getDataSource());
              }else if (this.cmbFormulaType1.Text == ""){
			   rdbCommission.Checked=false;
			   rdbCharge.Checked=false;
			   // With no formula type, neither radio button is checked and the method list is not
			   // reloaded.
			   cmbCalcMethod.Enabled=false;
			}else{
			   rdbCommission.Checked=false;
			   rdbCharge.Checked=true;
				// The id and type are editable only for a new row, which matches the key lock.
				txtFormulaId.Enabled  = this.isNewMode();
				cmbFormulaType1.Enabled = this.isNewMode();
              // A FIXED charge locks the formula id and calculation method. Other charges accept
              // parameters with 4 integer and 6 fractional digits.
              if (this.cmbFormulaType1.Text.Trim()=="FIXED"){
                  // For FIXED the id stays locked even in new mode.
                  txtFormulaId.Enabled  = false;
				  cmbFormulaType1.Enabled = this.isNewMode();
			     cmbCalcMethod.Enabled=false;
			  } else { 
                 // A new constraint object is shared by both parameter boxes. It allows values
                 // such as 1234.567890, with four digits before the point and six after.
                 NumericConstraints nc = new NumericConstraints();
                 nc.IntegralWidth = 4;
                 nc.FractionalWidth = 6;
                 bnParam1.Constraints=nc;
                 bnParam2.Constraints=nc;
		         cmbCalcMethod.Enabled=true;
			} 
			   // The list key is the upper-cased combo text, so a type shown as "Fixed" loads the
			   // "FIXED" list.
			   cmbCalcMethod.SetDataSource((listControl.getDataSource(cmbFormulaType1.Text.ToUpper())));
			}
	  }
		
	  private void txtExchange_ValueChanged(object sender, EventArgs e)
	  { 
	   globalUtil.dumpDataRowContent(this.dataRow);
	  }

		// ----------------------------------------------------------------
		private void ViewChargeDetailInput_BeforeOK(object sender, System.EventArgs e)
		{
			// Saving goes ahead only if the user answers Yes to this prompt.
			if (  DialogResult.Yes  !=  showConfirmMessage("¦s§@?") )
			{
				// Any answer other than Yes cancels the save.
				base.cancelSave();
				return;
			}
		}

		// ----------------------------------------------------------------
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

		// ----------------------------------------------------------------
		private void InitializeComponent()
		{
            this.createControls();
            this.ExchangeCode.CheckedChanged += new System.EventHandler(this.txtExchange_ValueChanged);


            this.txtExchange.CheckedChanged += new System.EventHandler(this.txtExchange_ValueChanged);
			this.gridEX1.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
			this.imageComboBox1.ValueChanged +=new EventHandler(txtExchange_ValueChanged);
			// 
            // ViewChargeDetailInput
            // 
            this.ClientSize = new System.Drawing.Size(1070, 369);
			this.Name = "ViewChargeDetailInput";

		}
	}
}
