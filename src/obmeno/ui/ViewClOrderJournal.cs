/*
 * Order journal screen built on the client order book. refreshBook forces the close-state filter
 * to JOURNAL before retrieving, and isJournalOrder answers true for every row. initializeUI adds
 * the expand and action columns and wires row clicks; each action-column click reaches
 * viewData_CRActionClicked, which picks a pop-up screen or dialog by the clicked column's name.
 * The allocation task builds a trade table from the selected rows and broadcasts it through the
 * companion event channel. It then opens one allocation screen per selected order and sends a
 * final save and cancel message when any allocation was saved.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;

using lib.util;
using lib.data;
using lib.data.garteto.master;
using lib.ui;
using lib.rpc;
using lib.ui.events;
using lib.ui.grid;
using lib.util.thread;
using lib.data.ctrl;

using obmeno.ui.task;

namespace obmeno.ui
{
    public class ViewClOrderJournal : ViewClOrderBook
    {

        public ViewClOrderJournal()
            : base()
        {

        }

        #region Component Designer generated code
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

        /// <summary>
        /// Refresh reloads the book through refreshBook, which reapplies the journal filter each
        /// time.
        /// </summary>
        private void taskRefresh_ActionPerformed(object sender, EventArgs e)
        {
            Trace.methodBegin();
            refreshBook();
            Trace.methodEnd();
        }

        /// <summary>
        /// Order matters: base and component setup come first, then the grid enters initialization,
        /// the action columns are added, and only after EndInitialize is the row-click handler
        /// attached.
        /// </summary>
        public override void initializeUI()
        {
            Trace.methodBegin();
            base.initializeUI();
            InitializeComponent();

            taskRefresh.Visible = true;

            // Rows are shown flat: the hierarchy is neither expanded nor fetched on its own.
            viewData.ExpandHirarchy = false;
            viewData.FetchHirarchyOnly = false;

            // No row is treated as contra data in the journal, whatever its contents.
            viewData.isContraData = (tRow) => {
                return false;
            };

            // Clicking the expanded-flag column also triggers expand handling, and collapse and
            // expand of a parent both go to the same update handler.
            viewData.ExpandClickColumns.Add(ViewClOrders.ColIsExpanded);
            viewData.ParentCollapseOperatorActionPerformed += new ViewerEventHandler(viewData_ClOrderUpdated);
            viewData.ParentExpandOperatorActionPerformed += new ViewerEventHandler(viewData_ClOrderUpdated);

            // 20190315 [24583] Rename parent/child term
            TaskDetail l_detailExpOrder = new TaskDetail(this, Resources.DetailTreatBlockOrderAsParent);
            taskDetail.add(l_detailExpOrder);

            TaskDetail l_detailExpFill = new TaskDetail(this, Resources.DetailTreatMultipleFillsAsParent);
            taskDetail.add(l_detailExpFill);

            // Action columns are registered between BeginInitialize and EndInitialize(true); the
            // handler given with each column decides what its click does.
            viewData.BeginInitialize();

            // The expand, document, edit, remarks, audit and history columns all route to
            // viewData_CRActionClicked, which dispatches on the column name.
            viewData.addActionColumn(viewData.colExpand(ViewClOrders.ColExpand, false), new ViewerEventHandler(viewData_CRActionClicked));
            viewData.addActionColumn(viewData.colActionDoc(ViewClOrders.ColFix42ClOrderId, true), new ViewerEventHandler(viewData_CRActionClicked)); // send key operators screen
            viewData.addActionColumn(viewData.colActionEdit(ViewClOrders.ColExecId, true), new ViewerEventHandler(viewData_CRActionClicked)); // send indicator screen
            // The linked-order column has its own handler, which only logs the row's product link
            // information.
            viewData.addActionColumn(viewData.colAction(ViewClOrders.ColOrderLinked, false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_SendOrderLinkedClicked));

            viewData.addActionColumn(viewData.colAction(ViewClOrders.ColRemarks, false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_CRActionClicked)); // send remarks screen
            viewData.addActionColumn(viewData.colActionPop(ViewClOrders.ColOrderAudit, false, 2), new ViewerEventHandler(viewData_CRActionClicked)); //send audit screen
            viewData.addActionColumn(viewData.colAction(ViewClOrders.ColOperatorHistory, false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_CRActionClicked)); // operator's transaction history

            // These five columns are named by literal strings, and the dispatcher matches the same
            // strings. Renaming one here without the other sends its clicks to the unknown-column
            // branch.
            viewData.addActionColumn(viewData.colAction("FIXDetails", false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_CRActionClicked)); 
            viewData.addActionColumn(viewData.colActionEdit("FIXMessageDetails", false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_CRActionClicked));
            viewData.addActionColumn(viewData.colActionDoc("Orphaned", false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_CRActionClicked));
            viewData.addActionColumn(viewData.colAction("ClientAgreement", false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_CRActionClicked));
            viewData.addActionColumn(viewData.colActionEdit("Resubmit", false, ViewConstants.ACTION_COLWIDTH), new ViewerEventHandler(viewData_CRActionClicked));


            viewData.EndInitialize(true);
            viewData.BeginInitialize(false);

            // Row clicks recompute which tasks depend on a single selection.
            viewData.RowClick += new MouseEventHandler(viewData_RowClick);

            Trace.methodEnd();
        }

        /// <summary>
        /// Sets the journal filter in the UI parameters, in the saved view configuration and as the
        /// SQL column CO.&lt;close-state column&gt;. The retrieval runs only after all three are
        /// set.
        /// </summary>
        protected override void refreshBook()
        {
            Trace.methodBegin();

            // Set OrderCloseState filter to Journal
            paramUI.setValue(ViewCLOrderUIParam.PRM_FILTER_STATE, TimeInForceFilter.JOURNAL);
            viewConfigParam.setValue(ViewCLOrderUIParam.PRM_FILTER_STATE, TimeInForceFilter.JOURNAL);
            paramUI.setSqlValue(ViewCLOrderUIParam.PRM_FILTER_STATE, "CO." + ViewClOrders.ColOrderCloseState);

            retrieveBook();

            Trace.methodEnd();
        }

        /// <summary>
        /// Every row in this screen counts as a journal order.
        /// </summary>
        protected override bool isJournalOrder(DataRow a_row)
        {
            return true;
        }

        /// <summary>
        /// The journal keeps no extra settings: this returns null and setMiscSettings ignores its
        /// input.
        /// </summary>
        public override string getMiscSettings()
        {
            return null;
        }

        public override void setMiscSettings(string a_setting)
        {
        }

        /// <summary>
        /// The child-order task and the linked-item list are enabled only with exactly one selected
        /// row and the matching ini switch on. Selecting two rows disables both whatever the
        /// switches say.
        /// </summary>
        private void viewData_RowClick(object sender, MouseEventArgs e)
        {
            EventsLog.debug("ViewClOrderBook.viewData_RowClick");

            GridEXSelectedItemCollection l_rows = viewData.viewGrid().SelectedItems;
            taskChildOrders.Enabled = l_rows.Count == 1 && business.Ini.child_orders_today_enabled;
            viewData.LinkItemCollection.Visible = l_rows.Count == 1 && business.Ini.linked_orders_today_enabled;
        }
        /// <summary>
        /// Adds a new grid row before opening the new-order flow.
        /// </summary>
        private void taskNew_ActionPerformed(object sender, EventArgs e)
        {
            viewData.addNew(false);
            newOrder();
        }
        /// <summary>
        /// Puts the current record into edit mode before the update flow runs.
        /// </summary>
        private void taskUpdate_ActionPerformed(object sender, EventArgs e)
        {
            viewData.editRecord();
            updateOrder();
        }

        private void taskFilter_ActionPerformed(object sender, EventArgs e)
        {
            showFilter();
        }

        /// <summary>
        /// When every row is checked, each row's trading account column gets the NONE option before
        /// assignTrader and the ALL option after it. With some rows unchecked, both loops are
        /// skipped and assignTrader runs alone.
        /// </summary>
        private void taskAssignTrader_ActionPerformed(object sender, EventArgs e)
        {
            Trace.methodBegin();
            if (viewData.isAllRowsChecked())
            {
                for (int i = 0; i < viewData.Data.Rows.Count; i++)
                {
                    viewData.appendConstant(i, ClOrderCol.ColTradingAccount, Field.CommAgreementOption.NONE);
                }
            }
            assignTrader();
            if (viewData.isAllRowsChecked())
            {
                for (int i = 0; i < viewData.Data.Rows.Count; i++)
                {
                    viewData.appendConstant(i, ClOrderCol.ColTradingAccount, Field.CommAgreementOption.ALL);
                }
            }
            Trace.methodEnd();
        }

        /// <summary>
        /// Dispatches on the clicked column's name; the first matching branch runs and the rest are
        /// skipped.
        /// </summary>
        private void viewData_CRActionClicked(object sender, UIGridCellEventArgs e)
        {
            Trace.methodBegin();
            if (e.PropertyName == ViewClOrders.ColExpand)
            {
                // Expansion runs through the form's application-error wrapper.
                execActionWithAppErrorCatching(PerformOrderExpansion);
            }
            else if (e.PropertyName == ViewClOrders.ColFix42ClOrderId)
            {
                // Each dialog branch sets the dialog's model to the focused data row and then
                // opens it for editing.
                OperatorKeys.Model = viewData.dataRow();
                OperatorKeys.editModel();
            }
            else if (e.PropertyName == ViewClOrders.ColExecId)
            {
                IndicatorRequest.Model = viewData.dataRow();
                IndicatorRequest.editModel();
            }
            else if (e.PropertyName == ViewClOrders.ColRemarks)
            {
                OrderRemark.Model = viewData.dataRow();
                OrderRemark.editModel();
            }
            else if (e.PropertyName == ViewClOrders.ColOrderAudit)
            {
                // Throws when a message box is already open, before any audit screen is created.
                if (status.isMessageBoxOpen())
                    throw new ComponentException("Please close message box before proceeding. Thank You.");

                ViewClOrderAudit l_view = new ViewClOrderAudit();
                // The audit screen is built for the clicked row, not the focused one.
                l_view.retrieveAuditOrder(true, viewData.ClickedRow); // pop-up new screen
            }
            else if (e.PropertyName == ViewClOrders.ColOperatorHistory)
            {
                OperatorHistoryQuery.Model = viewData.dataRow();
                OperatorHistoryQuery.editModel();
            }
            else if (e.PropertyName == ViewClOutStandingOrNewOrders.ColOrderLinked)
            {
                OrderLinked.Model = viewData.dataRow();
                OrderLinked.editModel();
            }
            else if (e.PropertyName == "FIXDetails")
            {
                 // Opens a report viewer and fills a preview form with the focused order's FIX
                 // client order id as a FIX_ID item for the current user. After the preview, it
                 // disposes the preview button and label and clears the text boxes before showing
                 // the viewer.
                 lib.ui.report.ViewReportSheetViewer l_ReportViewer =new lib.ui.report.ViewReportSheetViewer();


                // Send the username of the user trying to open the OPASItemTypePreviewer form
                DataRow l_reportParam = l_ReportViewer.CurrentForm.envProvider.user();

                //Get viewer
                GrapeCity.ActiveReports.Viewer.Win.Viewer l_viewer = l_ReportViewer.viewer();
    
                // The user id is read from the environment's user row and trimmed, and the same
                // trimmed value goes to the previewer, its user box and the preview call.
                lib.report.designer.ItemTypePreviewer l_previewer = new lib.report.designer.ItemTypePreviewer(l_viewer, l_reportParam[UserRow.ColUserId].ToString().Trim());


                IPager l_pager = l_ReportViewer;
                l_pager.initViewer();

                l_previewer.IDText.Text = viewData.dataRow()["Fix42ClOrderId"].ToString();
                l_previewer.ItemTypeCB.SelectedText = "FIX_ID";
                l_previewer.UserText.Text = l_reportParam[UserRow.ColUserId].ToString().Trim();
                l_previewer.Viewer.Focus();

                l_previewer.OnPreview(l_reportParam[UserRow.ColUserId].ToString().Trim());
                l_previewer.OnPreviewBtnClicked(sender, e);

                // The preview has already been triggered by this point, so the input controls are
                // removed or cleared afterwards.
                l_previewer.PreviewBtn.Dispose();
                l_previewer.IDText.Clear();
                l_previewer.Label5.Dispose();
                l_previewer.UserText.Clear();

                l_viewer.Show();
                l_ReportViewer.viewReport("lib.ui.report.ViewReportViewer");
            }
            else if (e.PropertyName == "FIXMessageDetails")
            {
                // Shows the first cell of the clicked row in a message box.
                MessageBox.Show("FIXMessage Test ("+e.DataRow[0]+")");
            }
            else if (e.PropertyName == "Orphaned")
            {
                // Opens the orphaned-order screen with OrderId set from the focused row's primary
                // key and shows its criteria. Its recover task is enabled under its own caption
                // before retrieving.
                ViewOophanClOrder l_view = new ViewOophanClOrder();
               
                l_view.envProvider.envVar("OrderId", viewData.dataRow()[viewData.PrimaryKey]);
                l_view.viewerCriteria.show();
                l_view.UIControl.taskRecover.NewViewer = true;
                l_view.UIControl.taskRecover.MenuText = "Recover Orphaned (Child) Links";
                l_view.UIControl.taskRecover.Enabled = true;
                l_view.retrieve();
            }

            else
            {
                // Any other column name only writes a debug line; no error is raised.
                debugOut("*** unkown colruposemode ({0}) ***", "DEV");
            }


            Trace.methodEnd();
        }

        private void taskCancel_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void performOrderAction(string a_action_code, string a_action_name)
        {
        }

        /// <summary>
        /// Resume runs only after the user answers yes.
        /// </summary>
        private void taskResume_ActionPerformed(object sender, EventArgs e)
        {
            if (Confirmation.yesNo(this, Resources.MsgConfirmResumeOrder) == false)
                return;

            resumeOrder();
        }

        /// <summary>
        /// Opens the order-status confirmation screen for the focused order, with its action task
        /// preset to the PAU action code and captioned with the pause message and a P accelerator.
        /// </summary>
        private void taskPause_ActionPerformed(object sender, EventArgs e)
        {
            ViewConfirmOrderStatus l_viewOrderStatus = new ViewConfirmOrderStatus(false);
            l_viewOrderStatus.envProvider.envVar("OrderId", viewData.dataRow()["Id"]);
            l_viewOrderStatus.viewerCriteria.show();
            l_viewOrderStatus.UIControl.taskOrderAction.NewViewer = true;
            l_viewOrderStatus.UIControl.taskOrderAction.OpenParameters.setParameter("ActionCode", "PAU");
            l_viewOrderStatus.UIControl.taskOrderAction.MenuText = Resources.MsgConfirmPauseOrder + " (&P)";
            l_viewOrderStatus.retrieve();
        }

        /// <summary>
        /// Collects the selected orders into a trade table, broadcasts it, then opens an allocation
        /// screen per order.
        /// </summary>
        private void taskAlloc_ActionPerformed(object sender, EventArgs e)
        {
            RowCollections l_orders = viewData.selectedRows();
            // Focus moves to the row before the current selection index.
            viewData.setFocusOnData(viewData.SelectedIndex - 1);

            // 2010.07.20: Pass qty, price, tif and client id
            DataTable l_t = new DataTable();

            //20250523 Changed the order of the datatable for AddTrade
            l_t.Columns.Add(TradeRow.ColOrderQty, typeof(Int32));
            l_t.Columns.Add(ColPriceUNITS, typeof(Decimal));
            l_t.Columns.Add(ColTIF, typeof(String));
            l_t.Columns.Add(ColClientId, typeof(String));
            l_t.Columns.Add(ColOrderEntryType, typeof(String));
            l_t.Columns.Add(ColExternalOperator, typeof(String));
            l_t.Columns.Add(ColExternalAllocSeqNutmber, typeof(String));

            // The sequence counter is shared by all rows of one call and increments only for rows
            // that are kept.
            Int64 l_seq = 0;
            for (int i = 0; i < l_orders.TableRows.Length; i++)
            {
                DataRow l_row = l_orders.TableRows[i];
                // Rows whose expanded flag is "1" are skipped; a null flag counts as not expanded.
                if (l_row.IsNull(ColIsExpanded) == false && l_row[ColIsExpanded].ToString() == "1")
                    continue;

                DataRow l_newrow = l_t.NewRow();

                l_newrow[ColOrderQty] = l_row[ColOrderQty];
                l_newrow[ColPriceUNITS] = l_row[ColPriceUNITS];
                l_newrow[ColTIF] = l_row[ColTIF];
                l_newrow[ColClientId] = l_row[ColClientId];
                l_newrow["EntryType"] = l_row["EntryType"]; // get from viewData
                // The operator is the current shell user for every row.
                l_newrow[Resources.FieldOperator] = lib.util.ShellConnector.getInstance().CurrentUser.Value;

                // Builds GJR, then the current time as hours, minutes, seconds and milliseconds,
                // then the counter padded to three digits. For example, the first kept row at
                // 14:05:09.123 gets GJR140509123001; past 999 the counter just widens.
                l_newrow[Resources.FieldAlcSeqNb] = String.Format("GJR{0:HH}{0:mm}{0:ss}{0:fff}{1:000}", System.DateTime.Now, ++l_seq);

                l_t.Rows.Add(l_newrow);
            }

            // The table is broadcast even when every selected row was skipped and it is empty.
            Trace.companionViewEvent(ViewComponentCompanion.MessageCode.MsgTradesToAlloc, l_t);

            //20250606 Check if allocation is currently executing
            bool l_isAlloced = false;

            // Copy order from ClOrderBook
            for (int i = 0; i < l_orders.TableRows.Length; i++)
            {
                DataRow l_row = l_orders.TableRows[i];

                // This loop does not skip expanded rows: each selected order gets its own
                // allocation screen, loaded by its order id.
                ViewClOrderAlloc l_view = new ViewClOrderAlloc();
                l_view.retrieveOrderById(l_row[ColOrderId].ToString());

                // Only for the last selected order is the viewer title extended and the ready
                // status set.
                if (i == (l_orders.TableRows.Length - 1))
                {
                    Viewer.getInstance().Title = Viewer.getInstance().Title + Resources.MsgDialogAllocsesLinked;
                    l_view.status.setReady("Trades Loaded");
                }

                // When the screen is not companion to all orders, it is attached to this screen's
                // companion, which is saved and then cancelled. The flag records that at least one
                // allocation was saved.
                if (l_view.viewCompanionToAllOrders() == false)
                {
                    l_view.viewCompanion(eventViewerCompanion);
                    eventViewerCompanion.doSave();
                    eventViewerCompanion.doCancel();
                    if (l_isAlloced == false)
                        l_isAlloced = true;
                }
                l_view.UIControl.taskRecover.NewViewer = true; 
            }

            //20250606 To PROPERLY notify we're done with the allocation
            if(l_isAlloced == true)
            {
                // Sent once after the loop, and only if at least one screen was saved, so
                // listeners get a single save and cancel notice.
                Trace.companionViewEvent(ViewComponentCompanion.MessageCode.MsgDoSave, null);
                Trace.companionViewEvent(ViewComponentCompanion.MessageCode.MsgDoCancel, null);
            }

            // Clears the grid selection once allocation is done.
            viewData.viewGrid().SelectedItems.Clear();
        }

        /// <summary>
        /// Only logs the linked-order information of the focused row.
        /// </summary>
        private void viewData_SendOrderLinkedClicked(object sender, UIGridCellEventArgs e)
        {
            Trace.methodBegin();
            Trace.productLinkInformation(viewData.dataRow());
            Trace.methodEnd();
        }

        /// <summary>
        /// Formats the message with its arguments and writes it, prefixed, to the debug output.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) //[20241] debug helper
        {
            System.Diagnostics.Debug.WriteLine("***** DEV trace:: " + String.Format(a_msg.ToString(), a_param));
        }

        private void viewData_ClOrderReceived(object sender, ViewClOrders.ClOrderEventArgs e)
        {
        }
        private void viewData_ClOrderUpdated(object sender, ViewClOrders.ClOrderEventArgs e)
        {
        }
    }
}
