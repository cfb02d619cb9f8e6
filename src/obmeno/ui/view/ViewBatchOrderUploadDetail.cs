/*
 * Shows batch-order upload rows in a grid and marks which ones have been sent. retrievePending
 * appends one row per source record with sent set to false, removePending deletes every unsent
 * row, and retrieveSent empties the grid's table. The FormattingRow handler paints sent rows so
 * the two states stand apart. Each grid row is expected to carry a boolean "sent" column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib;
using lib.dde;
using lib.ui;
using lib.ui.action;
using lib.ui.appform;
using lib.ui.control;
using lib.util;
using mts.model;
using static lib.model.FuncDO;

namespace obmeno.ui.view
{
    public partial class ViewBatchOrderUploadDetail : UIDetailInputView
    {
        public ViewBatchOrderUploadDetail()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            base.initializeUI();
        }

        /// <summary>
        /// Exposes the designer grid so callers can reach its DataSource.
        /// </summary>
        public UIGrid grid { get { return gridData; } }

        public void removePending()
        {
            foreach (GridEXRow row in gridData.GetRows())
            {
                // The cast to bool throws if "sent" holds DBNull, so every row must have it set;
                // rows added by retrievePending get false.
                if ((bool)((DataRow)((GridEXRow)row).DataRow)["sent"] == false)
                {
                    ((DataRow)((GridEXRow)row).DataRow).Delete();
                }
            }
        }

        public void retrievePending()
        {
            DapperDO batchOrderDO = new DapperDO();
            batchOrderDO.filters.Add("enabled", "Y");
            if (batchOrderDO.Count > 0)
            {
                foreach (DataRow row in batchOrderDO.Rows)
                {
                    // New rows copy the file and IPO block fields. request_count lands in
                    // app_count, and record_date is stamped with the current local time rather
                    // than a source value.
                    DataRow bo = this.grid.DataSource.NewRow();
                    bo["file_name"] = row["file_name"]; // File name of CSV
                    bo["file_path"] = row["file_path"]; // Original file path of CSV
                    bo["block_id"] = row["block_id"];
                    bo["block_desc"] = row["block_desc"];
                    bo["ipo_code"] = row["ipo_code"];
                    bo["ipo_name"] = row["ipo_name"];
                    bo["sent"] = false;
                    bo["app_count"] = row["request_count"];
                    bo["record_date"] = DateTime.Now;
                    bo["ipo_id"] = row["ipo_id"];
                    // block_ipo_id is stored in its string form.
                    bo["block_ipo_id"] = row["block_ipo_id"].ToString();
                    bo["alloc_pool_id"] = row["alloc_pool_id"];
                    bo["ipo_ref_no"] = row["ipo_ref_no"];
					bo["alloc_entity"] = row["alloc_entity"];
					grid.DataSource.Rows.Add(bo);
                }
                // remove the extra empty row
                grid.DataSource.Rows.RemoveAt(0);
            }
        }

        public void retrieveSent()
        {
            grid.DataSource.Clear();
        }

        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only rows whose "sent" value is true get the GreenYellow style; all other rows keep
            // the grid default.
            if (e.Row.Cells["sent"] != null)
                if ((bool)e.Row.Cells["sent"].Value != false)
                {
                    e.Row.RowStyle = new GridEXFormatStyle();
                    e.Row.RowStyle.BackColor = System.Drawing.Color.GreenYellow;
                }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
