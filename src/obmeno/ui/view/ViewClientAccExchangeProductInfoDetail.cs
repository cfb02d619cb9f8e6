/*
 * Lists a client account's exchange product rows and edits one of them in
 * ViewClientAccExchangeProductInfoDetailInput. The product code box looks codes up in
 * EXCHANGE_PRODUCT of globalData.dsCodesForLog. A change of exchange or trade centre clears the
 * box, filters the lookup to that pair and checks the maximum allowed amount against a company
 * setting. The product code is editable only for a new row, and each save waits for the common OK
 * message.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewClientAccExchangeProductInfoDetail
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public partial class ViewClientAccExchangeProductInfoDetail : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewClientAccExchangeProductInfoDetail()
		{
			this.InitializeComponent();
		}

		// ----------------------------------------------------------------
		public override void initializeUI()
		{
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
            // ViewClientAccExchangeProductInfoDetail
            // 
            this.ClientSize = new System.Drawing.Size(527, 472);
			this.Name = "ViewClientAccExchangeProductInfoDetail";

		}

		// ----------------------------------------------------------------
		protected override UIDetailDataRowInputView createInputView()
		{
            ViewClientAccExchangeProductInfoDetailInput tviewInput =
                new ViewClientAccExchangeProductInfoDetailInput();

			// The input window title is this view's title with " - Input" appended.
			tviewInput.Text						= this.Text + " - Input";
			// The product code lookup starts unfiltered and is narrowed whenever the exchange or
			// trade centre changes.
			tviewInput.txtExchangeProductCode.SetReferenceDataSet("EXCHANGE_PRODUCT", "exch_prod_code", globalData.dsCodesForLog);

			return(tviewInput);
		}
	}

    public partial class ViewClientAccExchangeProductInfoDetailInput : UIDetailDataRowInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
        public ViewClientAccExchangeProductInfoDetailInput()
		{
			this.InitializeComponent();
			// The product code lock is reapplied on every row change.
			this.DataRowChanged	+= new EventHandler(this.ViewClientAccProductInfoDetailInput_ProtectKeyFields);
          this.BeforeOK 		+= new System.EventHandler(this.ViewClientAccProductInfoDetailInput_BeforeOK);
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
			this.initializeControls();
			this.cmbTradeCenter.ValueChanged +=new EventHandler(txtExchange_ValueChanged);
			this.txtExchange.ValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
			this.gridEX1.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
            // 
            // ViewClientAccExchangeProductInfoDetailInput
            // 
            this.ClientSize = new System.Drawing.Size(527, 472);
			this.Name = "ViewClientAccExchangeProductInfoDetailInput";

		}

		// ----------------------------------------------------------------
		private void ViewClientAccProductInfoDetailInput_BeforeOK(object sender, System.EventArgs e)
		{
			// Saving goes ahead only after the user presses OK on the common message.
			if (  DialogResult.OK  != showMessage(ResourcesHelper.getCommonStringResource(ResourcesHelper.COMMON_OK_MESSAGE)) )
			{
				// Any result other than OK cancels the save.
				base.cancelSave();
				return;
			}
		}

		// ----------------------------------------------------------------
		private void ViewClientAccProductInfoDetailInput_ProtectKeyFields(object sender, System.EventArgs e)
		{
			// For an existing row the product code is disabled, so it can be chosen only while a
			// new row is entered.
			if( this.isNewMode() )
			{
				this.txtExchangeProductCode.Enabled = true;

			}
			else
			{
				this.txtExchangeProductCode.Enabled = false;
			}
			
		}

		// ----------------------------------------------------------------
		private void txtExchange_ValueChanged(object sender, EventArgs e)
		{
			// The text is cleared first so that a code chosen for the previous exchange or trade
			// centre is dropped.
			txtExchangeProductCode.Text	= "";
			// The list restriction is lifted while the box is cleared and the filtered data set is
			// applied, then turned back on.
			txtExchangeProductCode.LimitToList = false;
			// The filter quotes the exchange text and the trimmed trade centre text, so exchange A
			// and centre T1 give exchange_code='A' and trade_center_id='T1'.
			txtExchangeProductCode.SetReferenceDataSet("EXCHANGE_PRODUCT", "exch_prod_code",
				globalData.dsCodesForLog, "exchange_code='" + txtExchange.Text + "' and trade_center_id='" + cmbTradeCenter.Text.Trim() + "'");
			txtExchangeProductCode.LimitToList = true;

			// The amount check runs on every exchange, centre or currency change, not only when
			// the amount itself changes.
			validateMaxAllowedAmt();
			
			// The handler is removed before it is added again, so repeated calls leave exactly one
			// subscription on the currency box.
			this.txtXCcy.ValueChanged -= new EventHandler(this.txtExchange_ValueChanged);
            // After the first call, a change of currency also clears the product code and filters
            // it again.
            this.txtXCcy.ValueChanged += new EventHandler(this.txtExchange_ValueChanged);
		}

		// ----------------------------------------------------------------
		private void validateMaxAllowedAmt()
		{
			// The limit is read from settings under the company code followed by
			// _HK_MEXT_MARKET_VALUE_LIMIT_BACK_OFFICE and parsed as a double.
			double ldbl_hkd_mkt_val = globalUtil.parseDouble((String)globalData.settings[globalVariables.CompanyCode + "_HK_MEXT_MARKET_VALUE_LIMIT_BACK_OFFICE"]);
			// The test is strictly greater than, so with a limit of 1000000 an input of 1500000
			// shows the warning and an input of 1000000 does not.
			double ldbl_input_hkd_mkt_val = globalUtil.parseDouble(this.txtMaxAllowedAmt.Value);
			// Exceeding the company market-value limit only shows a warning. Saving is not
			// stopped.
			if ( ldbl_input_hkd_mkt_val > ldbl_hkd_mkt_val )
				showWarningMessage(API.smartReplace(globalData.getStringResource("MSGERR201094"), globalData.formatAmount("DealAmt",
					globalUtil.parseDouble(globalData.settings[globalVariables.CompanyCode + "_HK_MEXT_MARKET_VALUE_LIMIT_BACK_OFFICE"]))));
		}
	}
}
