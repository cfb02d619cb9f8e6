/*
 * Client group maintenance screen. On dataset open, it sets whether the restricted-client and
 * aggregation-restriction grids can be edited, and after a save it logs product link information.
 * Its buttons add or delete limit and remark rows in their detail grids. initializeUI must run
 * first, since it initializes the limit detail grid.
 */
using lib.data.garteto.client;

using lib.data.garteto.master;
using lib.rpc;
using lib.ui;
using lib.ui.std;
using lib.ui.form;
using lib.ui.events;
using lib.data.ui;
using System;
using System.Data;
using lib.ui.appform;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using lib.util;
using lib.util.thread;

namespace obmeno.ui
{
    public class ViewClientGroup : UIControlFormView
    {



        #region Component Designer generated code
        public ViewClientGroup()
            : base()
		{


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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }


        /// <summary>
        /// Runs only when there is a current row. Both detail grids become editable unless the edit
        /// mode is UNCHANGEABLE; with no row they keep their previous setting.
        /// </summary>
        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            Trace.methodBegin();

            if (viewClientGroup.dataRow(CommonAppl.IndexDR) != null)
            {
                viewClientGroup.viewRestrictedClientDetail().AllowEdit = (ViewClientGroup.FieldEditMode != TransactionInfoEditMode.UNCHANGEABLE);
                viewClientGroup.viewAggregationRestrictionDetail().AllowEdit = (ViewClientGroup.FieldEditMode != TransactionInfoEditMode.UNCHANGEABLE);
            }
            Trace.methodEnd();
        }

        private void btnAddLimit_Click(object sender, EventArgs e)
        {
            Trace.methodBegin();

            // A new limit is added only when the dataset control has no pending request; otherwise
            // the click does nothing.
            if (dataSetControl.hasRequest() == CommonConstants.FC_FALSE)
            {
                ViewClientGroupLimit l_t = new ViewClientGroupLimit();
                l_t.initializeUI();

                // The new row's limit type defaults to the first-use variable, and the limit
                // form's filter box and combo are disabled.
                viewClientGroupLimitDetail.addNewStart(l_t, true);
                viewClientGroupLimitDetail.dataRow(CommonAppl.IndexDR).SetField(ColClientLimitType, ClientLimitTypeState.getInstance().FirstUseVariable);
                l_t.cboFilter.Enabled = false;
                l_t.txtFilter.Enabled = false;
            }

            Trace.methodEnd();
        }

        private void btnDeleteLimit_Click(object sender, EventArgs e)
        {
            viewClientGroupLimitDetail.deleteCheckedRows();
        }

        /// <summary>
        /// Logs only for inserted, updated, deleted or copied saves; other states are ignored.
        /// </summary>
        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            if(e.State == StateEventArgs.INSERTED_TYPE || e.State == StateEventArgs.UPDATED_TYPE || e.State == StateEventArgs.DELETED_TYPE || e.State == StateEventArgs.COPIED_TYPE)
                Trace.productLinkInformation(viewClientGroup.dataRow(CommonAppl.IndexDR));
        }

        public override void initializeUI()
        {
            base.initializeUI();
            InitializeComponent();

            // The limit detail grid is initialized after component setup.
            viewClientGroupLimitDetail.InitializeUI();

        }

        private void btnAddRemark_Click(object sender, EventArgs e)
        {
            viewClientGroupRemarkDetail.addNew();
        }

        private void btnDeleteRemark_Click(object sender, EventArgs e)
        {
            viewClientGroupRemarkDetail.deleteCheckedRows();
        }

        private void gridLimit_FormattingRow(object sender, RowLoadEventArgs e)
        {
            GridEXRow l_r = e.Row as GridEXRow;
            // An empty override flag counts as not set; overridden limits
            // are shown in pink.
            if (object.Equals(l_r.Cells[ColOverrideFlag].Value, true))
            {
                l_r.RowStyle = new GridEXFormatStyle();
                l_r.RowStyle.BackColor = System.Drawing.Color.Pink;
             }
        }
        #endregion
    }
}
