/*
 * Pairs a channel detail list view with its single-row input form: ViewChannelDetail builds a
 * ViewChannelDetailInput through createInputView and titles it after itself. The input form sets
 * field lengths and autocomplete options in initializeUI. It switches which key fields can be
 * edited each time its data row changes, and it gates saving in its BeforeOK handler. Saving stops
 * when the typed currency no longer matches the code kept in the currency box Tag, or when the
 * user does not answer Yes to the save prompt.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using lib.lib;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewChannelDetail
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public class ViewChannelDetail : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewChannelDetail()
		{
			this.InitializeComponent();
		}

		// ----------------------------------------------------------------
		protected override UIDetailDataRowInputView createInputView()
		{
			ViewChannelDetailInput tviewInput = new ViewChannelDetailInput();

			// Example: a list view titled "Channel" yields an input window titled "Channel -
			// Input".
			tviewInput.Text				= this.Text + " - Input";

            return(tviewInput);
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
			this.icTable.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
            // 
            // ViewChannelDetail
            // 
            this.ClientSize = new System.Drawing.Size(567, 550);
            this.Name = "ViewChannelDetail";

		}
	}

    public partial class ViewChannelDetailInput : UIDetailDataRowInputView
    {
        private System.ComponentModel.IContainer components = null;

        // ----------------------------------------------------------------
        public ViewChannelDetailInput()
        {
            // lib_mode becomes "test" only on the one named development machine and is empty
            // everywhere else; it is set before InitializeComponent runs.
            this.lib_mode = globalData.machineName=="devpc01" ? "test": "" ;
            this.InitializeComponent();
            // DataRowChanged re-runs the key-field protection for every row loaded, and BeforeOK
            // can cancel the save.
            this.DataRowChanged += new EventHandler(this.viewAEGroupChannelDetailInput_ProtectKeyFields);
            this.BeforeOK += new EventHandler(viewAEGroupChannelDetailInput_BeforeOK);
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            this.debugOutXXXXXX(a_msg, a_param);
        }

        public override void initializeUI()
        {

            debugOut("{0}.initializeUI, value={1}", "initializeUI", (!globalData.function_handling_restrected(globalVariables.user_id, "MAINT: Read Only") ? "disable" : "enable"));

            this.txtDealingSystem.SetLength(10);
            // LimitToList false on these lookup boxes lets the user type codes that are not in the
            // list; SetLength caps each entry, e.g. 10 characters for the dealing system and 15
            // for channel numbers.
            txtDealingSystem.LimitToList = false;
            txtCCode.LimitToList = false;
            this.txtEntryUser.SetLength(10);

            this.txtCcyCode.SetLength(5);
            this.txtCcyCode.LimitToList = false;

            this.txbAE.SetLength(10);
            txbAE.LimitToList = false;

            this.txbChannelNumber.SetLength(15);
            this.txbChannelNumber.LimitToList = false;

            this.fromClearIndicator.SetLength(2);
            this.fromClearIndicator.LimitToList = false;
            this.fromTradeCode.SetLength(10);
            this.fromTradeCode.LimitToList = false;
            this.fromChannelNumber.SetLength(15);
            this.fromChannelNumber.LimitToList = false;

            this.toClearIndicator.SetLength(2);
            this.toClearIndicator.LimitToList = false;
            this.toTradeCode.SetLength(10);
            this.toTradeCode.LimitToList = false;
            this.toChannelNumber.SetLength(15);
            this.toChannelNumber.LimitToList = false;

            this.fromProduct.SetLength(50);
            // The product boxes hold up to 50 characters and keep the case as typed, since their
            // autocomplete tag disables upper-case conversion and restricts codes to the box's
            // MaxLength.
            this.fromProduct.Tag = new AutoCompleteTag(
                AutoCompleteOptions.ac_RestrictCodeLength |
                AutoCompleteOptions.ac_DisableConverTextToUpper,
                this.fromProduct.MaxLength, null);
            this.toProduct.SetLength(50);
            this.toProduct.Tag = new AutoCompleteTag(
                AutoCompleteOptions.ac_RestrictCodeLength |
                AutoCompleteOptions.ac_DisableConverTextToUpper,
                this.toProduct.MaxLength, null);

            globalUtil.requestFocus(txbChannelNumber);
        }

        // ----------------------------------------------------------------
        private void viewAEGroupChannelDetailInput_ProtectKeyFields(object sender, EventArgs e)
        {
            // The before-OK check flag is cleared while controls are enabled and disabled below,
            // and the saved value is put back at the end so the caller's setting survives.
            bool lb_mode_restricted = base.suspendCheckBeforeOK;
            base.suspendCheckBeforeOK = false;

            // Disabled first so that it stays off outside new mode; new mode turns it back on just
            // below.
            this.txtDealingSystem.Enabled = false;

            debugOut("{0}.ProtectKeyField, isNewMode={1}", "ProtectKeyField", this.isNewMode());
            if (this.isNewMode())
            {
                this.txtDealingSystem.Enabled = true;
                this.txbAE.Enabled = true;
                this.txbChannelNumber.Enabled = true;

                // The five exclude-tax boxes are made editable only in new mode and only when one
                // of the five levy radio buttons is checked; e.g. with only rdbAsset checked, all
                // five become enabled.
                bool isLevyTax = this.rdbRevenueInv.Checked == true || this.rdbAsset.Checked == true || this.rdbUTradeSecty.Checked == true || this.rdbCompetent.Checked == true || this.rdbProduct.Checked == true;
                this.IsTradingBussFeeExclTax.Enabled = isLevyTax;
                this.IsTradingStampDutyExclTax.Enabled = isLevyTax;
                this.IsTradingTransactionLevyExclTax.Enabled = isLevyTax;
                this.IsTradingTradingFeeExclTax.Enabled = isLevyTax;
                this.IsTradingSettlementFeeExclTax.Enabled = isLevyTax;

                // The set-off group is enabled in new mode but not disabled in the other branch,
                // so there it keeps whatever state it had.
                this.groupBoxSetoff.Enabled = true;
            }
            else
            {
                this.txtDealingSystem.Enabled = false;
                this.txbAE.Enabled = false;
                this.txbChannelNumber.Enabled = false;
            }

            // Besides being disabled, an existing record's dealing system is also made read-only;
            // in new mode it stays writable.
            this.setReadOnly(this.txtDealingSystem, this.isNewMode() ? false : true);

            debugOut("{0}.IsNewMode: {1}", "CheckValueChanged", isNewMode());

            base.suspendCheckBeforeOK = lb_mode_restricted;
        }

        // ----------------------------------------------------------------
        private void viewAEGroupChannelDetailInput_BeforeOK(object sender, EventArgs e)
        {
            debugOut("{0}", "BeforeOk");
            //---------------------------------------

            string A = txtCcyCode.Tag.ToString().Trim();
            string V = txtCcyCode.txtActiveTextBox.Text.ToString().Trim();


            // Tag holds the expected currency code. Saving goes on when the Tag is blank or the
            // trimmed typed text equals it; e.g. Tag "HKD" with text "USD" cancels without any
            // message.
            if (!(A == "" || V == A))
            {
                base.cancelSave();
                return;
            }

            //---------------------------------------

            if (DialogResult.Yes != showConfirmMessage("Confirm to Save?"))
            {
                // Any answer other than Yes to the prompt cancels the save.
                base.cancelSave();
                return;
            }

        }



        // ----------------------------------------------------------------
        private void viewAEGroupChannelDetailInput_DataRowChanged(object sender, EventArgs e)
        {
            debugOut("{0}", "DataRowChanged");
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
            this.gridEX1.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
            // 
            // ViewChannelDetailInput
            // 
            this.ClientSize = new System.Drawing.Size(489, 594);
            this.Name = "ViewChannelDetailInput";

        }

    }
}
