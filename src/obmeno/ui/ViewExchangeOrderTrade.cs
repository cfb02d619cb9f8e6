/*
 * Screen for querying exchange order trades, with a filter panel docked at the top above a grid
 * that fills the rest. InitializeComponent builds the controls, wires the Find click and the
 * client box's key handler, and fills the filter lists last, after layout resumes. Find gathers
 * every filter into a ParameterRow and loads the grid from it.
 */
using System;
using Janus.Windows.CalendarCombo;
using System.Windows.Forms;

using lib.app;
using lib.app.ui;
using lib.common;
using lib.data;
using lib.msg;
using lib.ui;
using lib.ui.data;
using lib.ui.form;
using lib.ui.field;
using lib.ui.table;
using lib.util.excel;
using mng.data;
using lib.ui.resource;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewExchangeOrderTrade</b> is the control for the screen maintenance 
	/// of the exchange order trades.
	/// </summary>

	public partial class ViewExchangeOrderTrade : UIFunctionFormView
	{
		#region Constructor

		public ViewExchangeOrderTrade() : base()
		{
			InitializeComponent();
		}
		#endregion

		#region Dispose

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
		#endregion

		#region Designer Generated Code

		/// <summary>
		/// The grid is added before the filter panel, so the top-docked panel is laid out first and
		/// the fill-docked grid takes the remaining space. The flow break after cmbOrdType starts a
		/// second row of filters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbExch = new System.Windows.Forms.ComboBox();
			this.cmbProduct = new System.Windows.Forms.ComboBox();
			this.cmbCType = new System.Windows.Forms.ComboBox();
			this.cmbOrdType = new System.Windows.Forms.ComboBox();
			this.txtOrdNo = new lib.ui.control.UITextBox();
			this.txtCacc = new lib.ui.control.UITextBox();
			this.txtTradedate = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.btnFind = new System.Windows.Forms.Button();
			this.pnlFilter = new System.Windows.Forms.FlowLayoutPanel();
			this.mco_etdTradeTable = new lib.ui.control.UIGrid();
			this.SuspendLayout();
			// 
			// filter controls
			// 
			this.cmbExch.Name = "cmbExch";
			this.cmbExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProduct.Name = "cmbProduct";
			this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCType.Name = "cmbCType";
			this.cmbCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOrdType.Name = "cmbOrdType";
			this.cmbOrdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtOrdNo.Name = "txtOrdNo";
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCacc_KeyDown);
			this.txtTradedate.Name = "txtTradedate";
			this.btnFind.Name = "btnFind";
			this.btnFind.Text = "Find";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFilter.Height = 30;
			this.pnlFilter.AutoSize = true;
			this.pnlFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
				new Label() { Text = "Exchange", AutoSize = true }, this.cmbExch, new Label() { Text = "Product", AutoSize = true }, this.cmbProduct,
				new Label() { Text = "Ins Type", AutoSize = true }, this.cmbCType, new Label() { Text = "Order Type", AutoSize = true }, this.cmbOrdType,
				new Label() { Text = "Order No", AutoSize = true }, this.txtOrdNo, new Label() { Text = "Client", AutoSize = true }, this.txtCacc,
				new Label() { Text = "Trade Date", AutoSize = true }, this.txtTradedate, this.btnFind});
			this.pnlFilter.SetFlowBreak(this.cmbOrdType, true);
			// 
			// mco_etdTradeTable
			// 
			this.mco_etdTradeTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mco_etdTradeTable.Name = "mco_etdTradeTable";
			// 
			// ViewExchangeOrderTrade
			// 
			this.Controls.Add(this.mco_etdTradeTable);
			this.Controls.Add(this.pnlFilter);
			this.Name = "ViewExchangeOrderTrade";
			this.Size = new System.Drawing.Size(800, 500);
			this.ResumeLayout(false);
			this.initFilterLists();
		}
		#endregion

		#region Control Behavior

		private void txtCacc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Pressing Down in an empty account box selects the first client type.
			if (txtCacc.Value == null)
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Down)
				{
					// Setting index 0 needs cmbCType to hold at least one item, which is why the
					// filter lists are filled during InitializeComponent.
					this.cmbCType.SelectedIndex = 0;
				}
			}
		}
		#endregion

		#region Data Load
		private void btnFind_Click(object sender, EventArgs e)
		{
			ParameterRow l_param = new ParameterRow();

			// Each filter value is sent with indicator "Y"; a combo without a selection sends an
			// empty value, which filters nothing.
			l_param.add("@exch_code", Convert.ToString(cmbExch.SelectedValue));
			l_param.add("@exch_code_ind", "Y");
			l_param.add("@ord_no", txtOrdNo.Value);
			l_param.add("@ord_no_ind", "Y");
			l_param.add("@prod_code", Convert.ToString(cmbProduct.SelectedValue));
			l_param.add("@prod_code_ind", "Y");
			// The trade date is sent as yyyyMMdd, e.g. 2024-10-04 becomes "20241004".
			l_param.add("@eff_date", txtTradedate.Value.ToString("yyyyMMdd"));
			l_param.add("@eff_date_ind", "Y");
			l_param.add("@ins_type", Convert.ToString(cmbCType.SelectedValue));
			l_param.add("@ins_type_ind", "Y");
			l_param.add("@cacc_code", txtCacc.Value);
			l_param.add("@cacc_code_ind", "Y");
			l_param.add("@ordType", Convert.ToString(cmbOrdType.SelectedValue));
			l_param.add("@ordType_ind","Y");

			this.retrieve(mco_etdTradeTable, "mco_etdTradeTable", "retrieveByParam", l_param);
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			MessageBox.Show("hi~~");
		}

		private void btnTestTrade_Click(object sender, EventArgs e)
		{
			// Sends the fixed argument string to "testFunction02" through _rb_srv and shows the
			// returned text as a message.
			string l_res = this.connect(_rb_srv, "mts.Users", "testFunction02", "60000|1700");
			mmsg.showMessage(l_res);
		}
		#endregion

	}
}
