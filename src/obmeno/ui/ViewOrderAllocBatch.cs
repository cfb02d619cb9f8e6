/*
 * Allocates traded quantities to order lines in batches. The user checks trade rows, and the
 * allocate action spreads each checked trade's nominal quantity over allocation rows with the same
 * side, stock code, price and order number, filling their alloc quantity and flagging the last
 * line. Afterwards each allocation grid row's child table is rebound, quantities are refreshed and
 * trades are re-sorted ascending by price. When trade rows load, the acknowledgement codes of
 * their matching allocation rows decide whether the row is marked as an error. Table rows and grid
 * rows are compared by a key of order number, client account, stock and side joined with '|'.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using Janus.Windows.GridEX;

using lib.ui.form;
using lib.util;
using lib.util.msg;
using lib.ui.control;
using lib.service.common;
using lib.service.common.request;
using lib.service.common.result;

using obmeno.order;
using mts.service.logic.request;
using mts.service.logic.result;
using mts.shared.data;
using com.ralnezo.service.common.context;
using Dapfor.Net.Ui;
using obmeno.ui.adv;
using Convert = lib.util.Convert;

namespace obmeno.ui
{
    public partial class ViewOrderAllocBatch : UIFunctionFormView
    {
        public class TradeInfo
        {
            public TradeInfo() { }
        }

        #region Constructor

        public ViewOrderAllocBatch()
        {
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion

        #endregion

        private void tbNew_ActionPerformed(object sender, System.EventArgs e)
        {
        }

        public void retreiveTrades(DateTime a_date, string a_cacc_id)
        {
        }

        public override void initializeUI()
        {
        }

        /// <summary>
        /// Runs in a fixed order: sort the trades by price descending, weight each trade with a
        /// random value, copy the checked rows, allocate each copied row, rebind the child tables,
        /// refresh quantities, then sort back ascending. Any exception is shown in an OK message
        /// box and stops the steps that follow.
        /// </summary>
        private void btnAlloc_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable l_order_alloc, ldt_trades, ldt_selected;
                DataRow[] l_rows;
                decimal l_nominal_qty;

                l_order_alloc = this.source4Alloc.Source.Tables[DS_OrderAllocBatch.TABLE_T_ALLOC];
                ldt_trades = this.source4Trades.Source.Tables[DS_OrderAllocBatch.TABLE_T_ALLOC_TRADES];
                // Sort is assigned only when it differs, so a view already in descending order is
                // not sorted again.
                if (String.Compare(ldt_trades.DefaultView.Sort, COL_AVG_PRICE + " Desc") != 0) // sort the trades by price in desc order for allocating the order
                {
                    ldt_trades.DefaultView.Sort = COL_AVG_PRICE + " Desc";
                }

                // assign trade price randomly
                decimal l_total_nominal_qty = 0;

                // The total nominal quantity of all trades is the divisor for the random weights
                // below; decimal division by a zero total throws, and the catch reports it.
                foreach (DataRow ldt_trade_row in ldt_trades.Rows)
                {
                    l_total_nominal_qty = l_total_nominal_qty + Convert.toDecimal(ldt_trade_row[COL_NOMINAL_QTY]);
                }

                foreach (DataRow ldt_trade_row in ldt_trades.Rows)
                {
                    // Each trade's quantity is multiplied by Function.Random() and divided by the
                    // total, to four places. With quantities 300 and 700 (total 1000) and a random
                    // value of 0.5, the trades get 0.15 and 0.35.
                    ldt_trade_row[COL_RANDOM_PR] = Math.Round((Convert.toDecimal(ldt_trade_row[COL_NOMINAL_QTY]) * Function.Random() / l_total_nominal_qty), 4);
                }

                // getSelectedRows returns the DataRows of the checked grid rows; CopyToDataTable
                // throws InvalidOperationException when there are none, and that message is shown
                // by the catch.
                ldt_selected = this.getSelectedRows().Cast<DataRow>().CopyToDataTable();
                
                foreach (DataRow ldrv_row in ldt_selected.Rows)
                {
                   
                    string l_order_no = Convert.toString(ldrv_row[COL_ORDER_NO]);
                    int l_tot_lines = Convert.toInt(ldrv_row[DS_OrderAllocBatch.COL_NO_OF_LINE]);
                    l_nominal_qty = Convert.toDecimal(ldrv_row[COL_NOMINAL_QTY]);
                    // A trade with zero or negative quantity is skipped entirely, including the
                    // filter removal at the end of the loop.
                    if (l_nominal_qty <= 0)
                    {
                        continue;
                    }
                    // Selects allocation rows with the same side and stock local code whose order
                    // share price equals the trade's average price. The price is formatted with
                    // the invariant culture, so the filter expression always uses a period as the
                    // decimal separator, e.g. price-column=12.5.
                    l_rows = l_order_alloc.Select(COL_BS + "=\'" + Convert.toString(ldrv_row[COL_BS]) + "\' AND " +
                                                        COL_STOCK_LOCAL_CODE + "=\'" + Convert.toString(ldrv_row[COL_STOCK_LOCAL_CODE]) + "\' AND " +
                                                        COL_ORDER_SHARE_PRICE + "=" + Convert.toDecimal(ldrv_row[COL_AVG_PRICE]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "");

                    for (int l_idx = 0; l_idx < l_rows.Length; l_idx++)
                    {
                        if (l_nominal_qty <= 0)
                        {
                            break;
                        }

                        // Rows of other orders at the same side, stock and price are passed over.
                        if (l_order_no != Convert.toString(l_rows[l_idx][DSOrders.COL_ORDER_NO]))
                        {
                            continue;
                        }

                        // While the trade's quantity is not above its own alloc quantity, every
                        // row is skipped, so nothing is allocated for that trade.
                        if (l_nominal_qty <= Convert.toDecimal(ldrv_row[DS_OrderAllocBatch.COL_ALLOC_QTY]))
                        {
                            continue;
                        }

                        // If the remaining quantity fits within this line's order quantity, the
                        // line gets the remainder less the trade's alloc quantity, and the loop
                        // ends. For example, remaining 500, already allocated 100 and line
                        // quantity 600 set the line to 400.
                        if (l_nominal_qty <= Convert.toDecimal(l_rows[l_idx][DSOrders.COL_ORDER_QTY]))
                        {
                            l_rows[l_idx][DSOrders.COL_ALLOC_QTY] = l_nominal_qty -
                                Convert.toDecimal(ldrv_row[DS_OrderAllocBatch.COL_ALLOC_QTY]);
                            // The nested test amounts to equality: the last-line flag is set only
                            // when the trade's order count equals its number of lines.
                            if (Convert.toInt(ldrv_row[DS_OrderAllocBatch.COL_ORDER_COUNT]) >= l_tot_lines)
                            {
                                if (Convert.toInt(ldrv_row[DS_OrderAllocBatch.COL_ORDER_COUNT]) == l_tot_lines)
                                {
                                    l_rows[l_idx][DS_OrderAllocBatch.COL_LAST_FLAG] = 1;
                                }
                            }
                            break;
                        }
                        else
                        {
                            // Otherwise the line is filled to its full order quantity, and that
                            // amount comes off the remainder: 500 remaining against a line of 200
                            // leaves 300 for the next matching line. When the order count has
                            // reached the line count, the loop stops after this line, flagging it
                            // only on equality.
                            l_rows[l_idx][DSOrders.COL_ALLOC_QTY] = Convert.toDecimal(l_rows[l_idx][DSOrders.COL_ORDER_QTY]);
                            l_nominal_qty = l_nominal_qty - Convert.toDecimal(l_rows[l_idx][DSOrders.COL_ORDER_QTY]);
                            if (Convert.toInt(ldrv_row[DS_OrderAllocBatch.COL_ORDER_COUNT]) >= l_tot_lines)
                            {
                                if (Convert.toInt(ldrv_row[DS_OrderAllocBatch.COL_ORDER_COUNT]) == l_tot_lines)
                                {
                                    l_rows[l_idx][DS_OrderAllocBatch.COL_LAST_FLAG] = 1;
                                }
                                break;
                            }
                        }
                    }

                    // Lifts the trade grid's dynamic filter on this order number once its trade
                    // has been allocated.
                    this.gridTrades.RemoveDynamicFilter(ConditionOperator.Equal, COL_ORDER_NO, l_order_no);
                }

                // adjust order sub tables
                for (int i = 0; i < this.gridAlloc.RowCount; i++)
                {
                    this.gridAlloc.SelectedItems.Clear();
                    GridEXRow lo_row = (GridEXRow)this.gridAlloc.GetRow(i);

                    // Rebinds each allocation grid row's first child table to that row's current
                    // child rows through the FK_OA_OS relation, after the alloc quantities were
                    // changed above.
                    lo_row.ChildTables[0].DataSource = ((DataRowView)lo_row.DataRow).Row.GetChildRows(DS_OrderAllocBatch.FK_OA_OS);
                }

                this.refreshAllocQty();
                this.resetOperationSwitch();

                // resort back the trades by price for display
                if (String.Compare(ldt_trades.DefaultView.Sort, COL_AVG_PRICE + " Asc") != 0)
                {
                    ldt_trades.DefaultView.Sort = COL_AVG_PRICE + " Asc";
                }
            }
            catch (Exception ex)
            {
                this.MessageBoxOK(ex.Message);
            }
        }

        /// <summary>
        /// Checks each trade grid row whose key matches the key of the default-view row at the grid
        /// row's Position, then runs the normal allocation on the checked rows.
        /// </summary>
        private void btnAllocAll_Click(object sender, System.EventArgs e)
        {
            DataTable ldt_trades;
            GridEXRow l_row;

            ldt_trades = this.source4Trades.Source.Tables[DS_OrderAllocBatch.TABLE_T_ALLOC_TRADES];
            for (int i = 0; i < this.gridTrades.GetRows().Length; i++)
            {
                l_row = (GridEXRow)this.gridTrades.GetRow(i);
                if (this.getKey(ldt_trades.DefaultView[l_row.Position].Row) == this.getGridKey((UIGridRow)l_row))
                {
                    l_row.IsChecked = true;
                }
            }
            this.btnAlloc_Click(sender, e);
        }
        
        /// <summary>
        /// Both grids' row-formatting events recompute allocation quantities through checkAllocQty.
        /// </summary>
        private void gridAlloc_FormattingRow(object sender, RowLoadEventArgs e)
		{
            this.checkAllocQty();
        }

		private void gridTrades_FormattingRow(object sender, RowLoadEventArgs e)
		{
			this.checkAllocQty();
		}

        /// <summary>
        /// Joins order number, client account, stock id and side with '|', e.g. "A1|C9|S3|B".
        /// getGridKey builds the same string from a grid row, so the two can be compared for
        /// equality.
        /// </summary>
        private string getKey(DataRow a_row)
        {
            return Convert.toString(a_row[COL_ORDER_NO]) + "|" + 
				Convert.toString(a_row[COL_CLIENT_ACC_ID]) + "|" + 
		        Convert.toString(a_row[COL_STOCK_ID]) + "|" + 
                Convert.toString(a_row[COL_BS]);
        }

        private string getGridKey(UIGridRow a_row)
        {
            return a_row.getString(COL_ORDER_NO) + "|" +
				a_row.getString(COL_CLIENT_ACC_ID) + "|" +
		        a_row.getString(COL_STOCK_ID) + "|" + 
				a_row.getString(COL_BS);
        }

        /// <summary>
        /// Returns the same four fields as raw values, in the same order as getKey.
        /// </summary>
        private object[] getKeyArray(DataRow a_row)
        {
			object[] l_key = new object[4];
			l_key[0] = a_row[COL_ORDER_NO];
			l_key[1] = a_row[COL_CLIENT_ACC_ID];
			l_key[2] = a_row[COL_STOCK_ID];
			l_key[3] = a_row[COL_BS];
			return l_key;
        }

        private void checkAllocQty()
        {
            this.refreshAllocQty();
        }

        private void refreshAllocQty()
        {
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
            new MessageBox().show(a_msg + "", a_param);
        }

        private IDictionary getTradeInfoList()
        {
            return null;
        }

        /// <summary>
        /// Deleting allocation records resets the operation switch, as a completed allocation does.
        /// </summary>
        private void gridAlloc_RecordsDeleted(object sender, System.EventArgs e)
        {
            this.resetOperationSwitch();
        }

        private void tbSave_ActionPerformed(object sender, System.EventArgs e)
        {
        }

		private void ViewClientAccTradeAlloc_Load(object sender, System.EventArgs e)
		{
		}

		private void btnRemoveAlloc_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Marks a loading trade row as an error. Matching allocation rows are selected by side,
		/// stock id and price, and only rows of the same order number count. The row is marked when
		/// the trade's quantity is positive and above its alloc quantity, at least one row matches,
		/// and every matching row has an ack code above 2. Marking sets the ORDER_NO_ERR message on
		/// the four key columns and applies the error style.
		/// </summary>
		private void gridTrades_LoadingRow(object sender, RowLoadEventArgs e)
		{
			try
			{
				DataTable l_tbl = this.source4Alloc.Source.Tables[DS_OrderAllocBatch.TABLE_T_ALLOC];
				DataRow[] l_rows;
				int l_idx = 0, l_ack = 0;
				decimal l_nominal_qty = 0;
				string l_order_no;
				int l_tot_lines;

				l_order_no = Convert.toString(((DataRowView)e.Row.DataRow)[COL_ORDER_NO]);
				l_tot_lines = Convert.toInt(((DataRowView)e.Row.DataRow)[DS_OrderAllocBatch.COL_NO_OF_LINE]);
				l_nominal_qty = Convert.toDecimal(((DataRowView)e.Row.DataRow)[COL_NOMINAL_QTY]);
				l_rows = l_tbl.Select(COL_BS + "=\'" + Convert.toString(((DataRowView)e.Row.DataRow)[COL_BS]) + "\' AND " +
                                        COL_STOCK_ID + "=\'" + Convert.toString(((DataRowView)e.Row.DataRow)[COL_STOCK_ID]) + "\' AND " +
										COL_ORDER_SHARE_PRICE + "=" + Convert.toDecimal(((DataRowView)e.Row.DataRow)[COL_AVG_PRICE]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "");
				for(l_idx = 0; l_idx < l_rows.Length; l_idx++)
				{
					if(l_nominal_qty <= 0)
					{
						break;
					}

					if(l_order_no != Convert.toString(l_rows[l_idx][DSOrders.COL_ORDER_NO]))
					{
						continue;
					}
					// The same quantity is re-read on every pass, so the check below gives the
					// same answer each time and can only stop the loop at the first matching row,
					// before any ack is read.
					l_nominal_qty = Convert.toDecimal(((DataRowView)e.Row.DataRow)[COL_NOMINAL_QTY]);
					if(l_nominal_qty <= Convert.toDecimal(((DataRowView)e.Row.DataRow)[DS_OrderAllocBatch.COL_ALLOC_QTY]))
					{
						break;
					}
					l_ack = Convert.toInt(Convert.toDecimal(l_rows[l_idx][DSOrders.COL_ACK]));

					if(l_ack <= 2)
					{
						break;
					}
				}

				// An ack of 2 or less, including the initial 0 left when no row of this order was
				// examined, leaves the row unmarked.
				if((l_ack <= 2))
				{
					return;
				}

                
				((DataRowView)e.Row.DataRow).Row.SetColumnError(COL_ORDER_NO, Language.getMessage("ORDER_NO_ERR"));
				((DataRowView)e.Row.DataRow).Row.SetColumnError(COL_CLIENT_ACC_ID, Language.getMessage("ORDER_NO_ERR"));
                ((DataRowView)e.Row.DataRow).Row.SetColumnError(COL_STOCK_ID, Language.getMessage("ORDER_NO_ERR"));
                ((DataRowView)e.Row.DataRow).Row.SetColumnError(COL_BS, Language.getMessage("ORDER_NO_ERR"));
				e.Row.RowStyle = this.enb_error ;
			}
			catch(Exception ex)
			{
                MessageBoxOK(ex.Message);
			}
		}

		/// <summary>
		/// Any key pressed in the client account box, and any filter applied to the trade grid
		/// below, triggers a new trade retrieval.
		/// </summary>
		private void txtCacc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            this.retreiveTrades();
		}

		private void gridTrades_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
		{
            this.retreiveTrades();
		}

		private void ViewClientAccTradeAlloc_BeforeExit(object sender, CancelEventArgs e)
		{
		}

		public void setApproval(bool a_approve_allowed)
		{
		}

        private void reloadCaccTradeAllocationBatchAction()
        {
        }

        // task bar function
        private TradeAllocationBatchAction getCaccTradeAllocationBatchAction(string a_client_acc_id)
        {
            return null;
        }

		/// <summary>
		/// Confirm and reject differ only in the status constant passed to updateAllocStatus.
		/// </summary>
		private void btnConfirmAlloc_Click(object sender, System.EventArgs e)
		{
            updateAllocStatus(ActionConstants.ORDER_ACCEPT);
		}

		private void btnRejectAlloc_Click(object sender, System.EventArgs e)
		{
            updateAllocStatus(ActionConstants.ORDER_REJECT);
		}

        private void updateAllocStatus(string a_status)
        {
        }

        /// <summary>
        /// Collects the DataRow behind each checked trade grid row in grid order; the list is empty
        /// when nothing is checked.
        /// </summary>
        private System.Collections.ArrayList getSelectedRows()
        {
            ArrayList lo_checked = new System.Collections.ArrayList();

            for (int i = 0; i < this.gridTrades.RowCount; i++)
            {
                GridEXRow lo_row = this.gridTrades.GetRow(i);
                if (lo_row.IsChecked)
                {
                    lo_checked.Add(((DataRowView)lo_row.DataRow).Row);
                }
            }
            return lo_checked;
        }
    }
}
