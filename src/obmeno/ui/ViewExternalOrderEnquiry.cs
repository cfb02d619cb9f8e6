/*
 * The screen finds one external order by id on the server trading engine and opens the order
 * capture form filled from it. Retrieve goes through retreiveOrderInfo to requestOrderByID and
 * then retrieveOrder, which opens the capture modal, clears its first table and adds the returned
 * orders table. It then switches the form to amend mode when the order's action is A or E. Capture
 * takes a similar path, but when rows come back it amends under a newly generated id. A tab change
 * reloads the grid's first page from the order enquiry cache when the grid table is empty, and the
 * Clear task empties that data.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using mts.core.global;
using obmeno.order;
using lib.ui.form;
using lib.core;
using lib.core.catalog;
using lib.ui;
using lib.util;
using lib.client.message;
using lib.client.message.matriks;
using lib.data;
using Janus.Windows.GridEX;
using bsmart.common;
using System.Runtime.CompilerServices;
using lib.core.Message;
using lib.floor.Veltevel.Pnscas;
using bsmart.management;
using obmeno.common;


namespace obmeno.ui
{
	/// <summary>
	/// Looks up external orders and loads one into the order capture form, as an amendment when its
	/// action is A or E.
	/// </summary>
	public class ViewExternalOrderEnquiry : lib.ui.form.UIFunctionFormView
	{
		/// <summary>
		/// InitializeComponent has to run before ViewWindow and EnquiryFilter are built, since both
		/// receive this form and its controls.
		/// </summary>
		public ViewExternalOrderEnquiry()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// mw is already set here because field initialisers run before the constructor body.
			win = new ViewWindow(this, mw);
			filter = new EnquiryFilter(this);
		}


        /// <summary>
        /// init relies on the orders table that InitializeComponent built in the constructor, so
        /// this must not run before construction ends.
        /// </summary>
        public override void initializeUI()
        {
            init();
        }

		/// <summary>
		/// The retrieve button and the order id box are switched together and found by control
		/// name; "retrieveOrder" is the Name given to btnRetrieveOrder, not its field name.
		/// </summary>
		public void setEnquiryMode(bool a_enabled)
		{
            win.setControlEnabled("retrieveOrder", a_enabled);
            win.setControlEnabled("orderId", a_enabled);
		}

        /// <summary>
        /// The five names must exist in that table: a missing name makes the column indexer return
        /// null and the assignment throw.
        /// </summary>
        private void init()
        {
            // Changes are accepted first, then the computed display columns are opened for writing
            // so row formatting can set them.
            orderEnqDataSet.CurrentTable.Global.AcceptChanges();
            orderEnqDataSet.CurrentTable.Global.Columns["PriceTickIndex"].ReadOnly = false;
            orderEnqDataSet.CurrentTable.Global.Columns["BidAskSpread"].ReadOnly = false;
            orderEnqDataSet.CurrentTable.Global.Columns["BidAskSpreadBgColor"].ReadOnly = false;
            orderEnqDataSet.CurrentTable.Global.Columns["bs_color"].ReadOnly = false;
            orderEnqDataSet.CurrentTable.Global.Columns["order_state_color"].ReadOnly = false;
        }

        /// <summary>
        /// Only when disposing is true is the components container disposed; taskClear was created
        /// with that container.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.orderEnqDataSet = new lib.data.NDataSource();
            this.panelCondition = new System.Windows.Forms.FlowLayoutPanel();
            this.lblOrderId = new lib.ui.control.UILabel();
            this.orderId = new lib.ui.control.UITextBox();
            this.btnRetrieveOrder = new lib.ui.control.UIButton();
            this.button1 = new lib.ui.control.UIButton();
            this.lblClientAcc = new lib.ui.control.UILabel();
            this.enq_client_accid = new lib.ui.control.UITextBox();
            this.lblProduct = new lib.ui.control.UILabel();
            this.enq_product_id = new lib.ui.control.UITextBox();
            this.lblStatus = new lib.ui.control.UILabel();
            this.enq_status = new lib.ui.control.UITextBox();
            this.btnRefresh = new lib.ui.control.UICheckBox();
            this.pagesGrid = new System.Windows.Forms.TabControl();
            this.pageOrders = new System.Windows.Forms.TabPage();
            this.grid_orders_status = new Janus.Windows.GridEX.GridEX();
            this.taskClear = new lib.ui.form.UITaskAction(this.components);
            this.panelCondition.SuspendLayout();
            this.pagesGrid.SuspendLayout();
            this.pageOrders.SuspendLayout();
            this.SuspendLayout();
            // 
            // orderEnqDataSet
            // 
            System.Data.DataTable l_orders = new System.Data.DataTable("orders");
            foreach (string l_column in new string[] { "ord_id", "order_id", "client_acc_id", "product_id", "bs_flag", "order_status" })
            {
                l_orders.Columns.Add(l_column, typeof(string));
            }
            l_orders.Columns.Add("price", typeof(decimal));
            l_orders.Columns.Add("qty", typeof(decimal));
            foreach (string l_column in new string[] { "PriceTickIndex", "BidAskSpread", "BidAskSpreadBgColor", "bs_color", "order_state_color" })
            {
                l_orders.Columns.Add(l_column, typeof(string)).ReadOnly = true;
            }
            this.orderEnqDataSet.CurrentDataSet.Tables.Add(l_orders);
            // 
            // panelCondition
            // 
            this.panelCondition.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblOrderId, this.orderId, this.btnRetrieveOrder, this.button1,
                this.lblClientAcc, this.enq_client_accid, this.lblProduct, this.enq_product_id,
                this.lblStatus, this.enq_status, this.btnRefresh});
            this.panelCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCondition.Name = "panelCondition";
            this.panelCondition.Size = new System.Drawing.Size(720, 64);
            // 
            // lblOrderId
            // 
            this.lblOrderId.AutoSize = true;
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Text = "Order ID";
            // 
            // orderId
            // 
            this.orderId.Name = "orderId";
            this.orderId.Size = new System.Drawing.Size(100, 20);
            // 
            // btnRetrieveOrder
            // 
            this.btnRetrieveOrder.Name = "retrieveOrder";
            this.btnRetrieveOrder.Text = "Retrieve";
            this.btnRetrieveOrder.Click += new System.EventHandler(this.retrieveOrder_Click);
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Text = "Capture";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblClientAcc
            // 
            this.lblClientAcc.AutoSize = true;
            this.lblClientAcc.Name = "lblClientAcc";
            this.lblClientAcc.Text = "Client Acc";
            // 
            // enq_client_accid
            // 
            this.enq_client_accid.Name = "enq_client_accid";
            this.enq_client_accid.Size = new System.Drawing.Size(80, 20);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Product";
            // 
            // enq_product_id
            // 
            this.enq_product_id.Name = "enq_product_id";
            this.enq_product_id.Size = new System.Drawing.Size(80, 20);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status";
            // 
            // enq_status
            // 
            this.enq_status.Name = "enq_status";
            this.enq_status.Size = new System.Drawing.Size(40, 20);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnRefresh.AutoCheck = false;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            // 
            // pagesGrid
            // 
            this.pagesGrid.Controls.Add(this.pageOrders);
            this.pagesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesGrid.Name = "pagesGrid";
            this.pagesGrid.SelectedIndexChanged += new System.EventHandler(this.pagesGrid_SelectedIndexChanged);
            // 
            // pageOrders
            // 
            this.pageOrders.Controls.Add(this.grid_orders_status);
            this.pageOrders.Name = "pageOrders";
            this.pageOrders.Text = "Orders";
            // 
            // grid_orders_status
            // 
            this.grid_orders_status.DataSource = l_orders;
            this.grid_orders_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_orders_status.Name = "grid_orders_status";
            this.grid_orders_status.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.uiGrid2_LoadingRow);
            // 
            // taskClear
            // 
            this.taskClear.text = "Clear";
            this.taskClear.ActionPerformed += new System.EventHandler(this.taskClear_ActionPerformed);
            this.customTaskActions.actions.Add(this.taskClear);
            // 
            // ViewExternalOrderEnquiry
            // 
            this.Controls.Add(this.pagesGrid);
            this.Controls.Add(this.panelCondition);
            this.Name = "ViewExternalOrderEnquiry";
            this.Size = new System.Drawing.Size(720, 400);
            this.panelCondition.ResumeLayout(false);
            this.panelCondition.PerformLayout();
            this.pageOrders.ResumeLayout(false);
            this.pagesGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region fields
        /// <summary>
        /// Holds taskClear.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Messages and error boxes go through this mw, while the order manager is reached through
        /// win.mw.
        /// </summary>
        private MainWindow mw = new MainWindow();
        private ViewWindow win;
        /// <summary>
        /// refreshCurrentPage reads the client account, product and status values through it by
        /// control name.
        /// </summary>
        private EnquiryFilter filter;
        private lib.data.NDataSource orderEnqDataSet;
        private System.Windows.Forms.FlowLayoutPanel panelCondition;
        private lib.ui.control.UILabel lblOrderId;
        private lib.ui.control.UITextBox orderId;
        private lib.ui.control.UIButton btnRetrieveOrder;
        private lib.ui.control.UIButton button1;
        private lib.ui.control.UILabel lblClientAcc;
        private lib.ui.control.UITextBox enq_client_accid;
        private lib.ui.control.UILabel lblProduct;
        private lib.ui.control.UITextBox enq_product_id;
        private lib.ui.control.UILabel lblStatus;
        private lib.ui.control.UITextBox enq_status;
        /// <summary>
        /// AutoCheck is off, so a click does not toggle it; only pagesGrid_SelectedIndexChanged
        /// sets its checked state.
        /// </summary>
        private lib.ui.control.UICheckBox btnRefresh;
        private System.Windows.Forms.TabControl pagesGrid;
        private System.Windows.Forms.TabPage pageOrders;
        private Janus.Windows.GridEX.GridEX grid_orders_status;
        private lib.ui.form.UITaskAction taskClear;
        #endregion

        #region framework
        /// <summary>The display name of the user's function (its caption in the main menu).</summary>
        private string getFunctionDisplayName(string a_function_code)
        {
            // The returned name is the key that loadCurrentModal uses to open the capture form.
            return win.getFunctionDisplayName(a_function_code);
        }

        /// <summary>The external order of the id from the trading engine (a DSOrders).</summary>
        private object requestOrderByID(MainWindow a_mw, string a_order_id)
        {
            // The engine is looked up again on each call; the cast throws if the registered
            // service is of another type. Callers cast the result to DSOrders.
            ITradingEngine l_engine = (ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            return l_engine.getExternalOrderById(a_order_id);
        }

        /// <summary>Empties the tables of the data the screen shows, so the next page is asked for again.</summary>
        private void refreshCache(lib.data.NDataSource a_data)
        {
            // Rows are removed, so pagesGrid_SelectedIndexChanged then sees zero rows and asks for
            // the page again.
            a_data.CurrentDataSet.Clear();
        }

        private void retrieveOrder_Click(object sender, EventArgs e)
        {
            retreiveOrderInfo();
        }
        #endregion

        /// <summary>
        /// Opens the capture form as a modal, hands it the returned orders table and fills it from
        /// the first row.
        /// </summary>
        private void retrieveOrder(DSOrders a_order)
        {
			win.clearCondition();
            String l_order_id = this.win.mw.mgr.TradingSystem.FrontEnd.generateOrderId("");
            ViewOrderInput l_orderInput = (ViewOrderInput)win.loadCurrentModal(this.getFunctionDisplayName("MTS.OrderInput"));

            if (l_orderInput.orderDataSet.CurrentDataSet.Tables.Count > 0)
            {
                // The capture form's first table is cleared so rows from an earlier order do not
                // remain.
                l_orderInput.orderDataSet.CurrentDataSet.Tables[0].Clear();
            }
            // addNewTable takes a list, so the single orders table is wrapped in one.
            ArrayList l_table = new ArrayList();
            l_table.Add(a_order.orders);
            l_orderInput.orderDataSet.CurrentDataSet.addNewTable(l_table);
            DataRow l_datarow;

            // An empty result stops here, but the empty table has already been added to the
            // capture form.
            if (a_order.Tables.Count > 0 && a_order.orders.Rows.Count == 0)
            {
				mw.setMsgPanelRedMsg("No data.");
				return;
            }

            // Only the first returned row is used.
            l_datarow = a_order.orders.Rows[0];

            // A new row is requested on the form's Orders table, and the form's controls are then
            // bound to row 0.
            l_orderInput.orderDataSet.get("Orders").NewRow();
            l_orderInput.setNDataSetControlRow("orderDataSet", 0);

			// The action is trimmed, so " A" or "E " count as amendments; any other action leaves
			// amend mode untouched.
			bool l_is_amend = "A".Equals(l_datarow["action"].ToString().Trim()) || "E".Equals(l_datarow["action"].ToString().Trim());
			if (l_is_amend == true)
			{
                // The order id comes from the returned order.
                l_orderInput.getTxtOrdId().Text = l_datarow["ord_id"].ToString();

                DataRow[] lrow = new DataRow[1];
                lrow[0] =l_datarow;
                // Only the one found row is passed, with false; the Capture button passes all rows
                // with true.
                l_orderInput.changeOrderToAmend(lrow, false);

                // The add-on quantity box is ticked only when a disclosed quantity is set.
                l_orderInput.getCbAddOnQty().Checked = l_orderInput.getDisclosedQty() != 0;
			}
            // Reached only when a row came back.
            win.curSubForm.BringToFront();
        }

        /// <summary>
        /// Entry point for callers that already hold an id; unlike retreiveOrderInfo, it sends the
        /// request without checking the id.
        /// </summary>
        public void retrieveOrderById(string a_order_id)
        {
            DSOrders l_orders = (DSOrders)requestOrderByID(mw, a_order_id);
            retrieveOrder(l_orders);
        }

        /// <summary>
        /// Takes the id from the orderId text box.
        /// </summary>
        private void retreiveOrderInfo()
        {
            // Empty or null order ids send no request.
            if (bsmart.common.Utilities.isNull(orderId.Text)) return;

            DSOrders l_orders = (DSOrders)requestOrderByID(mw, orderId.Text);
            retrieveOrder(l_orders);
        }

        /// <summary>
        /// Unlike retrieveOrder, the request is sent after the capture form is open, and an empty
        /// result shows an error box instead of a panel message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
			win.clearCondition();
            String l_order_id = this.win.mw.mgr.TradingSystem.FrontEnd.generateOrderId("");
            ViewOrderInput l_orderInput = (ViewOrderInput)win.loadCurrentModal(this.getFunctionDisplayName("MTS.OrderInput"));

            if (l_orderInput.orderDataSet.CurrentDataSet.Tables.Count > 0)
            {
                l_orderInput.orderDataSet.CurrentDataSet.Tables[0].Clear();
            }
            DSOrders l_orders = (DSOrders)requestOrderByID(mw, orderId.Text);

            ArrayList l_table = new ArrayList();
            l_table.Add(l_orders.orders);
            l_orderInput.orderDataSet.CurrentDataSet.addNewTable(l_table);

            // An empty result shows an error and stops before any amend.
            if (l_orders.Tables.Count <= 0 || l_orders.orders.Rows.Count <= 0)
            {
                mw.errorBox("Cannot retrieve Order Information");
                return;
            }

            if (l_orders.Tables.Count > 0 && l_orders.orders.Rows.Count != 0)
            {
                // A new order id is made and the order is put in amend mode with the limit price
                // list at index 3.
                l_orderInput.getTxtOrdId().Text = l_orderInput.generateOrderID(false);

                l_orderInput.changeOrderToAmend(l_orders.orders.Rows, true);
                l_orderInput.txtLimitPrice.SelectedIndex = 3;

            }
            win.curSubForm.BringToFront();
        }

		/// <summary>
		/// After this, the next tab change finds the table empty and asks for the first page again.
		/// </summary>
		private void taskClear_ActionPerformed(object sender, EventArgs e)
		{
            refreshCache(orderEnqDataSet);
		}

        private void pagesGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page is refreshed only when its first table has no rows, and the refresh button
            // state shows this.
            btnRefresh.Checked = orderEnqDataSet.CurrentDataSet.Tables[0].Rows.Count <= 0;
            if (btnRefresh.Checked)
            {
                refreshCurrentPage();
            }
        }


        /// <summary>
        /// The result is not read here; the request goes through the order enquiry manager that
        /// win.mw holds.
        /// </summary>
        private void refreshCurrentPage()
        {
            // Always asks for the first page, using the configured page size and the current
            // filter values.
            win.mw.mgr.OrderEnquiry.requestOrderListFromCache(
            filter.getValue("enq_client_accid"), filter.getValue("enq_product_id"), filter.getValue("enq_status"),
			0, win.mw.mgr.OrderEnquiry.EnquiryConfig.OrderPageSize, true);
        }

        /// <summary>
        /// Each row the grid loads is handed to grid_FormattingRow with the same event arguments.
        /// </summary>
        private void uiGrid2_LoadingRow(object sender, RowLoadEventArgs e)
        {
            grid_FormattingRow(sender, e);
        }

        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

    }
}
