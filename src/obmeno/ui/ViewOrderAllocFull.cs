/*
 * Specializes order enquiry for allocation. The constructor turns on the responsive option and
 * sets the root user type and id to the local group, and on load the filter box is hidden and the
 * group code locked to the local group. init binds the grid to the order-allocation schema table
 * and sets up its layout, taskbar and always-shown client columns. The allocate button copies the
 * grid's changed rows into that schema table, calls allocateOrders, resets the operation switch
 * and retrieves the orders again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.util;
using lib.ui.form;
using lib.util.msg;
using lib.client;
using mts.shared.data;
using obmeno.order;
using obmeno.order.decsvc;
using mts.util;
using lib.ui;
using lib.service.common;
using lib.service.common.request;
using lib.service.common.result;
using mts.service.logic.request;
using com.ralnezo.service.common.context;
using Dapfor.Net.Ui;
using lib.ui.control;

namespace obmeno.ui
{
    public partial class ViewOrderAllocFull : ViewOrderEnquiry, IViewOrderAlloc
    {
        public ViewOrderAllocFull()
        {
            this.enb_responsive.Checked = true;

            this.is_root_type = MTSGlobals.USER_TYPE_BO_LGROUP;
            this.is_root_id = MTSGlobals.LOCAL_LGRP_ID;

            this.Load += new EventHandler(ViewOrderAllocFullation_Load);
        }

        public AcknowledgeDelegate AcknowledgeOrder { get; set; }

        private void init()
        {
            this.titleText = "Allocation";
         
            this.bindGrid(DS_OrderAlloc.This.TableSchema.Tables[DS_OrderAlloc.TABLE_T_ORDER_ALLOC], new SortedList(), false, true, false);
            this.setGrdLayout(true, false);
            this.gridOrder.LayoutName = "";
            this.il_last_sort_column = String.Empty;
            this.taskBar.AddSpring();
            this.taskBar.AddButton(this.taskClear);
            this.taskBar.AddSeparator();
            this.ib_dont_hide_columns.Add(DS_OrderAlloc.COL_CLIENT_ACC_NAME);
            this.ib_dont_hide_columns.Add(DS_OrderAlloc.COL_PORTFOLIO_CODE);
            this.ib_dont_hide_columns.Add(DS_OrderAlloc.COL_CLIENT_CODE);

            this.gridOrder.RetrieveStructure();
            this.setColumnWidth();

            this.showColumnIndicator(DS_OrderAlloc.This.TableSchema.Tables[DS_OrderAlloc.TABLE_T_ORDER_ALLOC]);

            this.grd_password = DS_OrderAlloc.COL_ORDER_NO;
        }

        /// <summary>
        /// An empty date box is first filled with today's date in the global date format, so the
        /// result defaults to today. Other text is parsed with DateTime.Parse under the current
        /// culture, which throws FormatException on text it cannot read.
        /// </summary>
        private DateTime getTradeDate()
        {
            if (this.date_TradeDate.Text == String.Empty)
            {
                this.date_TradeDate.Text = DateTime.Now.ToString(lib.util.MTSGlobals.FORMAT_DATE);
            }

            return DateTime.Parse(this.date_TradeDate.Text);
        }

        /// <summary>
        /// Clears the cached taskbar state and filters, rebuilds the grid structure, then has the
        /// grid read that structure again.
        /// </summary>
        private void taskClear_ActionPerformed(object sender, System.EventArgs e)
        {
            this.taskBar.clearCache();
            this.clearFilter();
            this.initGridStructure();
            this.gridOrder.RetrieveStructure();
        }

        public void setAutoClose(bool a_auto_close)
        {
        }

        protected override void retrieveOrderAfter(DSOrders a_order)
        {
        }
       
        private void ViewOrderAllocFullation_Load(object sender, EventArgs e)
        {
            this.grp_filter.Visible = false;

            this.txt_GrpCode.Value = MTSGlobals.LOCAL_LGRP_CODE;
            this.txt_GrpCode.Key = MTSGlobals.LOCAL_LGRP_ID;
            this.txt_GrpCode.Enabled = false;
        }

        public override void initializeUI()
		{
			base.initializeUI ();

            this.btnAlloc.Click += new System.EventHandler(this.btnAlloc_Click);
		}

        private void debugOut(Object a_msg, params Object[] a_param)
        {
            new MessageBox().show(a_msg + "", a_param);
        }

        /// <summary>
        /// The three steps run in order, and the first exception is shown in an OK box, so a failed
        /// save skips both the reset and the re-retrieval.
        /// </summary>
        protected virtual void btnAlloc_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.saveOrderAlloc();
                this.resetOperationSwitch();
                this.autoClose();
            }
            catch (Exception ex) { this.MessageBoxOK(ex.Message); }
        }

        /// <summary>
        /// Loads the orders again through retrieveOrder once the allocation has been saved.
        /// </summary>
        protected void autoClose()
        {
            this.retrieveOrder();
        }

        /// <summary>
        /// Walks the grid by moving the current-row cursor from the first row. For each row whose
        /// state is not Unchanged, it copies values by column position, up to the schema table's
        /// column count, into a new row appended to the order-allocation schema table. test counts
        /// the copies. After the walk, allocateOrders runs with the allocation action.
        /// </summary>
        protected void saveOrderAlloc()
        {
            DataTable l_tbl = DS_OrderAlloc.This.TableSchema.Tables[DS_OrderAlloc.TABLE_T_ORDER_ALLOC];
            DataRow l_row;
            this.gridOrder.MoveFirst();
            for (int idx = 0; idx < this.gridOrder.GetRows().Length; idx++)
            {
                // The row is read from CurrentRow, and MoveNext below walks the cursor on from
                // the first grid row.
                DataRow la_row = ((DataRowView)this.gridOrder.CurrentRow.DataRow).Row;
                if (la_row.RowState != DataRowState.Unchanged)
                {
                    l_row = la_row.Table.NewRow();
                    for (int idx2 = 0; idx2 < l_tbl.Columns.Count; idx2++)
                    {
                        l_row[idx2] = la_row[idx2];
                    }
                    l_tbl.Rows.Add(l_row);
                    la_row.AcceptChanges();
                    // SetModified works only on an Unchanged row, so the copy is accepted first;
                    // it then stands in the table as Modified rather than Added, and the source
                    // row's pending changes are accepted.
                    l_row.AcceptChanges();
                    l_row.SetModified();

                    this.test++;
                }
                this.gridOrder.MoveNext();
            }

            this.allocateOrders(ActionConstants.ORDER_ALLOC);
        }

        /// <summary>
        /// Hides every column that has a key, then shows those whose key appears in cols; the
        /// acknowledgement column stays hidden even if listed. Null cols changes nothing, and an
        /// empty array hides every keyed column.
        /// </summary>
        public void showAllocColumns(string[] cols)
        {
            if (cols == null)
                return;

            for (int i = 0; i < this.gridOrder.RootTable.Columns.Count; i++)
            {
                if (this.gridOrder.RootTable.Columns[i].Key == null)
                    continue;

                string colName = this.gridOrder.RootTable.Columns[i].Key;
                this.gridOrder.RootTable.Columns[i].Visible = false; ;

                for (int j = 0; j < cols.Length; j++)
                {
                    if (cols[j].Equals(colName))
                    {
                        this.gridOrder.RootTable.Columns[i].Visible = true;
                        break;
                    }
                }
                
                if (this.gridOrder.RootTable.Columns[i].Key == DS_OrderAlloc.COL_ACK)
                    this.gridOrder.RootTable.Columns[i].Visible = false;
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion

        #endregion

        void IViewOrderAlloc.retrieveOrderByNo(string a_order_no)
        {
        }
    }
}
