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
		public ViewExternalOrderEnquiry()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}


        public override void initializeUI()
        {
            init();
        }

		public void setEnquiryMode(bool a_enabled)
		{
            win.setControlEnabled("retrieveOrder", a_enabled);
            win.setControlEnabled("orderId", a_enabled);
		}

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
            this.SuspendLayout();
            // 
            // ViewExternalOrderEnquiry
            // 
            this.Name = "ViewExternalOrderEnquiry";
            this.ResumeLayout(false);

        }
        #endregion

        private void retrieveOrder(DSOrders a_order)
        {
			win.clearCondition();
            String l_order_id = this.win.mw.mgr.TradingSystem.FrontEnd.generateOrderId("");
            ViewOrderInput l_orderInput = win.loadCurrentModal(this.getFunctionDisplayName("ORDER_CAPTURE"));

            if (l_orderInput.orderDataSet.CurrentDataSet.Tables.Count > 0)
            {
                // The capture form's first table is cleared so rows from an earlier order do not
                // remain.
                l_orderInput.orderDataSet.CurrentDataSet.Tables[0].Clear();
            }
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

            l_orderInput.orderDataSet.get("Orders").NewRow();
            l_orderInput.setNDataSetControlRow("orderDataSet", 0);

			bool l_is_amend = "A".Equals(l_datarow["action"].ToString().Trim()) || "E".Equals(l_datarow["action"].ToString().Trim());
			if (l_is_amend == true)
			{
                // The order id comes from the enquiry grid's current row, not from the returned
                // order.
                l_orderInput.getTxtOrdId().Text = orderEnqDataSet.CurrentTable.Global.Rows[grid_orders_status.Row]["ord_id"].ToString();

                DataRow[] lrow = new DataRow[1];
                lrow[0] =l_datarow;
                l_orderInput.changeOrderToAmend(lrow, false);

                // The add-on quantity box is ticked only when a disclosed quantity is set.
                l_orderInput.getCbAddOnQty().Checked = l_orderInput.getDisclosedQty() != 0;
			}
            win.curSubForm.BringToFront();
        }

        public void retrieveOrderById(string a_order_id)
        {
            DSOrders l_orders = (DSOrders)requestOrderByID(mw, a_order_id);
            retrieveOrder(l_orders);
        }

        private void retreiveOrderInfo()
        {
            // Empty or null order ids send no request.
            if (bsmart.common.Utilities.isNull(orderId.Text)) return;

            DSOrders l_orders = (DSOrders)requestOrderByID(mw, orderId.Text);
            retrieveOrder(l_orders);
        }

        private void button1_Click(object sender, EventArgs e)
        {
			win.clearCondition();
            String l_order_id = this.win.mw.mgr.TradingSystem.FrontEnd.generateOrderId("");
            ViewOrderInput l_orderInput = win.loadCurrentModal(this.getFunctionDisplayName("ORDER_CAPTURE"));

            if (l_orderInput.orderDataSet.CurrentDataSet.Tables.Count > 0)
            {
                l_orderInput.orderDataSet.CurrentDataSet.Tables[0].Clear();
            }
            DSOrders l_orders = (DSOrders)requestOrderByID(mw, l_order_id);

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


        private void refreshCurrentPage()
        {
            // Always asks for the first page, using the configured page size and the current
            // filter values.
            win.mw.mgr.OrderEnquiry.requestOrderListFromCache(
            filter.getValue("enq_client_accid"), filter.getValue("enq_product_id"), filter.getValue("enq_status"),
			0, win.mw.mgr.OrderEnquiry.EnquiryConfig.OrderPageSize, true);
        }

        private void uiGrid2_LoadingRow(object sender, RowLoadEventArgs e)
        {
            grid_FormattingRow(sender, e);
        }

        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

    }
}

namespace obmeno.ui.veltevel.pns
{
    public class ViewPNSOrderEnquiry : lib.ui.form.UIFunctionFormView
    {
        public ViewPNSOrderEnquiry()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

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
            this.SuspendLayout();
            // 
            // ViewPNSOrderEnquiry
            // 
            this.Name = "ViewPNSOrderEnquiry";
            this.ResumeLayout(false);

        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (formMode == "CURRENT_ORDER")
            {
                // The id is the four text parts joined in order, each with its following separator
                // box, all trimmed.
                string l_order_id = textbox1.Text.Trim() + with1.Text.Trim() + textbox2.Text.Trim() + with2.Text.Trim() + textbox3.Text.Trim() + with3.Text.Trim() + textbox4.Text.Trim();
                lib.util.DataSetHelper l_dataSet = new lib.util.DataSetHelper();
                l_dataSet.connect();
                l_dataSet.setting.getOpenPropertyValueCommand().setCommandValue("resolver", "XRESOLVER0970");
                l_dataSet.setting.getOpenPropertyValueCommand().setCommandValue("cmd", "GET_PNSORDER");
                l_dataSet.setting.getOpenPropertyValueCommand().setCommandValue("pns_order_id", l_order_id);
                l_dataSet.requestOpen();
            }
        }
        #endregion
    }
}
