/*
 * Product group trade control screen. Before a save, the fifteen aggregation client ids of the
 * current detail row are filled from the save's input parameters. After a save, a duplicate-key
 * error on the group name is turned into a readable exception. The add button lets the user check
 * instruments in a modal dialog and appends one row per checked instrument to the tradable
 * instruments grid; the delete button removes checked rows.
 */
using lib.util;
using lib.data;
using lib.rpc;
using lib.data.garteto.client;
using lib.ui;
using lib.ui.std;
using lib.ui.form;
using System;
using System.Data;
using lib.ui.appform;
using System.Windows.Forms;
using Janus.Windows.GridEX;



namespace obmeno.ui
{
    public class ViewProductGroupTradeControl : UIControlFormView
    {

        #region Component Designer generated code
        public ViewProductGroupTradeControl()
            : base()
        {


        }

        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {

            // Only inserts, updates and deletes are inspected; other save states pass through.
            if (e.State == StateEventArgs.INSERTED_TYPE || e.State == StateEventArgs.UPDATED_TYPE || e.State == StateEventArgs.DELETED_TYPE)
            {

                //raise exception on SA duplicate error. We used this approach because duplicate index error is thrown on view insert
                //which in-turn prevents the detail part to be save as well.
                //this event should be triggered after dsc insert/save/update - viewProductGroupTrade

                if (e.ErrorReceived != null)
                {
                    String l_msg = e.ErrorReceived.ToString();
                    // Both phrases are matched in lower case, so a message such as "Duplicate
                    // entry 'X' for key 'GroupName'" is caught regardless of letter case.
                    if (l_msg.ToLower().Contains("duplicate entry") == true && l_msg.ToLower().Contains("for key 'groupname'") == true)
                    {
                        throw new Exception("Duplicate group name found");
                    }
                }



            }


        }

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {

            // Copies input parameters A1 to A9 and then AA to AF into the fifteen aggregation
            // client id fields in order, so the tenth field reads AA and the fifteenth reads AF.
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId1, e.InputParameter.getValue("A1"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId2, e.InputParameter.getValue("A2"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId3, e.InputParameter.getValue("A3"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId4, e.InputParameter.getValue("A4"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId5, e.InputParameter.getValue("A5"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId6, e.InputParameter.getValue("A6"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId7, e.InputParameter.getValue("A7"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId8, e.InputParameter.getValue("A8"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId9, e.InputParameter.getValue("A9"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId10, e.InputParameter.getValue("AA"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId11, e.InputParameter.getValue("AB"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId12, e.InputParameter.getValue("AC"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId13, e.InputParameter.getValue("AD"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId14, e.InputParameter.getValue("AE"));
            viewProductGroupTradeDetail.dataRow(CommonAppl.IndexDR).SetField(lib.data.garteto.master.AggregationSubRow.ColAggClientId15, e.InputParameter.getValue("AF"));

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

            // The shared instrument data set is cleared before a new dialog is opened.
            ViewTradableInstruments.instrumentsDataSet.Clear();

            ViewTradableInstruments l_t = new ViewTradableInstruments();
            // The dialog is owned by this screen and kept out of the taskbar.
            l_t.Owner = this;
            l_t.Viewer.ShowInTaskbar = false;

            DialogResult l_res = l_t.Viewer.ShowDialog();
            // Anything but OK ends the click quietly; OK with no checked rows throws.
            if (l_res != DialogResult.OK)
                return;
            if (l_t.gridAdd.CheckedItemsCount < 1)
            {
                ComponentException l_ex = new ComponentException("No record selected");
                throw l_ex;
            }

            foreach (GridEXRow l_r in l_t.gridAdd.CheckedItems)
            {
                // A row is appended before its fields are copied. A failed copy reports the error
                // and leaves the row in place while the loop moves on to the next item.
                DataRow l_newrow = viewTradableInstruments.appendRow();

                try
                {
                    // Only the identifier and the description are copied; the description fills
                    // the short-name column.
                    l_newrow[ColPIdent] = l_r.Cells[IdInstrumentRow.ColIdentifier].Value;
                    // 20211019 - [26516] - show product description only
                    l_newrow[ColPShortName] = l_r.Cells[IdInstrumentRow.ColDescription].Value;
                }
                catch (Exception ex)
                {
                    FormException.except(ex, "");
                }

            }


        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the checked rows of the instrument detail grid.
            viewTradableInstrumentsDetail.deleteCheckedRows();
        }
        #endregion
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
    }
}
