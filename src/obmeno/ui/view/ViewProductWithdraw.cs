/*
 * A withdrawal screen for a client account number typed into txtCaccID: loading the form, pressing
 * Enter or leaving the box fetches the in-progress stock in/out report into uiGridInProgress.
 * uiButton2 fetches the client's products into the detail view. OK sends every detail row through
 * one stored-procedure call each, then clears the rows and refreshes the report. The nested
 * ProductWithdrawBLL wraps these procedures. When it saves, it turns each row into a
 * CaccProductMoveInfo, then into a parameter row, and builds a key=value remark.
 */
using bsmart.client;
using bsmart.common;
using bsmart.ui;
using bsmart.ui.formView;
using lib.data;
using Janus.Windows.GridEX;
using lib.ui.com;
using lib.ui.com.container;
using lib.ui.com.form;
using lib.ui.form;
using obmeno.order;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace obmeno.ui.view
{
    public partial class ViewProductWithdraw : UIFunctionFormView
    {
       
        public ViewProductWithdraw()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the report is fetched on load; the product table waits for the button.
        /// </summary>
        private void ViewProductWithdraw_Load(object sender, EventArgs e)
        {
            FetchInProgressTable();
        }

        /// <summary>
        /// A null or empty result leaves the detail view untouched, so rows from an earlier fetch
        /// stay on screen.
        /// </summary>
        private void FetchProductTable()
        {
            ProductWithdrawBLL bll = new ProductWithdrawBLL();
            DataTable dt=bll.GetProductTable(this.txtCaccID.Text.Trim());
            if (!(dt == null || dt.Rows.Count == 0))
            {
                // Current is read only when the binding has rows, so an empty detail leaves drv
                // null and the branch step is skipped.
                DataRowView drv = BindingContext[viewProductWithdrawDetail1.DataSource].Count > 0 ? (DataRowView)BindingContext[viewProductWithdrawDetail1.DataSource].Current : null;
                // The branch table is stored on the row that is current before the import, then
                // the new rows are imported and the report is refreshed.
                if (drv != null) drv.Row["枱頭落貨"] = bll.GetAvailBranch();
                viewProductWithdrawDetail1.Import(dt);
                FetchInProgressTable();
            }
            
        }

        private void FetchInProgressTable()
        {
            ProductWithdrawBLL bll = new ProductWithdrawBLL();
            // The trimmed text is sent even when empty; the box only ever accepts typed digits.
            DataTable dt = bll.GetStockInOutReport(this.txtCaccID.Text.Trim());
            this.uiGridInProgress.SetData(dt);
            // Every refresh switches to the report tab, so Enter, leaving the box or a fetch all
            // end there.
            this.tabInit.SelectedTabPage = this.XPTabPage3;
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            // Fetch the product to form for the client here
            FetchProductTable();
            viewProductWithdrawDetail1.Select();
        }

        private void txtCaccID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, Backspace and Enter get through; any other character is marked handled
            // and never reaches the box.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Enter)
            {
                e.Handled = true;
            }
            // Enter passes the filter above and also triggers a refresh of the report.
            if (e.KeyChar == (char)Keys.Enter)
            {
                FetchInProgressTable();
            }
        }

        private void txtCaccID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                // Every non-digit is removed from the trimmed text, e.g. " 12-3a4 " becomes
                // "1234".
                System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex(@"[^\d]"); 
                txtCaccID.Text = pattern.Replace(txtCaccID.Text.Trim(), ""); 
            } 
        }

        private void txtCaccID_Leave(object sender, EventArgs e)
        {
            // Leaving the box refreshes too, so Enter followed by Tab fetches the report twice.
            FetchInProgressTable();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //Here is the save logic
            DataTable dt=(DataTable)viewProductWithdrawDetail1.DataSource;
            ProductWithdrawBLL l_BLL = new ProductWithdrawBLL();
            // The branch is read from the current row of the detail binding. Nothing is saved when
            // the detail has no rows, as after a Confirm.
            if (BindingContext[viewProductWithdrawDetail1.BindingSource].Count == 0) return;
            // The branch comes from the selectedBracnh column of the current row and is used for
            // every row; i is the number of rows sent.
            int i= l_BLL.SaveNewProductMove(dt, txtCaccID.Text.Trim(), (string)((DataRowView)BindingContext[viewProductWithdrawDetail1.BindingSource].Current).Row["selectedBracnh"]);
            // The saved rows are cleared so that a second OK does not send them again.
            dt.Clear();
            // The message appears only when at least one row was sent, while the refresh below
            // always runs.
            if (i > 0)
            {
                this.m_session.showInfo("Save Successfully!");
            }
            //Refresh the inprogress tab table immediately after confirm saving
            FetchInProgressTable();
        }

        private void viewProductWithdrawDetail1_GridRowClick(object sender, MouseEventArgs e)
        {
            // The branch table is fetched again on every row click and stored on the row that is
            // now current.
            DataRowView drv = (DataRowView)BindingContext[viewProductWithdrawDetail1.DataSource].Current;
            if (drv != null) drv.Row["枱頭落貨"] = new ProductWithdrawBLL().GetAvailBranch();
        }

        private void uiGridInProgress_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Three status texts get their own colour; any other value, a null cell included,
            // turns the row red.
            if ((string)e.Row.Cells["進行中Status"].Value == "訂單關閉")
            {
                e.Row.RowStyle.ForeColor = Color.Brown;
            }
            else if ((string)e.Row.Cells["進行中Status"].Value == "等待內部審批")
            {
                e.Row.RowStyle.ForeColor = Color.Navy;
            }
            else if ((string)e.Row.Cells["進行中Status"].Value == "驗證成功")
            {
                e.Row.RowStyle.ForeColor = Color.DarkOrange;
            }
            else
            {
                e.Row.RowStyle.ForeColor = Color.Red;
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Size = new System.Drawing.Size(1040, 400);
        }


        //----- BLL-----
        internal partial class ProductWithdrawBLL
        {
            public ProductWithdrawBLL() { }

            /// <summary>
            /// The branch query uses the account id from m_serviceAccount, not the client number
            /// typed on the form.
            /// </summary>
            public DataTable GetAvailBranch()
            {
                return this.RunProcedure("getBranch", new IDataParameter[] {
                    IBService.CreateParameter("return", ParameterDirection.ReturnValue, DbType.Object),
                    IBService.CreateParameter("a_acc_id",  DbType.String,0,this.m_serviceAccount["acc_id"])
                });
             
            }

            /// <summary>
            /// The client number is passed as typed; the procedure decides what an empty value
            /// returns.
            /// </summary>
            public DataTable GetProductTable(string a_client_acc_id)
            {
                return this.RunProcedure("getCaccProductMove", new IDataParameter[] {
                    IBService.CreateParameter("return", ParameterDirection.ReturnValue, DbType.Object),
                    IBService.CreateParameter("a_client_acc_id",  DbType.String,0,a_client_acc_id)
                });
             
            }

            public DataTable GetStockInOutReport(string caccID)
            {
                return this.RunProcedure("getStockInOutReport", new IDataParameter[] {
                    IBService.CreateParameter("return", ParameterDirection.ReturnValue, DbType.Object),
                    IBService.CreateParameter("a_client_acc_id",  DbType.String,0,caccID)
                });
            }

            /// <summary>
            /// The service account id is sent together with the product code to check it.
            /// </summary>
            public DataTable CheckValidProduct(string a_insertStockCode)
            {
                return this.RunProcedure("getProductForCaccProductMove", new IDataParameter[] {
                    IBService.CreateParameter("return", ParameterDirection.ReturnValue, DbType.Object),
                    IBService.CreateParameter("a_client_acc_id",  DbType.String,0,this.m_serviceAccount["acc_id"]),
                    IBService.CreateParameter("a_prod_code",  DbType.String,0,a_insertStockCode)
                }); 
              
            }

            /// <summary>
            /// Rows are sent one at a time in table order; if a call throws, earlier rows have
            /// already been sent and no count is returned.
            /// </summary>
            public int SaveNewProductMove(DataTable dt,string cacc, string selectedBracnh)
            {
                int i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    CaccProductMoveInfo l_info = ToCaccProductMoveInfo(dr, cacc,selectedBracnh);
                    lib.data.ParameterRow l_param = ToNewProductMoveParamRow(l_info);
                    this.RunProcedure("addCaccProductMove", ToIDataParameters(l_param));
                    i++;
                }
                return i;
            }

            protected CaccProductMoveInfo ToCaccProductMoveInfo(DataRow dr,string cacc,string selectedBracnh)
            {
                   CaccProductMoveInfo l_info = new CaccProductMoveInfo();
                   l_info.cpm_client_acc_id = cacc;
                   // A DBNull product id or quantity makes Convert.ToInt32 throw, while a DBNull
                   // subtype id is stored as 0.
                   l_info.cpm_prod_id = Convert.ToInt32(dr["cpm_prod_id"]);
                   l_info.cpm_prod_subtype_feature_value_rid = (Convert.IsDBNull(dr["cpm_prod_subtype_feature_value_rid"]) ? 0 : Convert.ToInt32(dr["cpm_prod_subtype_feature_value_rid"]));
                   l_info.cpm_broker_branch_code = selectedBracnh;
                   l_info.cpm_quantity = Convert.ToInt32(dr["cpm_quantity"]);
                   // The quantity left starts equal to the full quantity, e.g. 5 and 5, and the
                   // other rate starts at 0.
                   l_info.cpm_qty_left = (int)l_info.cpm_quantity;
                   l_info.cpm_status = "O";
                   l_info.cpm_oth_rate = 0;
                   l_info.cpm_client_remark = this.GenClientRemark(dr,selectedBracnh);

                   return l_info;  
            }
            
            /// <summary>
            /// The parameter names mirror the fields one to one with an "a_" prefix; the order they
            /// are added is the order handed to ToIDataParameters.
            /// </summary>
            public lib.data.ParameterRow ToNewProductMoveParamRow(CaccProductMoveInfo l_info)
            {
                lib.data.ParameterRow row = new lib.data.ParameterRow();
                row.add("a_cpm_client_acc_id", l_info.cpm_client_acc_id);
                row.add("a_cpm_prod_id", l_info.cpm_prod_id);
                row.add("a_cpm_prod_subtype_feature_value_rid", l_info.cpm_prod_subtype_feature_value_rid);
                row.add("a_cpm_broker_branch_code", l_info.cpm_broker_branch_code);
                row.add("a_cpm_quantity", l_info.cpm_quantity);
                row.add("a_cpm_qty_left", l_info.cpm_qty_left);
                row.add("a_cpm_status", l_info.cpm_status);
                row.add("a_cpm_oth_rate", l_info.cpm_oth_rate);
                row.add("a_cpm_client_remark", l_info.cpm_client_remark);

                return row;
            }

            protected string GenClientRemark(DataRow dr, string selectedBracnh)
            {
                // A Hashtable does not keep insertion order, so the key order in the remark is not
                // fixed.
                IDictionary l_dict = new Hashtable();
                l_dict.Add("Cacc", dr["交收經紀投資戶口"]);
                l_dict.Add("Type", dr["TP"]);
                l_dict.Add("FeatureName", dr["FeatureName"]);
                l_dict.Add("Quantity", dr["數量"]);
                l_dict.Add("Branch", selectedBracnh);

                return this.buildString(l_dict);
            }

            private string buildString(IDictionary values)
            {
                StringBuilder l_sb = new StringBuilder();
                // A null dictionary yields an empty string rather than an exception.
                if (values == null)
                {
                    return l_sb.ToString();
                }
                foreach (DictionaryEntry l_entry in values)
                {
                    // Each entry becomes Key=Value; with a trailing semicolon, e.g.
                    // "Quantity=5;Branch=X;", and a null or DBNull value gives "Key=;".
                    l_sb.Append(l_entry.Key).Append('=').Append(Convert.ToString(l_entry.Value)).Append(';');
                }
                return l_sb.ToString();
            }
        }

    }
}
