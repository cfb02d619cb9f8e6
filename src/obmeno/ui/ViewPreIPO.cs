/*
 * Pre-IPO screen that works on the order selected in its grid. One button copies the order's child
 * client accounts into a new order book application as a comma-separated list. Another refreshes
 * the shared account prefixes through a stored procedure, and a third turns the order into a
 * single new trade. The deposit and info actions throw when no order is selected, and the send
 * action refuses to run while the no-VAT prefix is "*".
 */
using lib.data.garteto.master;
using lib.util.format;
using lib.rpc;
using lib.ui;
using lib.ui.appform;
using System;
using System.Data;


namespace obmeno.ui
{


    public partial class ViewPreIPO : UIControlFormView
    {

        public ViewPreIPO()
            : base()
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        public override void initializeUI()
        {
            base.initializeUI();
            InitializeComponent();
        }

        /// <summary>
        /// After the empty-selection check, the user must confirm a message that shows the order's
        /// IPO code.
        /// </summary>
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            if (viewPreIPO.dataRow() == null)
                throw new Exception("No order selected");

            if (Confirmation.yesNo(this, Resources.MsgCopyOrderToDeposit + " [ " + viewPreIPO.dataRow()[ColIPOCode].ToString() + " ]" + Environment.NewLine + Resources.MsgCopyOrderToDepositConfirm) == false)
                return;

            String l_value = string.Empty;
            // Walks the current child rows of the grid's first relation, formatting each client
            // account id and joining them with commas. Two children give the two formatted ids
            // with one comma between and none at the end; no children leave the list empty.
            foreach (DataRow l_row in viewPreIPO.dataRow().GetChildRows(viewPreIPO.Relations[0], DataRowVersion.Current))
            {
                if (l_value != string.Empty)
                    l_value += ",";
                l_value += NumberFormatUtil.format(l_row[ColClientAccountId].ToString());
            }

            Settings l_settings = new Settings(Resources.OrderBookAPICY);
            l_settings.Set("CLIENTLIST", l_value);
            // zero rows - creates a generic order ticket and passes the client list to the add/edit dialog
            shellConnector.startApplication(Resources.OrderBookAPICY, l_settings);
        }

        /// <summary>
        /// Sends the order price, the in/out method and the current two prefixes to the procedure.
        /// On success, it stores the returned prefixes back into the shared application settings.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            if (viewPreIPO.dataRow() == null)
                throw new Exception("No order selected");

            DataParameters l_params = new DataParameters();
            l_params.setParameter("PRC", viewPreIPO.dataRow()[TradeRow.ColPrice].ToNullableDecimal());
            l_params.setParameter("MTD", DataParameterMethod.SpInputOutput);
            l_params.setParameter("TMA", CommonAppl.TransactionManagerAccountPrefix);
            l_params.setParameter("CCA", CommonAppl.CounterPartyClientAccountPrefix);

            envProvider.execSp("RPC.MTS.GET_ACCTPRE", l_params.DBObject); // 20140916 [20333] get account prefixes
            // Any error id other than success throws with the returned message, leaving the stored
            // prefixes untouched.
            if (l_params.getParameterValue(ParamId.PRM_ERRORID) != ErrorID.SUCCESS)
                throw new Exception(l_params.getParameterValue(ParamId.PRM_ERRORMSG));

            CommonAppl.TransactionManagerAccountPrefix = l_params.getParameterValue("TMA");
            CommonAppl.CounterPartyClientAccountPrefix = l_params.getParameterValue("CCA");
        }

        private void btnSendTrade_Click(object sender, EventArgs e)
        {
            // A "*" no-VAT prefix stops the trade before any table is built.
            if (CommonAppl.PreIPONoVATPrefix == "*")
                throw new Exception(Resources.ExcNoVATPrefix);
            DataTable l_table = getTrade();
            // getTrade returns exactly one row, which is passed on as the new trade.
            addEditTrade.addNewTrade(l_table.Rows[0]);
        }

        /// <summary>
        /// Builds a one-row table named NewTrade from the selected pre-IPO order.
        /// </summary>
        private DataTable getTrade()
        {
            DataTable l_newTable = new DataTable("NewTrade");
            l_newTable.Columns.Add(ColOrderId, Type.GetType("System.Int64"));
            l_newTable.Columns.Add(lib.data.garteto.client.TradeRow.ColExecRefId, Type.GetType("System.String"));
            l_newTable.Columns.Add(TradeRow.ColClientId, Type.GetType("System.String"));
            l_newTable.Columns.Add(TradeRow.ColSettlementDate, Type.GetType("System.DateTime"));
            l_newTable.Columns.Add(TradeRow.ColPrice, Type.GetType("System.Decimal"));
            l_newTable.Columns.Add("NetPrice", Type.GetType("System.Decimal"));
            l_newTable.Columns.Add(TradeRow.ColLastQty, Type.GetType("System.Int32"));
            l_newTable.Columns.Add(TradeRow.ColLastAmount, Type.GetType("System.Decimal"));
            l_newTable.Columns.Add(TradeRow.ColBrokerBuySell, Type.GetType("System.String"));
            l_newTable.Columns.Add(TradeRow.ColTimeUpdated, Type.GetType("System.DateTime"));
            l_newTable.Columns.Add(TradeRow.ColIsSameDay, Type.GetType("System.Boolean"));

            DataRow l_row = l_newTable.NewRow();

            // The IPO start date is reduced to year, month and day, so any time of day is dropped
            // from the settlement date.
            DateFormat l_df = new DateFormat();
            DateTime l_date;
            l_df.date(viewPreIPO.dataRow()[ColIPOStartDate]);
            l_date = new DateTime(l_df.Year, l_df.Month, l_df.Day);

            l_row[ColOrderId] = viewPreIPO.dataRow()[ColOrderId];
            // The IPO code becomes the execution reference and the aggregation client becomes the
            // client.
            l_row[lib.data.garteto.client.TradeRow.ColExecRefId] = viewPreIPO.dataRow()[ColIPOCode];
            l_row[TradeRow.ColClientId] = viewPreIPO.dataRow()[ColAggClientId];
            l_row[TradeRow.ColSettlementDate] = l_date;
            l_row[TradeRow.ColPrice] = viewPreIPO.dataRow()[TradeRow.ColPrice];
            // Net price is set equal to the price.
            l_row["NetPrice"] = viewPreIPO.dataRow()[TradeRow.ColPrice];
            l_row[TradeRow.ColLastQty] = viewPreIPO.dataRow()[TradeRow.ColLastQty];
            // The amount is price times quantity: 12.50 at 400 gives 5000.
            l_row[TradeRow.ColLastAmount] = viewPreIPO.dataRow()[TradeRow.ColPrice].ToDecimal() * viewPreIPO.dataRow()[TradeRow.ColLastQty].ToDecimal();
            l_row[TradeRow.ColBrokerBuySell] = viewPreIPO.dataRow()[TradeRow.ColBrokerBuySell];
            // The update time comes from the environment provider, not the local clock, and the
            // trade is marked same-day.
            l_row[TradeRow.ColTimeUpdated] = envProvider.datetime();
            l_row[TradeRow.ColIsSameDay] = true;

            l_newTable.Rows.Add(l_row);
            return l_newTable;

        }


        private void btnShowReport_Click(object sender, EventArgs e)
        {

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
