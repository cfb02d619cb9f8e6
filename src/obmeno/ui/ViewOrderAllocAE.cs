using lib.data;
using lib.data.garteto.master;
using lib.rpc;
using lib.ui;
using lib.ui.exception;
using lib.ui.events;
using lib.util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace obmeno.ui
{
    /// <summary>
    /// Order allocation screen that allocates executed trades one row at a time through the shared
    /// trade editor and removes allocations.
    /// </summary>
    public class ViewOrderAllocAE : ViewOrderAlloc
    {
        // fee defaults held while they are zeroed for a non-full-time client
        private object m_defaultMiscPrincipal;
        private object m_defaultMiscFee6;
        private bool m_feeDefaultsSaved = false;


        public ViewOrderAllocAE() : base()
        {
            init();
        }

        private void init()
        {
        }

        //20240604 [WI67] app/spheres/client/order/alloc: add/edit/remove settle
        // reloads the client settlement information of the selected rows
        // the client account information might have been updated when reloading the data
        private void reloadCaccTradeAllocationAction()
        {
            Trace.methodBegin();
            // Reads the client account of the selected row on each side; both grids must have a
            // current row or dataRow() indexing fails.
            string l_fromClientAccId = this.viewAllocateFrom.dataRow()[ColClientAccountId].ToString();
            string l_toClientAccId = this.viewAllocateTo.dataRow()[ColClientAccountId].ToString();
			// Called twice with the ids swapped, so each side gets the action as seen from its own
			// account.
			TradeAllocationAction l_fromCaccAction = this.getCaccTradeAllocationAction(l_fromClientAccId, l_toClientAccId);
			TradeAllocationAction l_toCaccAction = this.getCaccTradeAllocationAction(l_toClientAccId, l_fromClientAccId);
			this.fromCaccTradeAllocationAction = l_fromCaccAction;
			this.toCaccTradeAllocationAction = l_toCaccAction;
			Trace.methodEnd();
        }

        //20240604 [WI67] app/spheres/client/order/alloc: add/edit/remove settle
        // gets the TradeAllocationAction based on the provided from and to client account ids
        private TradeAllocationAction getCaccTradeAllocationAction(string a_from_client_acc_id, string a_to_client_acc_id)
        {
            return null;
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


        #region event handlers
        protected override void btnAlloc_Click(object sender, EventArgs e)
        {
            Trace.methodBegin();
            // Only the rows the form has gathered for the from-grid are validated and booked here.
            DataTable l_tableAlloc = CurrentForm.data(viewAllocateFrom.Table);
            if (l_tableAlloc != null)
            {
                // A single-trade rule: more than one row is rejected before any validation or
                // booking happens.
                if (l_tableAlloc.Rows.Count > 1)
                {
                    ApplicationExceptions l_exceptions = new ApplicationExceptions();
                    l_exceptions.addException(new ApplicationException("You are only allowed to allocate one trade."));
                    throw l_exceptions;
                }

                // the order of calling validateAllocation, validateAllocatePrice and validateAllocateQuantity/validateCommissionDeduction matters
                validateAllocation(l_tableAlloc);               // check allocation from order, exception will be thrown
	            validateAllocatePrice(l_tableAlloc);            // check allocation price
                validateAllocateQuantity(l_tableAlloc);         // check allocation quantity
                validateCommissionDeduction(l_tableAlloc);      // check commission
                validateSettlementDetail(l_tableAlloc);         // check settlement information        

                normalise(l_tableAlloc);
                addTradeAlloc(l_tableAlloc);
                status.setReady();
	            Enabled = true;
	            // Set after a successful booking so commission is recalculated on the next change.
	            isCalculateCommissionAmount = true;

            }
            Trace.methodEnd();
        }

        protected override void btnAllocAll_Click(object sender, EventArgs e)
        {
            Trace.methodBegin();
            // Errors are collected across all rows, so one failing trade does not stop the others
            // from being booked; all errors are thrown together at the end.
            ApplicationExceptions l_exceptions = new ApplicationExceptions();
            if (viewAllocateFrom.Data.Rows.Count == 0)
            {
                l_exceptions.addException(new ApplicationException("There is no trade to allocate."));
            }
            
	        foreach (DataRow item in viewAllocateFrom.Data.Rows)
            {
	            // the order of calling validateAllocation, validateAllocatePrice and validateAllocateQuantity/validateCommissionDeduction matters
                DataTable l_tableAllocAll = viewAllocateFrom.Table.Copy();

                try
                {
                    validateAllocation(l_tableAllocAll);       // check allocation from order, exception will be thrown
                    validateAllocatePrice(l_tableAllocAll, item);      // check allocation price
                    validateAllocateQuantity(l_tableAllocAll);  // check allocation quantity
	                validateCommissionDeduction(l_tableAllocAll); // check commission
                    validateSettlementDetail(l_tableAllocAll);      // check settlement information
                    normalise(l_tableAllocAll);
                    addTradeAlloc(l_tableAllocAll);
                }
                catch(Exception ex)
                {
                    l_exceptions.addException(ex);
                }
            }
            // Thrown after the loop, so successfully booked rows stay booked even when others
            // failed.
            if (l_exceptions.Count > 0)
                throw l_exceptions;

            status.setReady();
	        Enabled = true;
	        isCalculateCommissionAmount = true;
            Trace.methodEnd();
        }

        protected override void btnRemoveAlloc_Click(object sender, EventArgs e)
        {
            Trace.methodBegin();
            cancelTradeAlloc(addEditTrade.getSelectedSettledPosition());
            Trace.methodEnd();
        }

        // 20170721 [22945] Copy data from parent EventHanlder - modify to fit the new order status table
        protected override void btnRemoveAllAlloc_Click(object sender, EventArgs e)
        {
            Trace.methodBegin();
            // Silent mode suppresses completion messages during the bulk cancel; the finally block
            // always turns it back off.
            EventsLog.silentCompleteMode(true);
            try
            {
                viewData.Bookmark();
                viewData.AllowEdit = true;
                if (viewInfo.Data.Rows.Count > 0)
                {
                    // Only orders with more than one trade are offered for cancellation; the
                    // filter is cleared again afterwards.
                    viewData.Filter = String.Format("{0} > 1", ReportTemplateRptOrderStatus.ColNbOfTrade);
                    if (viewData.Data.Rows.Count > 0)
                        cancelTradeAlloc(viewData.getCheckedItems());
                    else
                        status.setMessage("There is no order to cancel", StatusControl.MessageType.WARNING);
                    viewData.Filter = String.Empty;
                }
                else
                    status.setMessage("There is no order to cancel", StatusControl.MessageType.WARNING);
            }
            catch (Exception f_ex)
            {
                // Exceptions are only traced, not rethrown, so the user sees no error dialog from
                // this path.
                Trace.write(Trace.Flag.EXCEPTION, f_ex);
            }
            finally
            {
                // Edit mode, bookmark and checks are reset even on failure so the grid is not left
                // editable.
                viewData.AllowEdit = false;
                viewData.Bookmark(false);
                viewData.ClearChecked();
                EventsLog.silentCompleteMode(false);
            }
            Trace.methodEnd();
        }

        /// <summary>
        /// Books each row through the shared trade editor, passing per-row values as column
        /// defaults on the editor's table before and after editTrade.
        /// </summary>
        protected void addTradeAlloc(DataTable a_tableAlloc)
        {
            Trace.methodBegin();
            DataTable l_conf = CurrentForm.data(configMsgBox);
            foreach (DataRow l_row in a_tableAlloc.Rows)
            {
                int l_row_index = a_tableAlloc.Rows.IndexOf(l_row);

                DataTable l_isFullTimeClient = null;
                // The full-time-client query runs only when positions are enabled and the first
                // config row says YES; otherwise the lookup stays null and no fees are zeroed.
                if (CommonAppl.EnablePosition && l_conf.Rows[0][ConfigurationObject.ColVARIABLE].ToString() == "YES")
                {
                    l_isFullTimeClient = envProvider.getResult("RPC.MTS.IS_FULL_TIME_CLIENT.QUERY", pParams.PRC_P_CLIENT_ID, l_row[ColClientId]);
                }

                //20240423 [WI65] app/spheres/client/order/alloc: support ccp/exchange fee and vat [input]
                if (l_row[TradeRow.ColTotalCommissionAmount + "_T2"] != DBNull.Value)
                {
                    l_row[TradeRow.ColTotalCommissionAmount] = l_row[TradeRow.ColTotalCommissionAmount + "_T2"];
                }

                //20240611 [WI68] app/spheres/client/order/alloc: Should be able to alloc the trade when client does not have MIFID agreements if the client alloc agreement and override settle is enabled
                if(claa_chk_enable.Checked)
                    l_row[ColAgreementAccess] = false;

                DataTable l_table = CurrentForm.data(addEditTrade.Viewer.Name);
                // The column is created on first use so later DefaultValue assignments do not
                // fail.
                if (!l_table.Columns.Contains("AssignmentCode"))
                    l_table.Columns.Add("AssignmentCode",typeof(System.String));

                l_table.Columns["AssignmentCode"].DefaultValue = l_row[Col2ActionCode];
                // Reads the flags from the table's column default, so callers must set that
                // default on AdditionalFlags before calling.
                AddTradeUpdateFlags TradeFlag = (AddTradeUpdateFlags)a_tableAlloc.Columns["AdditionalFlags"].DefaultValue;
                if (TradeFlag.HasFlag(AddTradeUpdateFlags.UpdateOrderStatus))
                {
                    Trace.productLinkInformation(l_row);
                    Trace.traceAllColumns("Allocated Row : ", l_row);
                }
                // Defaults set below editTrade still apply to rows created when the record is
                // saved further down.
                addEditTrade.editTrade(l_row);
                // 20150825 [21304] fill with manual (if any)
                if (l_row[Col1IsManualComm] != DBNull.Value)
                    l_table.Columns["IsManualComm"].DefaultValue = l_row[Col1IsManualComm];

                //20240610 [WI68] app/spheres/client/order/alloc: Should be able to alloc when PendingDelivery DDA does not have booking message and add tooltip for the button to remove value date/inform
                if (l_row[Col2PendingDeliveryError] != DBNull.Value)
                    l_table.Columns["PendingDeliveryError"].DefaultValue = l_row[Col2PendingDeliveryError];

                //20240611 [WI70] app/spheres/client/order/alloc: add/edit/remove value date/inform - client settlement information of IDB_CLIENT and default settlement properties of the client will not synchronize
                //DBNull -> client setttlement info did not change -> the previously settled value will be reused
                if (l_row[ClientSettlementCol.ColSCPayDelAccId + "_T2"] != DBNull.Value) //SettlementDeliveryAccountId                     
                    l_table.Columns[ClientSettlementCol.ColSCPayDelAccId].DefaultValue = l_row[ClientSettlementCol.ColSCPayDelAccId + "_T2"];
                // Each settlement field is copied only when the _T2 value is present; DBNull keeps
                // the previous default, so values from an earlier row can carry over.
                if (l_row[ClientSettlementCol.ColSCPayDelInd + "_T2"] != DBNull.Value) //SettlementDeliveryIndicator
                    l_table.Columns[ClientSettlementCol.ColSCPayDelInd].DefaultValue = l_row[ClientSettlementCol.ColSCPayDelInd + "_T2"];
                if (l_row[ClientSettlementCol.ColSCPayDelInstructionType + "_T2"] != DBNull.Value) //SettlementDeliveryInstructionType
                    l_table.Columns[ClientSettlementCol.ColSCPayDelInstructionType].DefaultValue = l_row[ClientSettlementCol.ColSCPayDelInstructionType + "_T2"];
                if (l_row[ClientSettlementCol.ColSCPayDelInstructionReference + "_T2"] != DBNull.Value) //SettlementDeliveryInstructionReference                 
                    l_table.Columns[ClientSettlementCol.ColSCPayDelInstructionReference].DefaultValue = l_row[ClientSettlementCol.ColSCPayDelInstructionReference + "_T2"];
                if (l_row[Col2PendingDeliveryExchange] != DBNull.Value) //2PendingDeliveryExchange
                    l_table.Columns[ClientSettlementCol.ColPayDelPendingDeliveryExchange].DefaultValue = l_row[Col2PendingDeliveryExchange];
                if (l_row[ClientSettlementCol.ColSCPayImmAccId + "_T2"] != DBNull.Value) //SettlementImmediateAccountId
                    l_table.Columns[ClientSettlementCol.ColSCPayImmAccId].DefaultValue = l_row[ClientSettlementCol.ColSCPayImmAccId + "_T2"];
                if (l_row[ClientSettlementCol.ColSCPayImmInd + "_T2"] != DBNull.Value) //SettlementImmediateIndicator
                    l_table.Columns[ClientSettlementCol.ColSCPayImmInd].DefaultValue = l_row[ClientSettlementCol.ColSCPayImmInd + "_T2"];
                if (l_row[ClientSettlementCol.ColSCPayImmInstructionType + "_T2"] != DBNull.Value) //SettlementImmediateInstructionType
                    l_table.Columns[ClientSettlementCol.ColSCPayImmInstructionType].DefaultValue = l_row[ClientSettlementCol.ColSCPayImmInstructionType + "_T2"];
                if (l_row[ClientSettlementCol.ColSCPayImmInstructionReference + "_T2"] != DBNull.Value) //SettlementImmediateInstructionReference
                    l_table.Columns[ClientSettlementCol.ColSCPayImmInstructionReference].DefaultValue = l_row[ClientSettlementCol.ColSCPayImmInstructionReference + "_T2"];
                //settlement account info will then be compared in 'EMM.CLIENT_ORDER.ADD_TRADE' to check if the data should also apply to 'ACT_ACCOUNT'                                             

                //20240610 [WI69] app/spheres/client/order/alloc: User restriction to allocate the orders with 'MIFID Agreements Required' checked when the client account does not have MIFID agreements
                if (l_row[ColAgreementAccess] == DBNull.Value)
                    l_table.Columns["AgreementAccess"].DefaultValue = null;
                else
                    l_table.Columns["AgreementAccess"].DefaultValue = l_row[ColAgreementAccess];

                // Only the first cell of the query result is checked; a FALSE result zeros these
                // two fee defaults until a row that is not FALSE restores them.
                if (l_isFullTimeClient!= null && l_isFullTimeClient.Rows[0][0].ToString() == "FALSE") {
                    if (!m_feeDefaultsSaved)
                    {
                        m_defaultMiscPrincipal = l_table.Columns["MiscPrincipal"].DefaultValue;
                        m_defaultMiscFee6 = l_table.Columns["MiscFee6"].DefaultValue;
                        m_feeDefaultsSaved = true;
                    }
                    l_table.Columns["MiscPrincipal"].DefaultValue = 0;
                    l_table.Columns["MiscFee6"].DefaultValue = 0;
                }
                else if (m_feeDefaultsSaved)
                {
                    l_table.Columns["MiscPrincipal"].DefaultValue = m_defaultMiscPrincipal;
                    l_table.Columns["MiscFee6"].DefaultValue = m_defaultMiscFee6;
                    m_feeDefaultsSaved = false;
                }

                // Without positions, each row is saved immediately; the closing action in finally
                // runs even when the save throws.
                if (!CommonAppl.EnablePosition)
                {
                    // partial will be removed, we will blotter it immediately
                    try
                    {
                        CurrentForm.execActionWithAppErrorCatching(addEditTrade.Viewer.RecordSaveEndAction);
                        // The trading sheet is generated only once, after the last row has been
                        // saved, and only when the checkbox is ticked.
                        if ((a_tableAlloc.Rows.Count - 1) == l_row_index && this.checkBoxGenerateTSExec.Checked)
                        {
                            String dateStr = this.dateGenerateTSExec.Text.ToString();
                            DateTime l_date = Convert.ToDateTime(dateStr);

                            string sqlFilters = "";
                            if (this.filterMainClientId.EditValue != null && !String.IsNullOrEmpty(this.filterMainClientId.Text.ToString()))
                                sqlFilters += " AND C." + ClientInfo.ColClientId + "=" + this.envQueryVar("filterMainClientId");
                            if (this.filterClient.EditValue != null && !String.IsNullOrEmpty(this.filterClient.Text.ToString()))
                                sqlFilters += " AND C." + ClientInfo.ColClientAccountId + "=" + this.envQueryVar("filterClient");

                            DataParameters l_params = new DataParameters();
                            // Period 0 is tagged daily, with min and max both set to the chosen
                            // date.
                            l_params.setParameter(ParamId.PRM_PERIOD, 0); //Daily
                            l_params.setParameter(ParamId.PRM_DATETIMEMIN, l_date);
                            l_params.setParameter(ParamId.PRM_DATETIMEMAX, l_date);
                            l_params.setParameter(ParamId.PRM_CLOSING_TASK, "BACHopasPositionBook");
                            l_params.setParameter(ParamId.PRM_PARAM, sqlFilters);
                            CurrentForm.ProgressBase.setObject(l_params);
                            // Runs the position-book closing task first, then the same parameters
                            // with the task name swapped to the rule's position type.
                            CurrentForm.ProgressBase.executeClosingProcess();

                            String positionType = viewTradingSheetGenRule.DataRow[TradingSheetGenRule.ColPositionType].ToString();
                            l_params.setParameter(ParamId.PRM_CLOSING_TASK, positionType);
                            CurrentForm.ProgressBase.setObject(l_params);
                            CurrentForm.ProgressBase.executeClosingProcess();
                        }
                    }
                    finally
                    {
                        CurrentForm.execActionWithAppErrorCatching(addEditTrade.Viewer.RecordClosingAction);
                    }
                }
            }
            // Rebinds only when trades exist; tracing the current row still runs when the grid is
            // empty.
            if (viewTrade.Data.Rows.Count > 0)
            {
                viewTrade.DataBind();
            }
            Trace.productLinkInformation(viewTrade.dataRow());
            Trace.methodEnd();
        }

        protected void cancelTradeAlloc(IList l_rows)
        {
            addEditTrade.cancelTradeAlloc(l_rows);
        }

        #endregion event handlers
    }
}
