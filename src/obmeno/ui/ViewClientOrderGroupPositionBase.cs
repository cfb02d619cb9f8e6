/*
 * Shows one client order group's positions, outstanding orders and all orders on three tabs, each
 * read through the single allocation account taken from the current feature settings. A search,
 * from the Refresh button or from Enter in the group box, gives that account and the group to two
 * order filters and attaches both order lists to broadcasts. It then clears the record of loaded
 * tabs and loads only the tab on show; each other tab loads the first time it is selected. Each
 * tab fetches rows for the whole account and keeps only those whose group column matches the typed
 * group. Clicks, buttons and keys open enquiry, update, cancel or order input dialogs for the
 * selected row, and the buy, sell and settle actions open a group order screen prefilled from the
 * group box or a position row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using lib.ui.form;
using lib.ui.control;
using lib.ui.util;
using lib.ui.appform;
using lib.service;
using lib.streaming;
using lib.data;
using lib.util;
using lib.info;
using lib.exception;

using obmeno.info;
using obmeno.order;
using obmeno.streaming;
using obmeno.control;

namespace obmeno.ui
{
    /// <summary>
    /// Filters are built and the account is read in init, which initializeUI runs, so goFind and
    /// the broadcast handlers need initializeUI to have run first; until then both filters are
    /// null.
    /// </summary>
    public class ViewClientOrderGroupPositionBase : UIFunctionFormView
    {
        #region attributes
        /// <summary>
        /// Used only by openNewOrderInputScreen, which shows a new order input form when
        /// fillDataToOrderInputScreen returns 0.
        /// </summary>
        private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();
        private System.Collections.IDictionary portfolioViews = new System.Collections.Hashtable();
        public static string defaultClientAcc;
        /// <summary>
        /// Holds each tab page loaded since the last search, keyed and valued by the page itself.
        /// refreshCurrentPage skips any page found here, and goFind clears it so every tab reloads
        /// after a new search.
        /// </summary>
        private System.Collections.IDictionary pageLoaded = new System.Collections.Hashtable();
        private System.ComponentModel.IContainer components;
        protected UITabControl pagesInfo;
        private System.Windows.Forms.TabPage pageOutstandOrders;
        private System.Windows.Forms.TabPage pageOrders;
        private System.Windows.Forms.TabPage pagePortfolio;
        /// <summary>
        /// Filter for the outstanding list, made in init with five statuses;
        /// viewOutstandOrder_OrderReceived uses it to accept or reject broadcast orders.
        /// </summary>
        private ClientOrderGroupOrderFilter outstandOrdersFilter;
        /// <summary>
        /// Filter for the all-orders list, made in init with eight statuses;
        /// viewOrder_OrderReceived uses it the same way.
        /// </summary>
        private ClientOrderGroupOrderFilter allOrdersFilter;
        private ViewOrders viewOutstandOrder;
        private ViewOrders viewOrder;
        private UIGrid gridPortfolio;
        private UITaskAction taskBuy;
        private UITaskAction uiTaskAction3;
        private UITaskAction taskSell;
        private UITaskAction uiTaskAction4;
        protected UILabel lblAlertRemark;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UIButton btnFind;
        private UIButton btnCancel;
        private UIButton btnSettle;
        private UIGridColumnStyle gsGroupCode;
        private UIGridColumnStyle gsExchangeCode;
        private UIGridColumnStyle gsProductCode;
        private UIGridColumnStyle gsQty;
        private TextBoxClientOrderGroup txtClientOrderGroup;
        /// <summary>
        /// Account read once in init from the feature settings and used by every search and page
        /// load. When it is empty, doFind throws and refreshPage only clears the two order lists.
        /// </summary>
        private string l_clientOrderGroupAccount;
        #endregion

        #region Constructor
        /// <summary>
        /// Only builds the controls; filters, title and account stay unset until initializeUI calls
        /// init.
        /// </summary>
        public ViewClientOrderGroupPositionBase()
        {
            InitializeComponent();
        }
        #endregion

        #region debug method
        /// <summary>
        /// Forwards to the library debug output with this view as the source.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }
        #endregion

        #region init method
        /// <summary>
        /// Sets the title and builds both filters. It must run before any search, since goFind and
        /// the broadcast handlers dereference the filters.
        /// </summary>
        private void init()
        {
            this.Text = ClientInfo.msg("Func.MTS.CaccPosition");

            // Both filters are built with the feature's ExternalSysDataSync setting, so they share
            // that behaviour.
            allOrdersFilter = new ClientOrderGroupOrderFilter(MTSClientInfo.CurrentFeature.ExternalSysDataSync);
            // The all-orders filter admits every status added below, including the final ones
            // Cancelled, FullyExec and Rejected.
            allOrdersFilter.addStatus(OrderStatus.Cancelled);
            allOrdersFilter.addStatus(OrderStatus.FullyExec);
            allOrdersFilter.addStatus(OrderStatus.New);
            allOrdersFilter.addStatus(OrderStatus.PartialExec);
            allOrdersFilter.addStatus(OrderStatus.Processing);
            allOrdersFilter.addStatus(OrderStatus.Queued);
            allOrdersFilter.addStatus(OrderStatus.Rejected);
            allOrdersFilter.addStatus(OrderStatus.WaitForApprove);

            // The outstanding filter admits only New, PartialExec, Processing, Queued and
            // WaitForApprove, so broadcasts of cancelled, fully executed or rejected orders are
            // not taken into that list.
            outstandOrdersFilter = new ClientOrderGroupOrderFilter(MTSClientInfo.CurrentFeature.ExternalSysDataSync);
            outstandOrdersFilter.addStatus(OrderStatus.New);
            outstandOrdersFilter.addStatus(OrderStatus.PartialExec);
            outstandOrdersFilter.addStatus(OrderStatus.Processing);
            outstandOrdersFilter.addStatus(OrderStatus.Queued);
            outstandOrdersFilter.addStatus(OrderStatus.WaitForApprove);

            // Read once here; a later change to the feature setting is not seen until init runs
            // again.
            l_clientOrderGroupAccount = MTSClientInfo.CurrentFeature.ClientOrderGroupOrderAllocationAccount;
        }
        #endregion

        #region Components Designer generated  Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Runs after the base disposal so the main form's socket connector refreshes its
            // broadcast receiver filter once this view's order lists are disposed. goFind makes
            // the same call after attaching the receivers.
            UIMainForm.activeMainForm.socketConnector.refreshBroadcastReceiverFilter();
        }
        #endregion
        #region Components Designer generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewClientOrderGroupPositionBase));
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.btnFind = new lib.ui.control.UIButton();
            this.pagesInfo = new lib.ui.control.UITabControl();
            this.pagePortfolio = new System.Windows.Forms.TabPage();
            this.btnSettle = new lib.ui.control.UIButton();
            this.gridPortfolio = new lib.ui.control.UIGrid();
            this.gsGroupCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProductCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pageOutstandOrders = new System.Windows.Forms.TabPage();
            this.btnCancel = new lib.ui.control.UIButton();
            this.viewOutstandOrder = new ViewOrders(this.components);
            this.pageOrders = new System.Windows.Forms.TabPage();
            this.viewOrder = new ViewOrders(this.components);
            this.taskBuy = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction3 = new lib.ui.form.UITaskAction(this.components);
            this.taskSell = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction4 = new lib.ui.form.UITaskAction(this.components);
            this.lblAlertRemark = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.txtClientOrderGroup = new obmeno.control.TextBoxClientOrderGroup();
            this.gsExchangeCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pagesInfo.SuspendLayout();
            this.pagePortfolio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).BeginInit();
            this.pageOutstandOrders.SuspendLayout();
            this.pageOrders.SuspendLayout();
            this.SuspendLayout();
            // 
            // customTaskActions
            // 
            customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.taskBuy,
            this.uiTaskAction3,
            this.taskSell,
            this.uiTaskAction4});
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(348, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(56, 25);
            this.uiLabel1.TabIndex = 4;
            this.uiLabel1.Text = "=Cacc";
            this.uiLabel1.Visible = false;
            // 
            // btnFind
            // 
            this.btnFind.imageSize = new System.Drawing.Size(24, 24);
            this.btnFind.Location = new System.Drawing.Point(223, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(68, 26);
            this.btnFind.TabIndex = 6;
            this.btnFind.TabStop = false;
            this.btnFind.Text = "=Btn.Refresh";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // pagesInfo
            // 
            this.pagesInfo.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right;
            this.pagesInfo.Controls.Add(this.pagePortfolio);
            this.pagesInfo.Controls.Add(this.pageOutstandOrders);
            this.pagesInfo.Controls.Add(this.pageOrders);
            this.pagesInfo.Location = new System.Drawing.Point(4, 39);
            this.pagesInfo.Name = "pagesInfo";
            this.pagesInfo.SelectedIndex = 0;
            this.pagesInfo.Size = new System.Drawing.Size(782, 494);
            this.pagesInfo.TabIndex = 7;
            this.pagesInfo.TabStop = false;
            this.pagesInfo.SelectedIndexChanged += new System.EventHandler(this.pagesInfo_SelectedIndexChanged);
            // 
            // pagePortfolio
            // 
            this.pagePortfolio.Controls.Add(this.btnSettle);
            this.pagePortfolio.Controls.Add(this.gridPortfolio);
            this.pagePortfolio.Location = new System.Drawing.Point(4, 22);
            this.pagePortfolio.Name = "pagePortfolio";
            this.pagePortfolio.Size = new System.Drawing.Size(774, 468);
            this.pagePortfolio.TabIndex = 5;
            this.pagePortfolio.Text = "=ClientOrderGroup.Portfolio";
            this.pagePortfolio.UseVisualStyleBackColor = true;
            // 
            // btnSettle
            // 
            this.btnSettle.imageSize = new System.Drawing.Size(24, 24);
            this.btnSettle.Location = new System.Drawing.Point(3, 3);
            this.btnSettle.Name = "btnSettle";
            this.btnSettle.Size = new System.Drawing.Size(132, 30);
            this.btnSettle.TabIndex = 9;
            this.btnSettle.Text = "=Btn.Settle";
            this.btnSettle.Click += new System.EventHandler(this.btnSettle_Click);
            // 
            // gridPortfolio
            // 
            this.gridPortfolio.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridPortfolio.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right;
            this.gridPortfolio.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridPortfolio.DesignTimeLayout = gridEXLayout1;
            this.gridPortfolio.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridPortfolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridPortfolio.gridAttribute.allowAddNew = false;
            this.gridPortfolio.gridAttribute.allowEdit = false;
            this.gridPortfolio.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
            this.gridPortfolio.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsGroupCode,
            this.gsExchangeCode,
            this.gsProductCode,
            this.gsQty});
            this.gridPortfolio.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.SingleSelection;
            this.gridPortfolio.Location = new System.Drawing.Point(3, 39);
            this.gridPortfolio.Name = "gridPortfolio";
            this.gridPortfolio.Size = new System.Drawing.Size(768, 426);
            this.gridPortfolio.TabIndex = 8;
            this.gridPortfolio.TabStop = false;
            // 
            // gsGroupCode
            // 
            this.gsGroupCode.headerText = "=ClientOrderGroup";
            this.gsGroupCode.key = "group_code";
            // 
            // gsProductCode
            // 
            this.gsProductCode.headerText = "=Product";
            this.gsProductCode.key = "product_code";
            // 
            // gsQty
            // 
            this.gsQty.dataType = lib.info.DataType.Double;
            this.gsQty.decimalPlaces = 0;
            this.gsQty.formatString = "#,##0";
            this.gsQty.headerText = "=Qty";
            this.gsQty.key = "qty";
            // 
            // pageOutstandOrders
            // 
            this.pageOutstandOrders.Controls.Add(this.btnCancel);
            this.pageOutstandOrders.Controls.Add(this.viewOutstandOrder);
            this.pageOutstandOrders.Location = new System.Drawing.Point(4, 22);
            this.pageOutstandOrders.Name = "pageOutstandOrders";
            this.pageOutstandOrders.Size = new System.Drawing.Size(774, 468);
            this.pageOutstandOrders.TabIndex = 3;
            this.pageOutstandOrders.Text = "=OutstandingOrders";
            this.pageOutstandOrders.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.imageName = "cancel.ico";
            this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "=Btn.CancelOrder";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // viewOutstandOrder
            // 
            this.viewOutstandOrder.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right;
            this.viewOutstandOrder.autoRefreshFilterWhenRemove = false;
            this.viewOutstandOrder.Location = new System.Drawing.Point(3, 39);
            this.viewOutstandOrder.Name = "viewOutstandOrder";
            this.viewOutstandOrder.Size = new System.Drawing.Size(768, 426);
            this.viewOutstandOrder.TabIndex = 4;
            this.viewOutstandOrder.Tag = "";
            this.viewOutstandOrder.OrderUpdated += new ViewOrders.OrderEventHandler(this.viewOutstandOrder_OrderUpdated);
            this.viewOutstandOrder.OrderReceived += new ViewOrders.OrderEventHandler(this.viewOutstandOrder_OrderReceived);
            this.viewOutstandOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewOutstandOrder_RowClick);
            // 
            // pageOrders
            // 
            this.pageOrders.Controls.Add(this.viewOrder);
            this.pageOrders.Location = new System.Drawing.Point(4, 22);
            this.pageOrders.Name = "pageOrders";
            this.pageOrders.Size = new System.Drawing.Size(774, 468);
            this.pageOrders.TabIndex = 4;
            this.pageOrders.Text = "=ViewClientPosition.TodayOrders";
            this.pageOrders.UseVisualStyleBackColor = true;
            // 
            // viewOrder
            // 
            this.viewOrder.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right;
            this.viewOrder.autoRefreshFilterWhenRemove = false;
            this.viewOrder.Location = new System.Drawing.Point(3, 3);
            this.viewOrder.Name = "viewOrder";
            this.viewOrder.Size = new System.Drawing.Size(768, 462);
            this.viewOrder.TabIndex = 1;
            this.viewOrder.Tag = "";
            this.viewOrder.OrderReceived += new ViewOrders.OrderEventHandler(this.viewOrder_OrderReceived);
            this.viewOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewOrder_RowClick);
            // 
            // taskBuy
            // 
            this.taskBuy.imageName = "buy.ico";
            this.taskBuy.toolTipText = "=Lookup.B/S.B";
            this.taskBuy.ActionPerformed += new System.EventHandler(this.taskBuy_ActionPerformed);
            // 
            // uiTaskAction3
            // 
            this.uiTaskAction3.enabled = false;
            // 
            // taskSell
            // 
            this.taskSell.imageName = "sell.ico";
            this.taskSell.toolTipText = "=Lookup.B/S.S";
            this.taskSell.ActionPerformed += new System.EventHandler(this.taskSell_ActionPerformed);
            // 
            // uiTaskAction4
            // 
            this.uiTaskAction4.enabled = false;
            // 
            // lblAlertRemark
            // 
            this.lblAlertRemark.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)  
            | AnchorStyles.Right);
            this.lblAlertRemark.ForeColor = System.Drawing.Color.Red;
            this.lblAlertRemark.Location = new System.Drawing.Point(211, 4);
            this.lblAlertRemark.Name = "lblAlertRemark";
            this.lblAlertRemark.Size = new System.Drawing.Size(162, 15);
            this.lblAlertRemark.TabIndex = 103;
            this.lblAlertRemark.Text = "";
            this.lblAlertRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAlertRemark.Visible = false;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(5, 9);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(110, 25);
            this.uiLabel2.TabIndex = 104;
            this.uiLabel2.Text = "=ClientOrderGroup";
            // 
            // txtClientOrderGroup
            // 
            this.txtClientOrderGroup.AcceptsReturn = true;
            this.txtClientOrderGroup.Callback = null;
            this.txtClientOrderGroup.Location = new System.Drawing.Point(120, 11);
            this.txtClientOrderGroup.Name = "txtClientOrderGroup";
            this.txtClientOrderGroup.Size = new System.Drawing.Size(96, 20);
            this.txtClientOrderGroup.TabIndex = 0;
            this.txtClientOrderGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientOrderGroup_KeyDown);
            // 
            // gsExchangeCode
            // 
            this.gsExchangeCode.headerText = "=Exchange";
            this.gsExchangeCode.key = "exchange_code";
            // 
            // ViewClientOrderGroupPositionBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.txtClientOrderGroup);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.pagesInfo);
            this.Controls.Add(this.lblAlertRemark);
            this.Name = "ViewClientOrderGroupPositionBase";
            this.Size = new System.Drawing.Size(794, 542);
            this.Load += new System.EventHandler(this.ViewClientPosition_Load);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewClientPosition_FormKeyDown);
            this.Controls.SetChildIndex(this.lblAlertRemark, 0);
            this.Controls.SetChildIndex(this.pagesInfo, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.btnFind, 0);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.txtClientOrderGroup, 0);
            this.pagesInfo.ResumeLayout(false);
            this.pagePortfolio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).EndInit();
            this.pageOutstandOrders.ResumeLayout(false);
            this.pageOrders.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region goFind method
        /// <summary>
        /// Lets other code put a group code in the box and search at once. Unlike preDoFind, errors
        /// from doFind are not caught here and reach the caller.
        /// </summary>
        public void setClientGroup(string a_client_group_code)
        {
            this.txtClientOrderGroup.Value = a_client_group_code;
            doFind();
        }
        /// <summary>
        /// Points both filters at the account and at the group in the box, reattaches both order
        /// lists to broadcasts, then reloads the visible tab. An empty account returns before any
        /// of this, leaving filters and tabs as they were.
        /// </summary>
        private void goFind(string a_cacc_id, string a_client_group_code)
        {
            if (Library.isEmpty(a_cacc_id) ) return;

            string l_cacc_id = a_cacc_id;

            string client_group_code = a_client_group_code;

            debugOut("retrieve client group portfolio : " + client_group_code);            
            allOrdersFilter.setManagedCacc(l_cacc_id);
            outstandOrdersFilter.setManagedCacc(l_cacc_id);

            // An empty box sets a null group on both filters; otherwise both get the same code, so
            // the two lists always follow one group.
            if (Library.isEmpty(txtClientOrderGroup.Value))
            {
                outstandOrdersFilter.setManagedClientGroup(null);
                allOrdersFilter.setManagedClientGroup(null);
            }
            else
            {
                string l_client_group_code = Library.toString(txtClientOrderGroup.Value);
                outstandOrdersFilter.setManagedClientGroup(l_client_group_code);
                allOrdersFilter.setManagedClientGroup(l_client_group_code);
            }

            // Each list's receiver is set up before its filter is set. The connector refresh
            // afterwards lets the connector pick up both new filters together.
            viewOrder.initBroadcastReceiver();
            viewOrder.setFilter(allOrdersFilter, false);

            viewOutstandOrder.initBroadcastReceiver();
            viewOutstandOrder.setFilter(outstandOrdersFilter, false);            

            UIMainForm.activeMainForm.socketConnector.refreshBroadcastReceiverFilter();

            // Clearing the loaded set marks all three tabs stale. Only the visible tab loads now;
            // the others load when selected.
            pageLoaded.Clear();
            refreshCurrentPage();

        }
        #endregion

        #region doFind method

        /// <summary>
        /// Checks the account, then searches. The finally block always writes one audit entry,
        /// carrying the exception if there was one, and the catch rethrows so callers still see the
        /// error.
        /// </summary>
        protected void doFind()
        {
            Exception l_exception = null;

            try
            {
                if (Library.isEmpty(l_clientOrderGroupAccount))
                {
                    // The message names the missing setting
                    // ClientOrderGroupOrderAllocationAccount. This throw is also logged by the
                    // finally block.
                    throw new AppException("Error.BatchOrderInput.FeatureNotEnabled", new string[] { "ClientOrderGroupOrderAllocationAccount" });
                }

                string l_client_group_code = this.txtClientOrderGroup.Text.Trim();

                goFind(l_clientOrderGroupAccount, l_client_group_code);
            }
            catch (Exception ex)
            {
                l_exception = ex;
                // A bare throw keeps the original stack trace; l_exception is kept only so the
                // finally block can log it.
                throw;
            }
            finally
            {
                logAuditTrail(l_exception);
            }
        }

        /// <summary>
        /// Records an "Enquiry" action under this view's function id, with the raw box text as the
        /// key value. A null exception is logged as a success.
        /// </summary>
        private void logAuditTrail(Exception a_exception)
        {
            AuditLogParameter l_log_parameter = new AuditLogParameter();

            l_log_parameter.action = "Enquiry";
            l_log_parameter.func_code = this.functionId;
            l_log_parameter.control_key_value = this.txtClientOrderGroup.Text;
            ClientInfo.CurrentDBEngine.logSiteAuditTrail(a_exception, l_log_parameter);
        }

        /// <summary>
        /// Used by the buy and sell actions; may be empty when nothing was typed.
        /// </summary>
        private string getCurrentClientGroupCode()
        {
            return Library.toString(this.txtClientOrderGroup.Value);
        }

        /// <summary>
        /// Gives subclasses the same account that getCurrentCaccId returns.
        /// </summary>
        protected string findCurrentCacc()
        {
            return l_clientOrderGroupAccount;
        }

        private string getCurrentCaccId()
        {
            return l_clientOrderGroupAccount;
        }

        /// <summary>
        /// Loads one tab for the current account. Both order tabs clear their list, fetch the
        /// account's outstanding or all orders from the trading engine service, and keep rows whose
        /// reference1 equals the group in the box. The portfolio tab runs the stored query and
        /// keeps rows whose group_code matches. With an empty account only the order lists are
        /// cleared and the page is not marked loaded.
        /// </summary>
        private void refreshPage(TabPage a_curr_page)
        {
            string cacc_id = getCurrentCaccId();

            if (!Library.isEmpty(cacc_id))
            {
                TabPage currPage = a_curr_page;

                DataTable actualTable;

                if (currPage == pageOutstandOrders)
                {
                    viewOutstandOrder.clearAllRows();
                    ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                    DataTable orders = engine.getCaccOutstandOrders(cacc_id);

                    // Clone copies only the schema, so the filtered table keeps the engine's
                    // columns and the list's column setup still fits.
                    DataTable tab = orders.Clone();

                    foreach (DataRow row in orders.Rows)
                    {
                        // filter keeps every row when the box is empty, so an empty group shows
                        // the whole account's orders.
                        if (filter(row, "reference1", Library.toString(this.txtClientOrderGroup.Value)))
                        {
                            DataRow newRow = tab.NewRow();
                            Library.copyDataRow(row, newRow);
                            tab.Rows.Add(newRow);
                        }
                    }

                    viewOutstandOrder.dataTable = tab;

                }
                else if (currPage == pageOrders)
                {
                    viewOrder.clearAllRows();
                    ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                    DataTable orders = engine.getCaccOrders(cacc_id);

                    DataTable tab = orders.Clone();

                    foreach (DataRow row in orders.Rows)
                    {
                        if (filter(row, "reference1", Library.toString(this.txtClientOrderGroup.Value)))
                        {
                            DataRow newRow = tab.NewRow();
                            Library.copyDataRow(row, newRow);
                            tab.Rows.Add(newRow);
                        }
                    }

                    viewOrder.dataTable = tab;

                }
                else if (currPage == pagePortfolio)
                {
                    ParameterRow paramRow = new ParameterRow();
                    paramRow.addNullParameter("group_code");
                    paramRow.addNullParameter("product_id");
                    // Both query parameters are passed as null; the result is narrowed to the
                    // group by the client-side check below.
                    actualTable = ClientInfo.CurrentDBEngine.retrieveTable("ClientOrderGroup.GetPortfolio", paramRow);
                    DataTable tab = actualTable.Clone();

                    foreach (DataRow actRow in actualTable.Rows)
                    {
                        if (filter(actRow, "group_code", Library.toString(this.txtClientOrderGroup.Value)))
                        {
                            DataRow newRow = tab.NewRow();
                            Library.copyDataRow(actRow, newRow);
                            tab.Rows.Add(newRow);
                        }
                    }

                    // The portfolio grid is bound to a new table on each load, so the settle
                    // button reads rows from this filtered copy.
                    this.gridPortfolio.DataSource = tab;
                }

                // Marked only after a successful load. If a fetch throws, the page stays unmarked
                // and is retried the next time it is selected.
                pageLoaded[currPage] = currPage;

            }
            else
            {
                // Leaves the portfolio grid as it was; only the order lists are emptied.
                if (viewOutstandOrder != null) viewOutstandOrder.clearAllRows();
                if (viewOrder != null) viewOrder.clearAllRows();
            }

        }

        /// <summary>
        /// Loads the selected tab only if it is not in pageLoaded. Switching back to a loaded tab
        /// does not fetch again and keeps what it showed.
        /// </summary>
        private void refreshCurrentPage()
        {
            TabPage currentPage = this.pagesInfo.SelectedTab;

            if (!pageLoaded.Contains(currentPage))
            {
                refreshPage(currentPage);
            }
        }
        #endregion

        #region event handler
        //*******************************************************************************
        // Event Handler
        //*******************************************************************************
        private void btnFind_Click(object sender, System.EventArgs e)
        {
            // Both feature checks run before doFind. Exceptions from these checks and from doFind
            // are not caught in this handler, unlike the Enter path through preDoFind.
            if (!MTSClientInfo.CurrentFeature.EnableClientOrderGroupOrderAllocation)
            {
                throw new AppException("Error.BatchOrderInput.FeatureNotEnabled", new string[] { "EnableClientOrderGroupOrderAllocation" });
            }
            if (Library.isEmpty(MTSClientInfo.CurrentFeature.ClientOrderGroupOrderAllocationAccount))
            {
                throw new AppException("Error.BatchOrderInput.FeatureNotEnabled", new string[] { "ClientOrderGroupOrderAllocationAccount" });
            }
            doFind();
            // Focus goes back to the group box only after a search that did not throw.
            lib.util.ClientLib.setFocus(this, this.txtClientOrderGroup);
        }
        #endregion

        #region public setup method

        /// <summary>processing when the view is initialized.</summary>
        public override void initializeUI()
        {
            // init runs first so the filters and account exist before the base initialization and
            // any search.
            init();

            //initalize the shortcut key assigment
            OrderInputShortcutKeys keys = MTSClientInfo.getOrderInputShortcutKeys();
            // Buy and sell shortcuts come from the user's order input key settings.
            taskBuy.shortCutKeyCode = keys.Buy;
            taskSell.shortCutKeyCode = keys.Sell;

            base.initializeUI();
            // Visible columns for each list come from separate feature settings, applied after the
            // base initialization.
            viewOrder.setColumnsVisible(MTSClientInfo.CurrentFeature.PortfolioTodayOrderCols);
            viewOutstandOrder.setColumnsVisible(MTSClientInfo.CurrentFeature.PortfolioOsOrderCols);
        }
        #endregion

        #region public override void initializeUIForm()
        /// <summary>processing when the form is initialized.</summary>
        public override void initializeUIForm()
        {
            base.initializeUIForm();
        }
        #endregion

        #region order related event handler
        #region void handleOrderDoubleClick(ViewOrders a_view, System.Windows.Forms.MouseEventArgs e)
        /// <summary>
        /// When the user setting order_journal_func is "CR_ENQ", the column under the pointer picks
        /// the action. price opens update, qty or outstand_qty opens update with focus on quantity,
        /// product_code opens cancel, and any other column opens enquiry. Any other setting always
        /// opens enquiry. Errors from these dialogs are shown here and the cursor is always
        /// restored.
        /// </summary>
        private void handleOrderDoubleClick(ViewOrders a_view, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string l_order_journal_func =  MTSClientInfo.getUserInfoSettingString("order_journal_func");
                if (l_order_journal_func == "CR_ENQ")
                {
                    string column = a_view.grid.getColumnNameFromPoint(e.X, e.Y);
                    if (column == "price")
                    {
                        openUpdateOrderScreen(a_view, false, false);
                    }
                    else if (column == "qty" || column == "outstand_qty")
                    {
                        openUpdateOrderScreen(a_view, true, false);
                    }
                    else if (column == "product_code")
                    {
                        openCancelOrderScreen(a_view);
                    }
                    else
                    {
                        enquireOrder(a_view);
                    }
                }
                else
                {
                    enquireOrder(a_view);
                }
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }


        }
        #endregion

        #region order enquiry
        /// <summary>
        /// Opens a modal enquiry for the selected row. Rows whose sys_type is "E" get a new
        /// external enquiry view after an explicit access check for MTS.OrderEnquiry; other rows
        /// use the function object registered under that id.
        /// </summary>
        private void enquireOrder(ViewOrders a_view)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataRow currentRow = a_view.grid.getSelectedRow();

                // Select function for order to be Updated
                if (currentRow != null)
                {
                    if (currentRow["sys_type"].ToString() == "E")
                    {
                        
                        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderEnquiry");
                        ViewExternalOrderEnquiry viewOrderEnquiry = new ViewExternalOrderEnquiry();
                        viewOrderEnquiry.setEnquiryMode(false);
                        viewOrderEnquiry.retrieveOrderById(currentRow["order_id"].ToString());
                        UIForm frm = UIFunctionForm.createDialog(viewOrderEnquiry);
                        frm.ShowDialog(ClientLib.findForm(this));
                    }
                    else 
                    { 
                        ViewOrderEnquiry viewOrderEnquiry = (ViewOrderEnquiry)UIMainForm.activeMainForm.getFunctionObject("MTS.OrderEnquiry");
                        viewOrderEnquiry.setEnquiryMode(false);
                        viewOrderEnquiry.retrieveOrderById(currentRow["order_id"].ToString());
                        UIForm frm = UIFunctionForm.createDialog(viewOrderEnquiry);
                        frm.ShowDialog(ClientLib.findForm(this));
                    }
                }
                else { throw new AppException("Error.OrderNotFound"); }
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Setting Cancel keeps a broadcast order out of the outstanding list unless the
        /// outstanding filter accepts the first order in e.order.orders; that array must hold at
        /// least one order.
        /// </summary>
        private void viewOutstandOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e)
        {
            e.Cancel = !outstandOrdersFilter.isJournalOrder(true, e.order.orders[0]);

        }
        #endregion

        #region Cancel View functionality
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            openCancelOrderScreen(viewOutstandOrder);
        }
        /// <summary>
        /// Checks access to MTS.OrderUpdateCancel first. Several rows are cancelled in one pass
        /// only when more than one is selected and the system setting allow_multi_order_cancel is
        /// "Y". Otherwise only the single selected row is handled, even if more rows are selected.
        /// </summary>
        private void openCancelOrderScreen(ViewOrders a_view)
        {
            UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
            IList selectedRows = a_view.grid.getSelectedRows();
            if ((selectedRows.Count > 1) && (MTSClientInfo.systemSetting()["allow_multi_order_cancel"].ToString() == "Y")) //cancel multiple orders
            {
                if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.CancelOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Errors are gathered per order number and shown together after the loop, so
                    // one failing order does not stop the rest.
                    string errMsgs = "";
                    foreach (DataRow row in selectedRows)
                    {
                        string orderNo = row["order_no"].ToString();
                        try
                        {
                            ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                            OrderCancelInfo cancelInfo = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                            cancelInfo.order_id = row["order_id"].ToString();
                            // External orders are cancelled straight through the engine, and the
                            // row is deleted only when the returned amount is positive and at
                            // least the outstanding quantity. With outstand_qty 100, a return of
                            // 100 deletes the row and 40 keeps it. Other orders are sent with
                            // cancelOrder and their row is left in place.
                            if (row["sys_type"].ToString() == "E")
                            {
                                decimal ret = engine.cancelExternalOrder(cancelInfo);
                                if (ret > 0 && ret >= Library.toDecimal(row["outstand_qty"]))
                                {
                                    row.Delete();
                                }
                            }
                            else
                            {
                                 engine.cancelOrder(cancelInfo);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsgs += ClientInfo.msg("Error.OrderError",orderNo, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
                        }
                        
                        // AcceptChanges commits any Delete above, so a cancelled external row
                        // leaves the table at once.
                        a_view.dataTable.AcceptChanges();
                    }

                    if (!Library.isEmpty(errMsgs))
                    {
                        ClientLib.showError(this, errMsgs);
                    }
                }
            }
            else  // cancel single order
            {
                DataRow currentRow = a_view.grid.getSelectedRow();

                // Select function for order to be Cancelled
                if (currentRow != null)
                {
                    if (currentRow["sys_type"].ToString() == "E")
                    {
                        // The prompt shows order number, localized buy or sell text, product,
                        // price with up to six decimals and quantity with digit grouping.
                        if (ClientLib.showConfirm(this, ClientInfo.msg("ViewClientPositionBase.CancelExtOrder",
                            new string[] { currentRow["order_no"].ToString(),
                            ClientInfo.msg("Lookup.B/S." + currentRow["bs_flag"].ToString()),
                            currentRow["product_code"].ToString(),
                            Library.toDecimal(currentRow["price"]).ToString("0.######"),
                            Library.toDecimal(currentRow["qty"]).ToString("#,##0.######") }),
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

                            OrderCancelInfo cancelInfo = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                            cancelInfo.order_id = currentRow["order_id"].ToString();
                            decimal ret = engine.cancelExternalOrder(cancelInfo);
                            if (ret > 0 && ret >= Library.toDecimal(currentRow["outstand_qty"]))
                            {
                                currentRow.Delete();
                                a_view.dataTable.AcceptChanges();
                            }
                        }
                    }
                    else 
                    {
                        // Orders that are not external get the cancel dialog instead of an
                        // immediate cancel.
                        ViewOrderCancel viewOrderCancel = new ViewOrderCancel();
                        viewOrderCancel.retrieveOrderById(currentRow["order_id"].ToString());
                        UIForm frm = UIForm.createDialog(viewOrderCancel);
                        frm.ShowDialog(ClientLib.findForm(this));
                    }
                }
                else { throw new AppException("Error.OrderNotFound"); }
            }
        }
        #endregion

        #region Update View
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            openUpdateOrderScreen(viewOutstandOrder, false,false);
        }

        /// <summary>
        /// Checks access to MTS.OrderUpdateCancel, refuses external orders with
        /// Error.OnlyOrderCancelAllowed, and opens a modal update dialog for the selected order.
        /// a_focus_qty and a_update_adv_setting are passed to the dialog before it loads the order.
        /// The exceptions here reach the caller; handleOrderDoubleClick shows them, while the key
        /// handler does not catch them.
        /// </summary>
        private void openUpdateOrderScreen(ViewOrders a_view, Boolean a_focus_qty, Boolean a_update_adv_setting)
        {
            UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderUpdateCancel");
            DataRow currentRow = a_view.grid.getSelectedRow();
            if (currentRow != null)
            {
                if (currentRow["sys_type"].ToString() == "E") 
                {
                    // cannot update ext order
                    throw new AppException("Error.OnlyOrderCancelAllowed");
                }
                ViewOrderUpdate viewOrderUpdate = new ViewOrderUpdate();
                viewOrderUpdate.focusQty = a_focus_qty;
                viewOrderUpdate.updateAdvSettingWhenOpen = a_update_adv_setting;
                viewOrderUpdate.retrieveOrderById(currentRow["order_id"].ToString());
                UIForm frm = UIForm.createDialog(viewOrderUpdate);
                frm.ShowDialog(ClientLib.findForm(this));
            }
            else 
            {
                throw new AppException("Error.OrderNotFound"); 
            }
        }

        private void viewOutstandOrder_OrderUpdated(object sender, ViewOrders.OrderEventArgs e)
        {
        }

        
        #endregion

        #region void ViewClientPosition_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        /// <summary>
        /// Escape focuses the top-left order input view of this form group. Any other key is
        /// matched as text against every row of the order input shortcut table, and each matching
        /// row opens an order input screen. Keys still unhandled may trigger update or cancel on
        /// the outstanding list.
        /// </summary>
        private void ViewClientPosition_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!e.Handled)
            {
                if (e.KeyData == Keys.Escape) 
                {
                    e.Handled = true;
                    UIView orderInputView = lib.ui.util.UILib.focusLeftTopestView(formGroupCode, typeof(ViewOrderInput));
                    if (orderInputView != null)
                    {
                        lib.util.ClientLib.setFirstControlFocus(orderInputView);
                    }
                }   
                else
                {
                    // Enum text holds modifiers too: Ctrl+B gives "B, Control", so
                    // shortcut_key_code must be stored in that form.
                    string currKey = e.KeyData.ToString();

                    foreach (DataRow row in MTSClientInfo.tableOrderInputShortcut.Rows)
                    {
                        if (row["shortcut_key_code"].ToString() == currKey)
                        {
                            string exchange_code = row["exchange_code"].ToString();
                            string bs_flag = row["bs_flag"].ToString();
                            string product_code = row["product_code"].ToString();
                            string order_type = row["order_type"].ToString();
                            string client_acc_code = row["client_acc_code"].ToString();
                            decimal price = lib.util.Library.toDecimal(row["price"]);
                            decimal qty = lib.util.Library.toDecimal(row["qty"]);

                            e.Handled = true;
                            // The loop does not stop at a match, so several rows with the same key
                            // each open a screen.
                            openNewOrderInputScreen(bs_flag, exchange_code, product_code,
                                client_acc_code, order_type, price, qty);
                        }
                    }
                }

                if (!e.Handled)
                {
                    OrderInputShortcutKeys keys = MTSClientInfo.getOrderInputShortcutKeys();

                    TabPage currentPage = this.pagesInfo.SelectedTab;

                    ViewOrders viewOrderOperradOn = null;

                    // Only the outstanding tab sets a target list, so the update and cancel keys
                    // do nothing on the other tabs.
                    if (currentPage == pageOutstandOrders)
                        viewOrderOperradOn = this.viewOutstandOrder;

                    if (e.KeyData == keys.OrderUpdate && viewOrderOperradOn != null)
                    {
                        e.Handled = true;
                        openUpdateOrderScreen(viewOrderOperradOn, false, false);
                    }
                    else if (e.KeyData == keys.OrderCancel && viewOrderOperradOn != null)
                    {
                        e.Handled = true;
                        openCancelOrderScreen(viewOrderOperradOn);
                    }
                }
            }
        }
        #endregion

        #region void txtClientOrderGroup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        private void txtClientOrderGroup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the group box runs the search through preDoFind, which reports errors
            // instead of letting them escape.
            if (e.KeyCode == Keys.Return) this.preDoFind();
        }
        #endregion

        #region void preDoFind()
        /// <summary>
        /// Runs doFind with a wait cursor and reports any error with errHandle after an extra audit
        /// log call. In every case it restores the cursor, selects the box text and refocuses it so
        /// the next code can be typed over it.
        /// </summary>
        private void preDoFind()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                doFind();
            }
            catch (Exception ex)
            {
                logAuditTrail(ex);
                ClientLib.errHandle(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.txtClientOrderGroup.SelectAll();
                lib.util.ClientLib.setFocus(this, this.txtClientOrderGroup);
            }
        }
        #endregion

        #region openNewOrderInputScreen
        /// <summary>
        /// When AutoFillProductWhenPortfolioBS is on and either exchange or product is empty, both
        /// are taken from the top-left price quote view of this form group, but only if
        /// getProductByCode accepts them. fillDataToOrderInputScreen then runs, and only a return
        /// of 0 makes this method open and fill a new order input form.
        /// </summary>
        public void openNewOrderInputScreen(string a_bs,
            string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type,
            decimal a_price, decimal a_qty)
        {
            string exchange = a_exchange;
            string productCode = a_product_code;

            if (MTSClientInfo.CurrentFeature.AutoFillProductWhenPortfolioBS)
            {
                // If only the product is empty, the exchange is replaced as well, so the pair
                // always comes from one quote view.
                if (Library.isEmpty(exchange) || Library.isEmpty(productCode))
                {
                    // get the actived product code
                    ViewPriceQuoteDetailVELTEVEL viewPriceQuote = (ViewPriceQuoteDetailVELTEVEL)
                        UILib.findLeftTopestView(UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(
                        formGroupCode, typeof(ViewPriceQuoteDetailVELTEVEL)));

                    if (viewPriceQuote != null)
                    {
                        bool checkProduct;
                        try
                        {
                            MTSClientInfo.getProductByCode(viewPriceQuote.currentExchange, viewPriceQuote.currentProductCode);
                            checkProduct = true;
                        }
                        catch (Exception) { checkProduct = false; }
                        if (checkProduct)
                        {
                            exchange = viewPriceQuote.currentExchange;
                            productCode = viewPriceQuote.currentProductCode;
                        }


                    }
                }
            }

            int ret = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, a_client_acc_code,
                a_bs, null, exchange, productCode, a_price, a_qty, null, false);


            if (ret == 0)
            {
                ViewOrderInput view = orderInputViewFactory.showOrderInputForm(exchange, false, a_bs);
                view.setValue(a_bs, exchange, productCode, MTSClientInfo.getDefaultClientAcc(a_client_acc_code), 
                    a_order_type, a_price, a_qty, null, null, null ,DateTime.MinValue);
                // Pending window messages are processed before focus is set on the newly shown
                // form.
                Application.DoEvents();
                view.setFocus();
            }
        }

        #endregion

        private void viewOutstandOrder_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicks above one counts as a double click on a row.
            if (e.Clicks > 1)
            {
                handleOrderDoubleClick(viewOutstandOrder, e);
            }
        }

        private void ViewClientPosition_Load(object sender, EventArgs e)
        {
            // Puts the cursor in the group box when the view loads.
            lib.util.ClientLib.setFocus(this, this.txtClientOrderGroup);
        }

        /// <summary>
        /// Opens the group order screen to close the selected position. A positive quantity gives a
        /// sell and any other value a buy, for the absolute quantity: 300 gives sell 300, -200
        /// gives buy 200, and 0 gives buy 0. With no row selected or no screen available it returns
        /// silently.
        /// </summary>
        private void btnSettle_Click(object sender, EventArgs e)
        {
            DataRow row = this.gridPortfolio.getSelectedRow();
            if (row == null) return;

            ViewOrderInputGlobalPAMM view = getPAMMView();
            if (view == null) return;

            int action_Qty = Library.toInt(row["qty"]);
            string group = Library.toString(row["group_code"]);
            string product = Library.toString(row["product_code"]);

            UIForm newForm = UIFunctionForm.createForm(view);

            // The screen is set to close after saving and is shown modeless, owned by this view.
            view.closeAfterSave = true;
            view.setClientGroup(group, action_Qty > 0 ? BSFlag.Sell : BSFlag.Buy);
            view.setProduct(product);
            view.setQty(Math.Abs(action_Qty));
            newForm.Show(this);
        }

        private void taskBuy_ActionPerformed(object sender, EventArgs e)
        {
            openPAMMByGroup(BSFlag.Buy);
        }

        private void taskSell_ActionPerformed(object sender, EventArgs e)
        {
            openPAMMByGroup(BSFlag.Sell);
        }

        /// <summary>
        /// Opens the group order screen for the group in the box, which may be empty, on the given
        /// side.
        /// </summary>
        private void openPAMMByGroup(string a_bs_flag)
        {
            ViewOrderInputGlobalPAMM view = getPAMMView();
            if (view == null) return;

            UIForm newForm = UIFunctionForm.createForm(view);

            view.closeAfterSave = true;
            view.setClientGroup(this.getCurrentClientGroupCode(), a_bs_flag);
            newForm.Show(this);
        }

        private ViewOrderInputGlobalPAMM getPAMMView()
        {
            // The cast result may be null; both callers return quietly in that case.
            return (ViewOrderInputGlobalPAMM) MTSClientInfo.getOrderInputScreen("MTS.OrderInputGlobalPAMM");
        }

        private void viewOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e)
        {
            // Same acceptance rule as the outstanding list, but tested against the all-orders
            // filter.
            e.Cancel = !allOrdersFilter.isJournalOrder(true, e.order.orders[0]);
        }

        private void viewOrder_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Clicks > 1)
            {
                handleOrderDoubleClick(viewOrder, e);
            }

        }

        private void pagesInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Loads the newly selected tab only if it has not been loaded since the last
                // search; errors are shown and the cursor is always restored.
                refreshCurrentPage();
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #region other helpers
        /// <summary>
        /// Returns true to keep a row when the row is null, the column is missing or the group is
        /// empty. Otherwise string.Equals(object) is true only for a string cell with exactly the
        /// same text: group "G1" keeps "G1" but drops "g1" and DBNull.
        /// </summary>
        private bool filter(DataRow a_row, string a_column, string a_group)
        {
            if (a_row == null)
                return true;

            if (!a_row.Table.Columns.Contains(a_column))
                return true;

            if (Library.isEmpty(a_group))
                return true;

            return a_group.Equals(a_row[a_column]);
        }
        #endregion
    }

}
