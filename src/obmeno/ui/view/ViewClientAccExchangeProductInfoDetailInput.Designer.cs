namespace obmeno.ui.view
{
	using System.Windows.Forms;
	using lib.common;
	using lib.ui.control;

	// ======================================================================================================
	// ClassName	: ViewClientAccExchangeProductInfoDetailInput (designer half)
	// Description	: The fields of an exchange product of the account (exchange, trade centre, product,
	//				  currency, maximum allowed amount) over the account's products (gridEX1).
	// ======================================================================================================
	public partial class ViewClientAccExchangeProductInfoDetailInput
	{
		#region controls (created in initializeControls)
		private TableLayoutPanel panelFields;
		internal UIReferenceTextBox txtExchange;
		internal UICombo cmbTradeCenter;
		internal UIReferenceTextBox txtExchangeProductCode;
		internal UIReferenceTextBox txtXCcy;
		internal UITextBox txtMaxAllowedAmt;
		internal UIGrid gridEX1;
		#endregion

		#region fields
		/// <summary>The code tables of the reference boxes and the settings (dsCodesForLog, settings).</summary>
		private readonly GlobalData globalData = new GlobalData();
		#endregion

		// ----------------------------------------------------------------
		private void initializeControls()
		{
			this.panelFields = new TableLayoutPanel();
			this.txtExchange = new UIReferenceTextBox();
			this.cmbTradeCenter = new UICombo();
			this.txtExchangeProductCode = new UIReferenceTextBox();
			this.txtXCcy = new UIReferenceTextBox();
			this.txtMaxAllowedAmt = new UITextBox();
			this.gridEX1 = new UIGrid();
			this.panelFields.ColumnCount = 2;
			this.panelFields.AutoSize = true;
			this.panelFields.Dock = DockStyle.Top;
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.lookupKey = "EXCHANGE";
			this.cmbTradeCenter.Name = "cmbTradeCenter";
			this.cmbTradeCenter.lookupKey = "SYS_LOOKUP";
			this.cmbTradeCenter.lookupCondition = "TRADE_CENTER";
			this.txtExchangeProductCode.Name = "txtExchangeProductCode";
			this.txtXCcy.Name = "txtXCcy";
			this.txtXCcy.lookupKey = "CCY";
			this.txtMaxAllowedAmt.Name = "txtMaxAllowedAmt";
			this.panelFields.Controls.Add(new Label() { Text = "Exchange", AutoSize = true });
			this.panelFields.Controls.Add(this.txtExchange);
			this.panelFields.Controls.Add(new Label() { Text = "Trade Centre", AutoSize = true });
			this.panelFields.Controls.Add(this.cmbTradeCenter);
			this.panelFields.Controls.Add(new Label() { Text = "Product", AutoSize = true });
			this.panelFields.Controls.Add(this.txtExchangeProductCode);
			this.panelFields.Controls.Add(new Label() { Text = "Currency", AutoSize = true });
			this.panelFields.Controls.Add(this.txtXCcy);
			this.panelFields.Controls.Add(new Label() { Text = "Max Allowed Amt", AutoSize = true });
			this.panelFields.Controls.Add(this.txtMaxAllowedAmt);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Dock = DockStyle.Fill;
			this.gridEX1.ReadOnly = true;
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.panelFields);
			this.gridEX1.BringToFront();
			this.dataRowHandler.bind("exchange_code", this.txtExchange);
			this.dataRowHandler.bind("trade_center_id", this.cmbTradeCenter);
			this.dataRowHandler.bind("exch_prod_code", this.txtExchangeProductCode);
			this.dataRowHandler.bind("ccy", this.txtXCcy);
			this.dataRowHandler.bind("max_allowed_amt", this.txtMaxAllowedAmt);
			this.DataRowChanged += delegate (object sender, System.EventArgs e) { this.gridEX1.DataSource = this.tableData; };
		}
	}
}
