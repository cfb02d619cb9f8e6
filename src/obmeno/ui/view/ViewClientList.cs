/*
 * Shows three grids (AE, client group, client list) plus six radio buttons that share one change
 * handler. A row click on any of the three grids, when browserMatters is true, clears the
 * receiver's client access list and has it send the client list. The refresh toolbar action
 * restarts and executes the base data object. The search button first checks that the business
 * host is logged in, then asks SystemAgent for a client list by AE code and client group.
 * RefreshClientListByArray copies cash and limit figures from a fetched table into the client list
 * grid, matched by client_acc_id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Dapfor.Net;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using Dapfor.Net.Dbo;
using Dapfor.Net.Defines;
using Dapfor.Net.Interfaces;

using lib.ui.im;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.defines;
using lib.ui.form;
using lib.ui.html.util;
using lib.ui.events;
using lib.common.defines;

using obmeno.ui.io;
using obmeno.common.defines;

namespace obmeno.ui.view
{
    partial class ViewClientList : UIFunctionFormView
    {
        public ViewClientList()
            : base()
        {
        }

        public ViewClientList(IContainer container)
            : base(container)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        public override void initializeUI()
        {
            base.initializeUI();

            // Handlers are attached after base.initializeUI(); all six ratio radio buttons share
            // customRadio_CheckedChanged.
            gridAE.RowClick += new System.Windows.Forms.MouseEventHandler(gridAE_RowClick);
            gridClientGroup.RowClick += new System.Windows.Forms.MouseEventHandler(gridClientGroup_RowClick);
            gridClientList.RowClick += new System.Windows.Forms.MouseEventHandler(gridClientList_RowClick);
            gridAE.SelectionChanged += new GridRowEventHandler(gridAE_SelectionChanged);
            gridClientGroup.SelectionChanged += new GridRowEventHandler(gridClientGroup_SelectionChanged);
            gridClientList.SelectionChanged += new GridRowEventHandler(gridClientList_SelectionChanged);
            gridAE.PaintRow += new PaintRowEventHandler(gridAE_PaintRow);
            gridClientGroup.PaintRow += new PaintRowEventHandler(gridClientGroup_PaintRow);

            rbBuyLendingRatio.CheckedChanged += new System.EventHandler(customRadio_CheckedChanged);
            rbBuyLendingValue.CheckedChanged += new System.EventHandler(customRadio_CheckedChanged);
            rbSellBuyRatio.CheckedChanged += new System.EventHandler(customRadio_CheckedChanged);
            rbAvailFund.CheckedChanged += new System.EventHandler(customRadio_CheckedChanged);
            rbOsBuy.CheckedChanged += new System.EventHandler(customRadio_CheckedChanged);
            rbOsSell.CheckedChanged += new System.EventHandler(customRadio_CheckedChanged);
            btnSearch.Click += new System.EventHandler(btnSearch_Click);
            tbFilter.ActionPerformed += new System.EventHandler(tbFilter_ActionPerformed);
            tbRefresh.ActionPerformed += new System.EventHandler(tbRefresh_ActionPerformed);
        }
        //收起窗口，客户列表固定显示操作员能查到的所有客户
        void gridAE_RowClick(object sender, MouseEventArgs e)
        {
            // All three row-click handlers run the same steps, so which grid was clicked does not
            // change what is sent; with browserMatters false a click does nothing.
            if (browserMatters == false)
            {
                return;
            }

            receiver.setClientAccessList(null);
            receiver.sendClientList();
        }
        //收起窗口，客户列表固定显示操作员能查到的所有客户
        void gridClientGroup_RowClick(object sender, MouseEventArgs e)
        {
            if (browserMatters == false)
            {
                return;
            }

            receiver.setClientAccessList(null);
            receiver.sendClientList();
        }
        //显示客户列表
        void gridClientList_RowClick(object sender, MouseEventArgs e)
        {
            if (browserMatters == false)
            {
                return;
            }

            receiver.setClientAccessList(null);
            receiver.sendClientList();
        }

        void gridAE_SelectionChanged(object sender, GridRowEventArgs e)
        {
        }

        private void ExtendClientColumns(DataTable a_client_list)
        {
        }

        //更新client_list grid中除了acc_id以外的内容
        private void RefreshClientList(DataTable a_client_list)
        {
            // setView runs only when bRebuiltView is set; the grid structure and data are re-read
            // in either case.
            if (bRebuiltView)
            {
                setView();

            }

            gridClientList.RetrieveStructure();
            gridClientList.RefreshData();
        }

        private void RefreshClientListByArray(DataTable a_client_list)
        {
            DataRowView ldr;
            // Nothing happens unless the grid has a current row (Row >= 0). ldr keeps that row for
            // the matching below, even after Row is moved.
            if (gridClientList.Row >= 0)
            {
                ldr = (DataRowView)gridClientList.Source[gridClientList.Row];
                // Moves the grid's current row to index j of the first table row whose
                // client_acc_id equals that of grid source row 0. With no match, Row is left as it
                // was.
                for (int j = 0; j < a_client_list.Rows.Count; j++)
                {
                    if (((DataRow)(a_client_list.Rows[j]))["client_acc_id"].ToString() == ((DataRowView)(gridClientList.Source[0])).Row["client_acc_id"].ToString())
                    {
                        this.gridClientList.Row = j;
                        break;
                    }
                    continue;
                }
                // For each j below the grid's row count, a table row j whose client_acc_id equals
                // ldr's has its available_cash, loan_limit and purchase_limit written into
                // available_cash, avail_loan and avail_purchase. When j equals the table's row
                // count, zeros are written instead; e.g. a 3-row grid with a 2-row table compares
                // at j = 0 and 1, then writes zeros at j = 2.
                for (int j = 0; j < gridClientList.GetTotalRows(); j++)
                {
                    if (j == a_client_list.Rows.Count)
                    {
                        gridClientList.SetValue("available_cash", 0);
                        gridClientList.SetValue("avail_loan", 0);
                        gridClientList.SetValue("avail_purchase", 0);
                    }
                    else
                    {
                        if (ldr.Row["client_acc_id"].ToString() == a_client_list.Rows[j]["client_acc_id"].ToString())
                        {
                            this.gridClientList.SetValue("available_cash", ((DataRow)(a_client_list.Rows[j]))["available_cash"]);
                            this.gridClientList.SetValue("avail_loan", ((DataRow)(a_client_list.Rows[j]))["loan_limit"]);
                            this.gridClientList.SetValue("avail_purchase", ((DataRow)(a_client_list.Rows[j]))["purchase_limit"]);
                        }
                    }
                }
            }
        }

        void gridClientGroup_SelectionChanged(object sender, GridRowEventArgs e)
        {
        }
        //空格选中行会触发
        void gridClientList_SelectionChanged(object sender, GridRowEventArgs e)
        {
        }
        void gridAE_PaintRow(object sender, PaintRowEventArgs e)
        {
            // The row format style and each painted non-filter row get the same background colour;
            // filter rows keep their own.
            gridAE.GridEX.RowFormatStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#99FF99");

            if (e.Row.IsFilterRow == false)
            {
                e.Row.BackColor = System.Drawing.ColorTranslator.FromHtml("#99FF99");
            }
        }
        void gridClientGroup_PaintRow(object sender, PaintRowEventArgs e)
        {
        }

        void tbFilter_ActionPerformed(object sender, EventArgs e)
        {
        }

        void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
            // Begin(true) restarts the data object and FirstExecute runs it. Its result does not
            // change what follows, and focus always returns to the AE grid.
            Begin(true);
            if (dbo.FirstExecute())
            {
            }
            gridAE.Focus();
        }

        //取客户网格
        void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable ldt;

            // Without a login, a message box says the client list cannot be fetched and the search
            // stops before any call to SystemAgent.
            if (businessHost.isLogin == false)
            {
                MessageBox.Show("系统尚未登录,不能获取客户列表数据！");
                return;
            }

            // The AE code and client group text are passed as typed, with false as the third
            // argument.
            ldt = lib.ui.agent.SystemAgent.getClientList(ae_code.Text, client_group_code.Text, false);
        }

        /// <summary>
        /// Row feeder for the AE grid; its single getter returns null.
        /// </summary>
        public class AERowFeeder : UIGrid2DataRowAccessor
        {
            public string ae_code
            {
                get
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Row feeder for the client group grid; its single getter returns null.
        /// </summary>
        public class ClientGroupRowFeeder : UIGrid2DataRowAccessor
        {
            public string client_group_code
            {
                get
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Row feeder for the client list grid whose getters return constants: null for the id and
        /// name, zero for each amount.
        /// </summary>
        public class ClientListRowFeeder : UIGrid2DataRowAccessor
        {
            public String client_acc_id
            {
                get
                {
                    return null;
                }
            }

            public String name
            {
                get
                {
                    return null;
                }
            }

            public decimal cash_bal
            {
                get
                {
                    return new decimal(0);
                }
            }

            public decimal market_value
            {
                get
                {
                    return new decimal(0);
                }
            }

            public decimal margin_value
            {
                get
                {
                    return new decimal(0);
                }
            }

            public decimal os_buy
            {
                get
                {
                    return new decimal(0);
                }
            }

            public decimal avail_loan
            {
                get
                {
                    return new decimal(0);
                }
            }

            public decimal avail_purchase
            {
                get
                {
                    return new decimal(0);
                }
            }

            public decimal loan_limit
            {
                get
                {
                    return new decimal(0);
                }
            }

            public decimal purchase_limit
            {
                get
                {
                    return new decimal(0);
                }
            }
        }
    }
}
