/*
 * Dialog for amending a placed order's price, quantity and bill type. The order row is kept in
 * toolBar.Tag. ShowDialog stores it through setOrderId, which also disables fields the order may
 * not change, and refreshOrder replaces it and resets the quantity. initializeUI reads
 * productInfoRow for the lot size, price limits, decimals and tick, so that row must be set first.
 * btnUpdate_Click checks the halt status, sends the amendment through OrderPartner and closes the
 * dialog after a short delay.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.core;
using lib.ui.control;
using obmeno.order;
using obmeno.service;
using Utilities = obmeno.ui.core.Utilities;

namespace obmeno.ui.sp
{
    public partial class ViewSPOrderUpdate : UIView
    {
        public ViewSPOrderUpdate()
        {
            InitializeComponent();
        }
        private void setOldOrder(System.Data.DataRow a_row)
        {

        }


        internal void setOrderPrice(decimal a_price)
        {
            this.txtPrice.Value = a_price;
        }

        public void setOrderId(DataRow a_row)
        {
            // This stored row is what orderId, refreshOrder and btnUpdate_Click read.
            this.toolBar.Tag = a_row;
            //ให้ตอบ     false เพื่อป้องกันไม่ให้เรียกแก้ไข คำสั่งข้ามวันได้
            if (string.Compare(a_row[ordersTable.BS_FLAG].ToStrTrim(), "R", true) == 0 ||
                string.Compare(a_row[ordersTable.HOLD_RELEASE_COND].ToStrTrim(), "U", true) == 0 ||
                (string.Compare(a_row[ordersTable.ORDER_VALIDITY].ToStrTrim(), OrderValidity.GoodTillDate, true) == 0 &&
                    string.Compare(a_row[ordersTable.BO_DATE].ToStrTrim(), OBMENOGlobals.tradingDate, true) != 0)
                )
            {
                // This test locks only the bill type; the ORDER_ID2 check below locks more.
                this.cboBillType.Enabled = false;
            }
            // An order with a second id has its quantity type, price and quantity locked.
            if (string.IsNullOrEmpty(a_row[ordersTable.ORDER_ID2].ToStrTrim()) == false)
            {
                this.cboQtyType.Enabled = false;
                this.txtPrice.Enabled = false;
                this.txtQty.Enabled = false;

                if (a_row[ordersTable.ORDER_STATUS].ToStrTrim() != OrderStatus.Rejected
                    && a_row[ordersTable.ORDER_STATUS].ToStrTrim() != OrderStatus.Error
                    && a_row[ordersTable.ORDER_STATUS].ToStrTrim() != OrderStatus.Cancelled
                    && a_row[ordersTable.DELETE_STATUS].ToChar() != OrderDeleteStatus.Rejected
                    )
                {
                    // The first update toolbar button is disabled for such an order unless it is
                    // rejected, in error or cancelled, or its delete was rejected.
                    this.uiToolBarUpdate.Buttons[0].Enabled = false;
                }
            }

            this.setOldOrder(a_row);

        }


        public override void initializeUI()
        {
            QTYControl.setValidity(this.cboBillType);
            QTYControl.setOrderType(cboQtyType);
            // double.Parse throws if ROUND_LOT_SIZE is empty or not a number.
            QTYControl.setLotSize(this.lblOrderRoundLot, double.Parse(this.productInfoRow[SPProductInfoTable.ROUND_LOT_SIZE].ToStrTrim()));
            // ตั้งค่าให้รับจน.เศษได้เสมอ
            QTYControl.setDecimal(this.txtQty, 2);
            // ตั้งค่าขั้นสูงสุดและต่ำสุด ของราคาตามประเภทของสินค้า
            this.txtPrice.Minimum = OBMENOGlobals.getMarketInfo(this.productInfoRow[SPProductInfoTable.MARKET_CODE].ToStrTrim()).getMarketOrderParams().ORD_MIN_PRICE.ToDouble();
            this.txtPrice.Maximum = OBMENOGlobals.getMarketInfo(this.productInfoRow[SPProductInfoTable.MARKET_CODE].ToStrTrim()).getMarketOrderParams().ORD_MAX_PRICE.ToDouble();

            this.txtPrice.DecimalPlaces = this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt();
            this.txtPrice.Increment = this.productInfoRow[SPProductInfoTable.TICK_SIZE].ToDouble();

            // The price text can be typed into only when SET_PRICE_ON_CLICK is true; otherwise it
            // is read-only.
            txtPrice.TextBox.ReadOnly = !ClientParams.SET_PRICE_ON_CLICK;
            cboQtyType.Enabled = false;

            base.initializeUI();

        }
        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.core.Logger.log(lib.core.Logger.DEBUG8, a_msg, a_param);
        }
        internal string orderId
        {
            get
            {
                // Gives an empty string when no order row has been stored.
                return this.toolBar.Tag == null ? "" : ((DataRow)this.toolBar.Tag)[ordersTable.ORDER_ID].ToStrTrim();
            }
        }

        public DialogResult ShowDialog(IWin32Window a_window, DataRow a_order)
        {
            this.setOrderId(a_order);
            return base.ShowDialog(a_window);
        }

        internal void refreshOrder(DataRow a_row)
        {
            this.toolBar.Tag = a_row;
            refreshQty(a_row);
        }
        private void refreshQty(DataRow a_row)
        {
            // Shows the remaining quantity: an amended quantity of 1000 with 300 executed gives
            // 700.
            txtQty.Value = (a_row[ordersTable.AMEND_QTY].ToDecimal() - a_row[ordersTable.EXEC_QTY].ToDecimal());
        }


        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Goes on unless TRADE_HALT_STATUS is present and equals the halt code; a null status
            // counts as not halted.
            if ((productInfoRow.IsNull(obmeno.SPProductInfoTable.TRADE_HALT_STATUS)==false && productInfoRow[obmeno.SPProductInfoTable.TRADE_HALT_STATUS].ToStrTrim() == HaltStatus.StatusTradeHalt) == false)
            {

                // With no row on uiToolBarUpdate.Tag, the amendment uses the stored order row and
                // asks for confirmation first. Otherwise it sends the Tag row at once.
                if (this.uiToolBarUpdate.Tag == null)
                {
                    validateControls(btnUpdate);
                    DataRow l_row = ((DataRow)this.toolBar.Tag);
                    // The quantity sent is the change from the remaining quantity: with 700
                    // remaining, entering 900 gives 200 and entering 500 gives -200.
                    decimal l_qty = (txtQty.Value - (l_row[ordersTable.AMEND_QTY].ToDecimal() - l_row[ordersTable.EXEC_QTY].ToDecimal()));
                    int l_bill_type = this.cboBillType.Value.ToInt();
                    decimal l_price = this.txtPrice.Value;

                    bool l_allow = UI.askUserToPlaceOrder("update", "SP", l_row[ordersTable.PRODUCT_CODE].ToStrTrim(), l_qty, l_row[ordersTable.ORDER_TYPE].ToChar(), l_price, l_row[ordersTable.VALIDITY_TYPE].ToChar(), l_row[ordersTable.GXD_DATE].ToStrTrim(), l_row[ordersTable.BS_FLAG].ToChar(), l_row[ordersTable.ORDER_SUB_TYPE].ToStrTrim());
                    if (l_allow)
                    {
                        // A normal bill type maps to the normal quantity type. Top picks OddThed
                        // when the current type is normal, and OddOdThOd otherwise.
                        if (l_bill_type == OrderBillType.Normal)
                        {
                            this.cboQtyType.Value = OrderQtyType.Normal;
                        }
                        else if (l_bill_type == OrderBillType.Top)
                        {
                            this.cboQtyType.Value = cboQtyType.Value == OrderQtyType.Normal ? OrderQtyType.OddThed : OrderQtyType.OddOdThOd;
                        }
                        // Both order ids identify the order here, while the other path sends only
                        // ORDER_ID.
                        OrderPartner.inst.sendOrderUpdate(base.ownerWindow, OrderRef.Create(l_row[ordersTable.ORDER_ID].ToStrTrim(), l_row[ordersTable.ORDER_ID2].ToStrTrim()), OrderRef.rs(l_row[ordersTable.MARKET_CODE].ToStrTrim(), l_row[ordersTable.DEALER_CODE].ToStrTrim(), l_row[ordersTable.EXCHANGE_CODE].ToStrTrim(), l_row[ordersTable.PRODUCT_TYPE].ToStrTrim()), l_price, l_qty);
                        // Closing is delayed, by 10 on this path and 1 on the other, rather than
                        // done at once.
                        utils.delayAction(this.uiToolBarUpdate, 10, delegate { this.doClose(); });
                    }

                }
                else
                {
                    DataRow l_row = ((DataRow)this.uiToolBarUpdate.Tag);
                    int l_bill_type = this.cboBillType.Value.ToInt();
                    decimal l_price = this.txtPrice.Value;
                    // This path sends the entered quantity as it stands, not a change from the
                    // remaining amount.
                    decimal l_qty = txtQty.Value;
                    OrderPartner.inst.sendOrderUpdate(base.ownerWindow, OrderRef.Create(l_row[ordersTable.ORDER_ID].ToStrTrim()), OrderRef.rs(l_row[ordersTable.MARKET_CODE].ToStrTrim(), l_row[ordersTable.DEALER_CODE].ToStrTrim(),l_row[ordersTable.EXCHANGE_CODE].ToStrTrim(), l_row[ordersTable.PRODUCT_TYPE].ToStrTrim()), l_price, l_qty);
                    utils.delayAction(this.uiToolBarUpdate, 1, delegate { this.doClose(); });
                }
            }
            else
            {
                UI.showInfo("This product is in Halt Status");
            }
        }
        private static void approveOrder(string a_order_id)
        {
            obmeno.dde.clients.AXClient.getInstance().approveOrder(a_order_id);

        }

        /// <summary>
        /// Only sets the dialog result to Cancel; no order is sent.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.setResult(System.Windows.Forms.DialogResult.Cancel);
        }
    }

}
