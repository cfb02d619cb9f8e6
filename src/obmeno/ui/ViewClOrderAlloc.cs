/*
 * Client-order allocation screen. It loads an order by id through an RPC query and refreshes its
 * grid when the trade viewer's add button is clicked. It removes allocations by first saving
 * remarks for the current trades and then cancelling the selected linked parent order in the
 * position book. initializeUI must run before the add-button handler is wired, since init is only
 * called from there. Two small nested holders format pairs of values joined by a shared delimiter.
 */
using lib.data;
using lib.data.garteto.client;
using lib.data.garteto.master;

using lib.rpc;
using lib.ui;
using lib.ui.appform;
using lib.ui.grid;
using lib.ui.report;
using lib.ui.events;
using lib.ui.form;
using lib.ui.exception;
using lib.util;

using obmeno.ui.report;

using System;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;



namespace obmeno.ui
{
    public class ViewClOrderAlloc : UIFunctionFormView
    {
        #region Component Designer generated code
        public ViewClOrderAlloc() : base()
        {
        }

        /// <summary>
        /// Base setup runs first, then component setup, and only then does init attach handlers to
        /// the viewers.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
            InitializeComponent();
            init();
        }
        
        private void init()
        {
            viewAllocTrades.AddButtonClick += new ViewerEventHandler(viewAllocTrades_AddButtonClick);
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

        private void InitializeComponent()
        {

        }

        #endregion
        
        #region public methods

        private void retrieveOrder(DataTable a_order)
        {
            Trace.methodBegin();
            // A field binder is created here and maps the order id column onto the returned table.
            FieldBinder l_field = new FieldBinder();
            l_field.mapDataSource(ViewClOrders.ColOrderId, a_order);
            Trace.methodEnd();
        }

        /// <summary>
        /// Wraps the id in a parameter set under the order id column, runs the RPC query and hands
        /// the resulting table to retrieveOrder. ViewClOrderJournal calls this once per selected
        /// order when allocating.
        /// </summary>
        public void retrieveOrderById(string a_order_id)
        {
            Trace.methodBegin();
            DataParameters l_params = new DataParameters();
            l_params.setParameter(ColOrderId, a_order_id);

            retrieveOrder(envProvider.getResult("RPC.MST.BASECURRENCY.QUERY", l_params.DBObject));

            Trace.methodEnd();
        }
        #endregion

        #region private methods
        private void retreiveOrderInfo()
        {
            pagesGrid.retrieveRecordPage(viewInfo); // page 0
            viewData.retrieveRecord(viewInfo.dataRow()); // page 0
            viewData.retrieve(); // clientgroup orders
        }

        /// <summary>
        /// Reloads and redraws the grid, then focuses the row one before the first selected row:
        /// with the first selection at index 3, focus moves to index 2.
        /// </summary>
        private void refreshCurrentPage()
        {
            viewData.retrieve(); 
            viewData.Refresh();
            lib.data.ctrl.RowCollections l_collection = viewData.selectedRows();
            viewData.setFocusOnData(l_collection.FirstIndex-1);
        }

        private void pagesGrid_RetrievePage(object sender, EventArgs e)
        {
        }

        private void btnRemoveAlloc_Click(object sender, EventArgs e)
        {
            // The trade table is copied, so remarks are added to a separate table before saving.
            DataTable l_trades = CurrentForm.data(viewAllocTrades.Table);
            DataParameters l_params = new DataParameters();

            string l_collection = getSelectedLinkedParentOrder();
            DataTable lRemarkTable = DataTableExt.Copy(l_trades);
			addRemark(lRemarkTable);
			
			// Silent mode wraps only the remark save; the finally block switches it off again even
			// when the save throws.
			EventsLog.silentCompleteMode(true);
            try
            {
                CurrentForm.envProvider.getResult("RPC.CO.TR.REMARK.SAVE", l_params.set(lRemarkTable).DBObject);

            }
            finally
            {
                EventsLog.silentCompleteMode(false);
            }

            // The cancel runs after the remark save, with the selected linked parent order passed
            // as the TradeIds value. It is not reached if the save throws.
            DataParameters l_param = new DataParameters();
            CurrentForm.envProvider.getResult("RPC.MTS.POSITIONBOOK.CANCEL", l_param.set("TradeIds",l_collection).DBObject);
        }
		
        private void btnAlloc_Click(object sender, EventArgs e)
        {
            
        }

        private void viewAllocTrades_DataRowValuesChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A click on the trade viewer's add button reloads the current page.
        /// </summary>
        private void viewAllocTrades_AddButtonClick(object sender, lib.events.StateEventArgs e)
        {
            Trace.methodBegin();
            refreshCurrentPage();
            Trace.methodEnd();
        }	

        /// <summary>
        /// Formats the message with its arguments and writes it, prefixed, to the debug output.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) //[20241] debug helper
        {
            System.Diagnostics.Debug.WriteLine("***** DEV trace:: " + String.Format(a_msg.ToString(), a_param));
        }

        private void btnAssignClient_Click(object sender, EventArgs e)
        {
            return;
        }
        #endregion

        public class AssignClientInfo
        {
            string mRestrictionId;
            string mRestrictionValue;

            public override string ToString()
            {
                // Joins the restriction id and value with the shared delimiter, so "R1" and "X"
                // become "R1", then the delimiter, then "X".
                return this.mRestrictionId + SecurityInfo.NetGrossCommissionDelimiter + this.mRestrictionValue;
            }
            public AssignClientInfo()
            {
            }
        }

        public class TradePriceInfo
        {
            decimal mPrice;
            decimal mNetPrice;

            public override string ToString()
            {
                // Joins price and net price the same way, each in its default decimal text form.
                return this.mPrice.ToString() + SecurityInfo.NetGrossCommissionDelimiter + this.mNetPrice.ToString();
            }
            public TradePriceInfo()
            {
            }
        }
    } 
}
