/*
 * Edits a batch of pending orders with one shared price. setOrders must run first: it fills the
 * grid with copies of the given rows, shows their count and total quantity, and sets the starting
 * price. The price buttons open a menu of prices built from the first order's code, and picking
 * one writes it back into the price box. Update sends every order to the trading engine, gathers
 * the errors, and closes the hosting form only when none failed.
 */
using System.Windows.Forms;

using lib.core;
using lib.data.database;
using lib.ui.control;
using lib.ui.dialog;
using lib.ui.events;
using lib.ui.form;
using lib.ui.notify;
using lib.ui.utils;

using obmeno.core;
using obmeno.dataobj;
using obmeno.ui.helper;
using obmeno.utils;

namespace obmeno.ui
{
    public partial class ViewOrderUpdateMulti : UIView
    {
        public ViewOrderUpdateMulti()
        {
            InitializeComponent();
            init();
        }
        #region Private Methods

        /// <summary>
        /// Initialization.
        /// </summary>
        private void init()
        {
            // Empties the inherited shortcut, menu and toolbar lists, so this view starts with
            // none of them.
            this.ShortcutFunctions.Clear();
            this.MenuItems.Clear();
            this.ToolBarItems.Clear();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Orders
        /// <summary>
        /// Both btnUpdate_Click and btnPriceSel_Click loop over this list, so they act on nothing
        /// until setOrders has run.
        /// </summary>
        private System.Collections.IList m_orders = new System.Collections.ArrayList();

        /// <summary>
        /// The orders to update (rows of the order journal) and the price they start with: the grid lists
        /// them, with their count and total quantity.
        /// </summary>
        public void setOrders(System.Collections.IList a_orders, decimal a_price)
        {
            m_orders = a_orders;
            System.Data.DataTable l_table = null;
            decimal l_totalQty = 0;
            foreach (System.Data.DataRow l_row in a_orders)
            {
                // Clone copies only the first row's table schema, so ImportRow adds copies and the
                // grid never edits the caller's rows. With an empty list the table stays null and
                // the grid is bound to null.
                if (l_table == null)
                {
                    l_table = l_row.Table.Clone();
                }
                l_table.ImportRow(l_row);
                // Summed quantities are shown with the format below, so 1200 and 50.25 display as
                // "1,250.25".
                l_totalQty += lib.util.Library.toDecimal(l_row["qty"]);
            }
            dgPendingOrderDtlMulti.SetDataBinding(l_table, "");
            txtOrdersCount.Text = a_orders.Count.ToString();
            txtTotalQty.Text = l_totalQty.ToString("#,##0.####");
            tbPrice.Value = a_price;
        }

        /// <summary>
        /// Sends each order's update with the new price and its own quantity; the errors of the orders that
        /// fail are shown together, else the screen closes.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // Errors are collected rather than thrown, so one failing order does not stop the
            // rest.
            string l_errors = "";
            obmeno.order.ITradingEngine l_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            foreach (System.Data.DataRow l_row in m_orders)
            {
                try
                {
                    obmeno.order.OrderUpdateInfo l_info = new obmeno.order.OrderUpdateInfo(obmeno.info.MTSClientInfo.getStationOrderInputChannel());
                    l_info.order_id = l_row["order_id"].ToString();
                    // Every order gets the same price but keeps its own row quantity.
                    l_info.price = tbPrice.Value;
                    l_info.qty = lib.util.Library.toDecimal(l_row["qty"]);
                    l_engine.updateOrder(l_info);
                }
                catch (System.Exception ex)
                {
                    l_errors += lib.info.ClientInfo.msg("Error.OrderError", l_row["order_no"].ToString(), lib.util.ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
                }
            }
            if (l_errors.Length > 0)
            {
                lib.util.ClientLib.showError(this, l_errors);
            }
            else
            {
                // Exit is reused to close the form, and only when every update succeeded.
                btnExit_Click(sender, e);
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // FindForm returns null when the view is not hosted in a form, and then nothing
            // closes.
            Form l_form = this.FindForm();
            if (l_form != null)
            {
                l_form.Close();
            }
        }

        /// <summary>Offers the prices a tick around the new price under the button.</summary>
        private void btnPriceSel_Click(object sender, System.EventArgs e)
        {
            contextMenuPrice.removeAll();
            decimal l_price = tbPrice.Value;
            string l_psCode = null;
            foreach (System.Data.DataRow l_row in m_orders)
            {
                // Only the first row's code is used, preferring ps_code when the table has that
                // column and otherwise exchange_code. With no orders the code stays null.
                l_psCode = l_row.Table.Columns.Contains("ps_code") ? l_row["ps_code"].ToString() : l_row["exchange_code"].ToString();
                break;
            }
            obmeno.order.PriceSpreadChecker l_checker = new obmeno.order.PriceSpreadChecker();
            // Offsets run from 5 down to -5, so the menu lists its items in that order; results
            // that are not above zero are left out.
            for (int i = 5; i >= -5; i--)
            {
                decimal l_value = l_checker.getPrice(1, l_psCode, null, l_price, i);
                if (l_value > 0)
                {
                    MenuItem l_item = new MenuItem(l_value.ToString("0.####"));
                    // The decimal is stored in Tag so that contextMenuPrice_ActionPerformed can
                    // read it back without parsing the text.
                    l_item.Tag = l_value;
                    l_item.Click += new System.EventHandler(contextMenuPrice_ActionPerformed);
                    contextMenuPrice.MenuItems.Add(l_item);
                }
            }
            Control l_button = (Control)sender;
            // The sender is cast to Control, so any button wired to this handler gets the menu,
            // opened just under its bottom edge.
            contextMenuPrice.show(l_button, 0, l_button.Height);
        }

        private void contextMenuPrice_ActionPerformed(object sender, System.EventArgs e)
        {
            MenuItem l_item = sender as MenuItem;
            // This handler is also wired to the menu's ActionPerformed event, so any sender that
            // is not a MenuItem tagged with a decimal is ignored.
            if (l_item != null && l_item.Tag is decimal)
            {
                tbPrice.Value = (decimal)l_item.Tag;
            }
        }

        private void ViewOrderUpdateMulti_Load(object sender, System.EventArgs e)
        {
            layoutControls(pnMain);
            tbPrice.Focus();
        }

        /// <summary>The plainest layout: the main panel's groups one under another, each group's controls in rows.</summary>
        private static void layoutControls(Control a_parent)
        {
            // Only GroupBox children are moved; other controls keep their designer positions.
            a_parent.Dock = DockStyle.Fill;
            int l_y = 4;
            foreach (Control l_control in a_parent.Controls)
            {
                if (l_control is GroupBox)
                {
                    int l_x = 8;
                    int l_rowY = 18;
                    int l_rowHeight = 0;
                    foreach (Control l_child in l_control.Controls)
                    {
                        // A child wraps to a new row when it would pass the parent's width minus
                        // 24, unless it is first in its row. With a width of 570, a child of width
                        // 80 at x 480 reaches 560, which is past 546, so it wraps.
                        if (l_x + l_child.Width > a_parent.Width - 24 && l_x > 8)
                        {
                            l_x = 8;
                            l_rowY += l_rowHeight + 6;
                            l_rowHeight = 0;
                        }
                        l_child.Location = new System.Drawing.Point(l_x, l_rowY);
                        l_x += l_child.Width + 6;
                        l_rowHeight = System.Math.Max(l_rowHeight, l_child.Height);
                    }
                    // A group's height is its last row's bottom plus 8, so a single row of
                    // 23-pixel controls gives 18 + 23 + 8 = 49.
                    l_control.SetBounds(4, l_y, a_parent.Width - 8, l_rowY + l_rowHeight + 8);
                    l_y += l_control.Height + 4;
                }
            }
        }
        #endregion
    }
}
