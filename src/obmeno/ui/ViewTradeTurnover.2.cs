using lib.ui.control;
using System.Data.SqlClient;
using lib.common;
using obmeno.common;
using Janus.Windows.GridEX;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using lib.streaming;
using Dapfor.Net.Ui;
using System.Drawing;
using System.Data;

namespace obmeno.ui
{
    public partial class ViewTradeTurnover : lib.ui.control.UIView
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fire when the connection to server is lost
        /// </summary>
        public event lib.streaming.BroadcastReceiverEventHandler Disconnected;

        /// <summary>
        /// Fire when the connection to server is resumed
        /// </summary>
        public event lib.streaming.BroadcastReceiverEventHandler Reconnected;

        /// <summary>
        /// Fire when the connection to server is trying to be resumed
        /// </summary>
        public event lib.streaming.BroadcastReceiverEventHandler Reconnecting;

        /// <summary>
        /// Fire when new trade is received by the server and fulfilled the predefined criteria.
        /// </summary>
        public event TradeEventHandler TradeReceived;

        /// <summary>
        /// Fire when the predefined trade criteria is fulfilled
        /// </summary>
        public event TradeEventHandler TradeUpdated;

        /// <summary>
        /// The broadcast receiver object
        /// </summary>
        private BroadcastReceiver broadcastReceiver = null;

        /// <summary>
        /// These are kept apart from the public TradeReceived and TradeUpdated events so that one
        /// handler instance can be stored and later detached.
        /// </summary>
        private TradeEventHandler tradeReceivedHandler;
        private TradeEventHandler tradeUpdatedHandler;

        /// <summary>
        /// A BindingList raises ListChanged when items are added, removed or reset, so a grid bound
        /// to it is notified of every change to the summaries.
        /// </summary>
        private BindingList<obmeno.common.DapforBusinessData.TradesTurnover.ClientAccTurnoverSummary> list_summary = new BindingList<obmeno.common.DapforBusinessData.TradesTurnover.ClientAccTurnoverSummary>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, and reading a missing key
        /// through the indexer throws KeyNotFoundException, so use ContainsKey or TryGetValue
        /// first.
        /// </summary>
        private Dictionary<string, string> dict_summary = new Dictionary<string, string>();
        /// <summary>
        /// This is the colour used to mark rows that need the user's attention.
        /// </summary>
        private Color noticeColor = Color.Yellow;
        private lib.ui.control.UIGridColumnStyle gsClientAccId;
        private lib.ui.control.UIGridColumnStyle gsClientAccName;
        private lib.ui.control.UIGridColumnStyle gsProductId;
        private lib.ui.control.UIGridColumnStyle gsCreateUser;
        private lib.ui.control.UIGridColumnStyle gsCcy;
        private lib.ui.control.UIGridColumnStyle gsBuyAmt;
        private lib.ui.control.UIGridColumnStyle gsSellAmt;
        private lib.ui.control.UIGridColumnStyle gsBuyQty;
        private lib.ui.control.UIGridColumnStyle gsSellQty;
        private lib.ui.control.UIGridColumnStyle gsTurnoverNetAmt;
        private lib.ui.control.UIGridColumnStyle gsTurnoverNetQty;
        private lib.ui.control.UIGridColumnStyle gsTurnoverAmt;
        private lib.ui.control.UIGridColumnStyle gsBSFlag;
        private lib.ui.control.UIGridColumnStyle gsQty;
        private lib.ui.control.UIGridColumnStyle gsPrice;
        private lib.ui.control.UIGridColumnStyle gsAmount;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public ViewTradeTurnover()
        {
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="container"></param>
        public ViewTradeTurnover(System.ComponentModel.IContainer container)
        {
        }

        private void init()
        {

        }

        /// <summary>
        /// Being static, this may depend only on the row in the event arguments and never on the
        /// state of a particular view.
        /// </summary>
        public static void rowFormatTradeGrid(Janus.Windows.GridEX.RowLoadEventArgs e)
        {

        }

        public void initTradeGrid()
        {

        }

        /// <summary>
        /// Initialize the UI grid, set the grid column style
        /// </summary>
        public void initTradeGrid(Dapfor.Net.Ui.Grid a_grid)
        {

        }
        /// <summary>
        /// Each call adds one trade row, taken from the given DataRow, to the binding list.
        /// </summary>
        public void addTradeIntoBindingList(DataRow a_row)
        {

        }


        public override void initializeUI()
        {
        }

        /// <summary>
        /// initialize the data broadcast receiver
        /// </summary>
        public void initBroadcastReceiver()
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion


        /// <summary>
        /// With the params array a caller may pass no extra arguments, and a_param is then an empty
        /// array rather than null.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) { }

        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        public common.DapforBusinessData.TradesTurnover.ClientAccTurnoverSummary getSelectedClientAccTurnoverSummary()
        {
            // This always returns null in the shown body, so callers must check for null before
            // reading any turnover figures from the result.
            return null;
        }

        /// <summary>
        /// Expand the grid
        /// </summary>
        public void expandGrid()
        {
        }

        /// <summary>
        /// Collapse the grid
        /// </summary>
        public void collapseGrid()
        {
        }

        /// <summary>
        /// Fire when the connection to server is resumed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {

        }

        private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {

        }

        /// <summary>
        /// Fire when the connection to server is lost
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {

        }

        /// <summary>
        /// Fire when new message is received by the broadcast receiver
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
        }

        /// <summary>
        /// Set the sort order
        /// </summary>
        /// <param name="a_sort_columns">a string array of the column name, prefix with the sort order, eg: "+product_id"</param>
        public void setSortOrder(string[] a_sort_columns)
        {
        }

        /// <summary>
        /// The event that fired when the grid is creating a row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// Set the filter for the data display
        /// </summary>
        /// <param name="a_filter">The filter object</param>
        public void setFilter(StreamingFilter a_filter)
        {

        }

        /// <summary>
        /// Set the filter for the data display
        /// </summary>
        /// <param name="a_filter">The filter object</param>
        public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
        {
            
        }

        /// <summary>
        /// This will reconnect to Socket Connector
        /// </summary>
        public void reconnectSocketConnector()
        {
        }

        private void gridData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// This switches the filter row between shown and hidden on each call, so two calls in a
        /// row leave it as it was.
        /// </summary>
        public void toggleFilterOrderRow()
        {

        }

        public lib.ui.control.UIGrid2 grid
        {
            get
            {
                // This getter always returns null in the shown body, so code that reaches the grid
                // through it must handle a null value.
                return null;
            }
        }

        private void gridData_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
        }

        private void gridData_RowAdded(object sender, GridRowEventArgs e)
        {
        }

        /// <summary>
        /// Because this derives from CancelEventArgs, a handler can set Cancel to true to tell the
        /// raiser to stop processing that trade.
        /// </summary>
        public class TradeEventArgs : System.ComponentModel.CancelEventArgs
        {
            /// <summary>
            /// A DataTable can hold any number of rows, including none, so handlers must not assume
            /// exactly one trade.
            /// </summary>
            public System.Data.DataTable trade;

            public TradeEventArgs(System.Data.DataTable a_trade)
            {
            }
        }
    }



}
