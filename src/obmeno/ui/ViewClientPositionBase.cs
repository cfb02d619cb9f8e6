/*
 * Shows one client account's positions, orders, trades and related data in a set of tabs, with
 * streaming updates. The user types or searches an account code, and preDoFind or btnFind leads to
 * doFind. doFind reads the resolved row from txtCacc, builds the header labels, decides whether
 * the portfolio tab may be shown, and then calls goFind. goFind narrows the order and portfolio
 * filters to that account, re-subscribes the broadcast receivers, clears pageLoaded and loads only
 * the visible tab through refreshPage. The other tabs load lazily when they are selected.
 * initializeUI must run first, because it calls init to build the filters and remove unused tabs.
 * It also picks the product type group, and that choice creates the portfolio view that most later
 * calls use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using lib.convert;
using lib.data;
using lib.exception;
using lib.info;
using lib.service;
using lib.streaming;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.ui.util;
using lib.util;
using obmeno.control;
using mts.data;
using mts.error;
using obmeno.info;
using obmeno.order;
using obmeno.streaming;

namespace obmeno.ui {
	/// <summary>
	/// Summary description for ViewClientPosition.
	/// </summary>
	public class ViewClientPositionBase : UIFunctionFormView, IViewClientPosition {

		#region 一、下述部分常用
	    /// <summary>
	    /// Holds the outstanding order grid and the order action buttons. A portfolio load can fill
	    /// it and mark it loaded without a separate request.
	    /// </summary>
	    private TabPage pageOutstandOrders;
		/// <summary>
		/// True while tabPortfolio_DisableSelecting is attached to pagesInfo.Selecting. doFind
		/// reads it so the handler is attached or detached at most once per change.
		/// </summary>
		private bool portfolioDisabled = false;
		/// <summary>
		/// Cache for getInfoView. The view is created by reflection on the first call and reused
		/// after that, including when creation gave null.
		/// </summary>
		private IViewClientAccInfo infoView = null;
		/// <summary>
		/// Written by goFind when a lookup comes from the user. It is set to the account id or to
		/// null depending on the portfolio_auto_fill_target setting. Being static, the last writer
		/// among all instances wins.
		/// </summary>
		public static string defaultClientAcc = null;
        /// <summary>
        /// Used by openNewOrderInputScreen only when no open order input screen accepted the data.
        /// </summary>
        private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();
        private UILabel uiLabel1;
        /// <summary>
        /// Header text built by doFind from the account row and its flags. It turns red for alert
        /// remarks or OS_CALL accounts, and its tooltip carries the id_code.
        /// </summary>
        private UILabel lblCaccName;
        /// <summary>
        /// Account entry box. doFind reads the resolved row from its clientInfo, and preDoFind
        /// compares its lastValidCaccId with the loaded account.
        /// </summary>
        protected TextBoxClient txtCacc;
        /// <summary>
        /// Runs the user lookup path, which publishes the default account, and then returns focus
        /// to the account box.
        /// </summary>
        private UIButton btnFind;
        /// <summary>
        /// Container that the designer code passes to the receivers, task actions and order views.
        /// Dispose disposes it before the base class cleans up.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion
		#region 二、下述是部分窗口的默认变量开始配置，(不一定是默认开关)
		
        /// <summary>
        /// Filled only for one site id, from rtquotes_remark wrapped in parentheses. For every
        /// other site it keeps its designer value.
        /// </summary>
        protected UILabel lblOtherAcc;
        /// <summary>
        /// Opens the web statement browser in StaffOption mode. initializeUI shows it only when
        /// both the client and server statement URLs are configured.
        /// </summary>
        private UIButton btnStaffOption;
        /// <summary>
        /// Opens the web statement browser in MyAccount mode. It is visible only when both of its
        /// client and server URLs are set.
        /// </summary>
        private UIButton btnMyAccount;
		#endregion
        /// <summary>
        /// Tab with the two browser buttons. initTabPage removes it when both client-side URLs are
        /// empty.
        /// </summary>
        private TabPage pageCALLELIXOthers;
        /// <summary>
        /// Upper bound of the transaction history range, passed to viewTranHist as it is. Changing
        /// it reloads whichever tab is selected.
        /// </summary>
        private UIDateTimePicker dateTo;
        /// <summary>
        /// Lower bound of the transaction history range. initializeUI sets it to seven days before
        /// today.
        /// </summary>
        private UIDateTimePicker dateFrom;
        private UILabel lblToDate;
        private UILabel lblFromDate;
        /// <summary>
        /// Removed by initTabPage when ShowTranHistInClientPortfolio is off. Otherwise it loads
        /// through retrieveHistory with the two pickers.
        /// </summary>
        private TabPage pageTranHist;
        /// <summary>
        /// Removed when ShowBalanceInClientPortfolio is off. Otherwise it loads through
        /// viewBalance.retrieveBalance.
        /// </summary>
        private TabPage pageBalance;
        private ViewClientAccBalance viewBalance;
        private ViewClientAccTranHist viewTranHist;
        /// <summary>
        /// Removed when the user's default product type group is FUT_OPT.
        /// </summary>
        private TabPage pageIPO;
        /// <summary>
        /// Read-only IPO application grid keyed on client_acc_id. refreshPage loads it for the past
        /// year on the server clock.
        /// </summary>
        private obmeno.ui.view.ViewProductIPOAppDetail viewIPOApp;
        /// <summary>
        /// Attached to the form, or merged into an existing context menu, by initializeUIForm. It
        /// carries the hide-account toggle.
        /// </summary>
        protected UIContextMenu formContextMenu;
        /// <summary>
        /// Tick mark that mirrors whether txtCacc is disabled. The menu click and setMiscSettings
        /// both keep it in step.
        /// </summary>
        protected MenuItem menuHideAcc;
        private TabPage pageTrades;
        /// <summary>
        /// Empty in the designer. showInfoPage adds the reflected info view to it.
        /// </summary>
        private TabPage pageInfo;
        /// <summary>
        /// The account info view set by showInfoPage. refreshPage calls it for the info tab and
        /// clears it with a null id.
        /// </summary>
        protected IViewClientAccInfo viewClientAcc;
        /// <summary>
        /// The portfolio view currently in front, assigned by showPortfolioPage. It stays null
        /// until a product type group is first selected, yet both receivers and refreshPage call
        /// it.
        /// </summary>
        private IViewClientPortfolio viewPortfolio;
        /// <summary>
        /// Today's trades grid. It is fed by portfolio broadcast messages as well as by
        /// refreshPage, and it supplies the data for the trade export.
        /// </summary>
        private ViewClientAccTrades viewTrades;
        /// <summary>
        /// Disabled action with no handler, listed between the working task actions in
        /// customTaskActions.
        /// </summary>
        private UITaskAction uiTaskAction1;
        private UITaskAction uiTaskAction2;
        /// <summary>
        /// Opens a buy order input for the loaded account. initializeUI assigns its shortcut key
        /// from the user's order input shortcut settings.
        /// </summary>
        private UITaskAction taskBuy;
        private UITaskAction uiTaskAction3;
        /// <summary>
        /// Opens a sell order input for the loaded account, with its shortcut from the same
        /// settings as taskBuy.
        /// </summary>
        private UITaskAction taskSell;
		#region 三、下面是一些特别变量
        /// <summary>
        /// Cancels the selected outstanding order or orders through openCancelOrderScreen. Its
        /// caption gets the cancel shortcut key appended in initializeUI.
        /// </summary>
        private UIButton btnCancel;
		/// <summary>
		/// Its SelectedValueChanged handler creates or reuses the portfolio view for the chosen
		/// group and reloads the portfolio tab.
		/// </summary>
		protected TextBoxProductTypeGroup txtProductTypeGrp;
        /// <summary>
        /// Clears the loaded account. It is disabled when the user is tied to a single account.
        /// </summary>
        private UITaskAction taskClear;
        /// <summary>
        /// Together with cbUnAckOrder, it builds the row filter on today's orders. Both start
        /// checked.
        /// </summary>
        private UICheckBox cbAckOrder;
        /// <summary>
        /// Acknowledges the selected today order on the server. External orders are refused.
        /// </summary>
        private UIButton btnAckOrder;
        private UICheckBox cbUnAckOrder;
        private UIButton btnUnackOrder;
        /// <summary>
        /// Sends a cancel flagged to place a market order for the selected outstanding order. The
        /// designer leaves it hidden.
        /// </summary>
        private UIButton btnCancelAndPlaceMarket;
        private TabPage pageAlloc;
        private ViewClientAccTradeAllocInfo viewAlloc;
        /// <summary>
        /// Toggles hold and release for the selected outstanding order. Its visibility follows
        /// ShowHoldReleaseBtnOnPortfolioEnq.
        /// </summary>
        private UIButton btnHoldRelease;
        /// <summary>
        /// Removed in the lite version. doFind also loads it eagerly for OS_CALL accounts to read
        /// the first open call remark.
        /// </summary>
        private TabPage pageCalls;
        private obmeno.ui.view.ViewClientPositionCalls viewCalls;
        private UITaskAction uiTaskAction4;
        /// <summary>
        /// Opens the send document dialog prefilled from the loaded account row. It is shown only
        /// when the user has the send document function.
        /// </summary>
        private UITaskAction taskSendDoc;
        /// <summary>
        /// Copies the selected today order into an order input screen through
        /// ViewOrderJournal.inputSameOrder.
        /// </summary>
        private UIButton btnCopySame;
        /// <summary>
        /// Shown with the alert remark as its tooltip when alert_remark is non-empty, and hidden
        /// otherwise.
        /// </summary>
        protected UIPictureBox picNotice;
        /// <summary>
        /// Approves the selected outstanding order through the approval journal view. It is visible
        /// only with both the feature switch and that function's access.
        /// </summary>
        private UIButton btnApprove;
        private UIButton btnReject;
        /// <summary>
        /// Receives alert_remark, and for one site also the first open call remark. The lite
        /// version blanks it again.
        /// </summary>
        protected UILabel lblAlertRemark;
        private UITaskAction uiTaskAction5;
        /// <summary>
        /// Exports today's trades for the loaded account as a report preview. Its visibility
        /// follows EnableTodayTradeExport.
        /// </summary>
        private UITaskAction taskExportTodayTrade;
		#endregion
        /// <summary>
        /// Rebuilt on every goFind when GetCaccClOrderInCaccPortfolio is on. It is scoped to all
        /// managed AEs and accounts rather than to the loaded one.
        /// </summary>
        private ClOrderJournalFilter clOrderJournalFilter;
        /// <summary>
        /// Created once in init and kept here, so doFind attaches and detaches the same delegate
        /// instance.
        /// </summary>
        private TabControlCancelEventHandler handlerDisablePortfolioPage;
        /// <summary>
        /// Portfolio views keyed by their configured class name. Entries are added by
        /// getPortfolioView and never removed, so switching groups reuses the view that was built
        /// before.
        /// </summary>
        private IDictionary portfolioViews = new Hashtable();
        /// <summary>
        /// Set of tabs already loaded for the current account, with each page stored as both key
        /// and value. goFind clears it on every lookup.
        /// </summary>
        private IDictionary pageLoaded = new Hashtable();

        ////////////////////////
        /// 关键代码段：
        /// lib.ui.control.UITabControl pagesInfo
        ////////////////////////
		#region 四、下述部分常用
        private TabPage pagePortfolio;
        /// <summary>
        /// Host for the view configured in ClientOtherInfoPage. initTabPage removes it when no such
        /// view could be built.
        /// </summary>
        private TabPage pageOtherInfo;
        /// <summary>
        /// The tab strip. Its SelectedIndexChanged event drives lazy loading through
        /// refreshCurrentPage.
        /// </summary>
        protected UITabControl pagesInfo;
        private TabPage pageOrders;
        /// <summary>
        /// Built by reflection in initTabPage and possibly null. Each use is guarded by a null
        /// check.
        /// </summary>
        private IViewClientOtherInfo viewOtherInfo;
        /// <summary>
        /// Row of the loaded account, or null when none is loaded. doFind sets it, taskClear resets
        /// it, and it decides which branch refreshPage takes.
        /// </summary>
        private DataRow currentCacc = null;
        /// <summary>
        /// Accepts the eight statuses set in init, narrowed to the loaded account by goFind. It
        /// decides which streamed orders reach the today orders grid.
        /// </summary>
        private obmeno.streaming.ClientPortfolioOrderFilter allOrdersFilter;
        /// <summary>
        /// Accepts only the five statuses of a still-open order. A streamed order that becomes
        /// fully executed, cancelled or rejected is therefore refused by
        /// viewOutstandOrder_OrderReceived.
        /// </summary>
        private obmeno.streaming.ClientPortfolioOrderFilter outstandOrdersFilter;
        /// <summary>
        /// Carries only the account id. goFind also uses that id to tell whether anything is
        /// loaded.
        /// </summary>
        private obmeno.streaming.ClientPortfolioFilter portfolioFilter;
        /// <summary>
        /// Opens the amend screen for the selected outstanding order. Its caption gets the update
        /// shortcut key appended.
        /// </summary>
        private UIButton btnUpdate;
        /// <summary>
        /// Receives portfolio broadcasts and forwards them to the portfolio and trades views.
        /// goFind gives it the socket connector and the filter.
        /// </summary>
        private BroadcastReceiver portfolioReceiver;
        /// <summary>
        /// Receives client order journal broadcasts for the portfolio view. It is connected only
        /// when GetCaccClOrderInCaccPortfolio is on.
        /// </summary>
        private BroadcastReceiver clOrderReceiver;
        private ViewOrders viewOutstandOrder;
        private ViewOrders viewOrder;
		/// <summary>
		/// Opens the order input shortcut setup function.
		/// </summary>
		private UITaskAction taskShortcut;
		#endregion

		#region [代码初始化部分  ：public ViewClientPosition()] 

		//默认构造函数

        public ViewClientPositionBase() {
            // Only builds the controls and wires their events. Feature-dependent setup waits for
            // initializeUI, which calls init.
            InitializeComponent();

        }

        /// <summary>
        /// Exposes the outstanding order grid. refreshPage writes the portfolio's outstanding rows
        /// through this property, so a replacement view would receive them.
        /// </summary>
        public ViewOrders ViewOutstandOrder {
            get {
                return viewOutstandOrder;
            }
            set {
                viewOutstandOrder = value;
            }
        }


		/// <summary>
        /// 输出调试信息
        /// </summary>
        /// 
        /// <param name="a_msg">诊断对象</param> 
        /// <param name="a_param">对象数</param> 
        /// 
        private void debugOut(object a_msg, params object[] a_param) {
            // Passes this screen as the source of every debug line.
            Library.debugOut(this, a_msg, a_param);
        }
		#endregion

        //默认函数开始位置
        #region [control init events]
        private void init() {
            // The window title comes from a message key, so it follows the user's language.
            this.Text = ClientInfo.msg("Func.MTS.CaccPosition");

            // Covers the eight statuses a today order can have, so streamed updates for any of
            // them pass the status test. The ExternalSysDataSync feature flag is handed to the
            // filter.
            allOrdersFilter = new ClientPortfolioOrderFilter(MTSClientInfo.CurrentFeature.ExternalSysDataSync);
            allOrdersFilter.addStatus(OrderStatus.Cancelled);
            allOrdersFilter.addStatus(OrderStatus.FullyExec);
            allOrdersFilter.addStatus(OrderStatus.New);
            allOrdersFilter.addStatus(OrderStatus.PartialExec);
            allOrdersFilter.addStatus(OrderStatus.Processing);
            allOrdersFilter.addStatus(OrderStatus.Queued);
            allOrdersFilter.addStatus(OrderStatus.Rejected);
            allOrdersFilter.addStatus(OrderStatus.WaitForApprove);

            // Omits Cancelled, FullyExec and Rejected. An order that reaches one of those states
            // no longer passes this filter.
            outstandOrdersFilter = new ClientPortfolioOrderFilter(MTSClientInfo.CurrentFeature.ExternalSysDataSync);
            outstandOrdersFilter.addStatus(OrderStatus.New);
            outstandOrdersFilter.addStatus(OrderStatus.PartialExec);
            outstandOrdersFilter.addStatus(OrderStatus.Processing);
            outstandOrdersFilter.addStatus(OrderStatus.Queued);
            outstandOrdersFilter.addStatus(OrderStatus.WaitForApprove);

            // Starts without an account id, so goFind returns early on a clear until an account
            // has been loaded once.
            portfolioFilter = new ClientPortfolioFilter();

            // Runs before initTabPage so viewClientAcc exists before any refreshPage call.
            showInfoPage();
            // Must follow showInfoPage and come before tab selection, because it removes tabs that
            // the features turn off.
            initTabPage();
            // Makes the portfolio the starting tab after the optional tabs have been removed.
            pagesInfo.SelectedTab = pagePortfolio;

            // A finished client search now runs the same preDoFind path as pressing Enter.
            this.txtCacc.Callback = new obmeno.control.TextBoxClient.CallbackDelegate( this.txtCacc_ClientSearchCallback);
            // Created here but attached only when doFind meets a hidden-portfolio account.
            this.handlerDisablePortfolioPage = new TabControlCancelEventHandler(this.tabPortfolio_DisableSelecting);
        }

        /// <summary>
        /// 加载 动态/静态 客户信息/持仓
        /// </summary>
        protected virtual void initTabPage() {
            //动态加载
            try {
                // The class name comes from the feature settings, so the Other Info tab is
                // optional per deployment.
                string l_pageClassName = MTSClientInfo.CurrentFeature.ClientOtherInfoPage;
                Type l_pageType = Library.findType(l_pageClassName);

                if (l_pageType != null) {
                    // CreateInstance needs a public parameterless constructor. A class that does
                    // not implement IViewClientOtherInfo yields null and only logs a debug line.
                    this.viewOtherInfo = Activator.CreateInstance(l_pageType) as IViewClientOtherInfo;
                    if (this.viewOtherInfo != null) {
                        Control l_ctrl = this.viewOtherInfo as Control;
                        if (l_ctrl != null) {
                            l_ctrl.Dock = DockStyle.Fill;
                            this.pageOtherInfo.Controls.Add(l_ctrl);
                        }
                    }
                    else {
                        debugOut("empty otherinfo view : not IViewClientOtherInfo for class " + l_pageClassName);
                    }
                }
                else {
                    debugOut("empty otherinfo type: cannot find class " + l_pageClassName);
                }
            }
            catch (Exception e) {
                // A failure is reported but does not stop the rest of the tab setup. If it happens
                // before viewOtherInfo is assigned, the tab is removed below.
                Library.errHandle(this, e);
            }

            //Remove UITabPage [Other Info] when it is not required in MTSClientInfo.CurrentFeature
            if (this.viewOtherInfo == null) {
                // Removing the page takes it out of the tab strip, so refreshPage never reaches
                // the other-info branch.
                this.pagesInfo.Controls.Remove(pageOtherInfo);
            }

            //精简版Remove no need function when it is Liteveresion
            if (MTSClientInfo.isLiteVersion) {
                // The calls history tab is dropped in the lite version, but doFind can still load
                // viewCalls directly.
                this.pagesInfo.Controls.Remove(pageCalls);
            }

            //Remove IPO
            if (MTSClientInfo.getUserDefaultProductTypeGroup() == "FUT_OPT") {
                this.pagesInfo.Controls.Remove(pageIPO);
            }

            if (!MTSClientInfo.CurrentFeature.ShowBalanceInClientPortfolio) {
                this.pagesInfo.Controls.Remove(pageBalance);
            }
            if (!MTSClientInfo.CurrentFeature.ShowTranHistInClientPortfolio) {
                this.pagesInfo.Controls.Remove(pageTranHist);
            }

            //CALLELIX others是否显示tab页面 查询客户
            if ((Library.isEmpty(MTSClientInfo.CurrentFeature.UrlClientWebMyAccountCALLELIX))
                && (Library.isEmpty(MTSClientInfo.CurrentFeature.UrlClientWebstatementLogin))
                ) {
                // The tab stays as long as either of the two client URLs is set, even when both of
                // its buttons end up hidden.
                this.pagesInfo.Controls.Remove(this.pageCALLELIXOthers);
            }
        }
        #endregion
		#region [dispose control events]
        /// <summary>
        /// Components owned by the container, such as the receivers and task actions, are disposed
        /// together here.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
            // After disposal the socket connector is asked to refresh its receiver filters, so the
            // disposed receivers' filters are reconsidered.
            UIMainForm.activeMainForm.socketConnector.refreshBroadcastReceiverFilter();
        }
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewClientPositionBase));
            this.lblCaccName = new lib.ui.control.UILabel();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.btnFind = new lib.ui.control.UIButton();
            this.pagesInfo = new lib.ui.control.UITabControl();
            this.pagePortfolio = new System.Windows.Forms.TabPage();
            this.pageOutstandOrders = new System.Windows.Forms.TabPage();
            this.btnReject = new lib.ui.control.UIButton();
            this.btnApprove = new lib.ui.control.UIButton();
            this.btnHoldRelease = new lib.ui.control.UIButton();
            this.btnCancelAndPlaceMarket = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.btnUpdate = new lib.ui.control.UIButton();
            this.pageOrders = new System.Windows.Forms.TabPage();
            this.btnCopySame = new lib.ui.control.UIButton();
            this.btnUnackOrder = new lib.ui.control.UIButton();
            this.cbUnAckOrder = new lib.ui.control.UICheckBox();
            this.btnAckOrder = new lib.ui.control.UIButton();
            this.cbAckOrder = new lib.ui.control.UICheckBox();
            this.pageTrades = new System.Windows.Forms.TabPage();
            this.pageInfo = new System.Windows.Forms.TabPage();
            this.pageAlloc = new System.Windows.Forms.TabPage();
            this.pageCalls = new System.Windows.Forms.TabPage();
            this.pageIPO = new System.Windows.Forms.TabPage();
            this.pageOtherInfo = new System.Windows.Forms.TabPage();
            this.pageBalance = new System.Windows.Forms.TabPage();
            this.pageTranHist = new System.Windows.Forms.TabPage();
            this.lblToDate = new lib.ui.control.UILabel();
            this.lblFromDate = new lib.ui.control.UILabel();
            this.dateTo = new lib.ui.control.UIDateTimePicker();
            this.dateFrom = new lib.ui.control.UIDateTimePicker();
            this.pageCALLELIXOthers = new System.Windows.Forms.TabPage();
            this.btnStaffOption = new lib.ui.control.UIButton();
            this.btnMyAccount = new lib.ui.control.UIButton();
            this.portfolioReceiver = new lib.streaming.BroadcastReceiver(this.components);
            this.clOrderReceiver = new lib.streaming.BroadcastReceiver(this.components);
            this.taskShortcut = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction2 = new lib.ui.form.UITaskAction(this.components);
            this.taskBuy = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction3 = new lib.ui.form.UITaskAction(this.components);
            this.taskSell = new lib.ui.form.UITaskAction(this.components);
            this.taskClear = new lib.ui.form.UITaskAction(this.components);
            this.uiTaskAction4 = new lib.ui.form.UITaskAction(this.components);
            this.taskSendDoc = new lib.ui.form.UITaskAction(this.components);
            this.picNotice = new lib.ui.control.UIPictureBox();
            this.formContextMenu = new lib.ui.control.UIContextMenu();
            this.menuHideAcc = new System.Windows.Forms.MenuItem();
            this.lblAlertRemark = new lib.ui.control.UILabel();
            this.lblOtherAcc = new lib.ui.control.UILabel();
            this.uiTaskAction5 = new lib.ui.form.UITaskAction(this.components);
            this.taskExportTodayTrade = new lib.ui.form.UITaskAction(this.components);
            this.txtProductTypeGrp = new obmeno.control.TextBoxProductTypeGroup();
            this.txtCacc = new obmeno.control.TextBoxClient();
            this.viewOutstandOrder = new ViewOrders(this.components);
            this.viewOrder = new ViewOrders(this.components);
            this.viewTrades = new ViewClientAccTrades();
            this.viewAlloc = new ViewClientAccTradeAllocInfo();
            this.viewCalls = new obmeno.ui.view.ViewClientPositionCalls();
            this.viewIPOApp = new obmeno.ui.view.ViewProductIPOAppDetail();
            this.viewBalance = new ViewClientAccBalance();
            this.viewTranHist = new ViewClientAccTranHist();
            this.pagesInfo.SuspendLayout();
            this.pageOutstandOrders.SuspendLayout();
            this.pageOrders.SuspendLayout();
            this.pageTrades.SuspendLayout();
            this.pageAlloc.SuspendLayout();
            this.pageCalls.SuspendLayout();
            this.pageIPO.SuspendLayout();
            this.pageBalance.SuspendLayout();
            this.pageTranHist.SuspendLayout();
            this.pageCALLELIXOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.taskShortcut,
            this.taskClear,
            this.uiTaskAction1,
            this.uiTaskAction2,
            this.taskBuy,
            this.uiTaskAction3,
            this.taskSell,
            this.uiTaskAction4,
            this.taskSendDoc,
            this.uiTaskAction5,
            this.taskExportTodayTrade});
            // 
            // lblCaccName
            // 
            this.lblCaccName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCaccName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblCaccName.Location = new System.Drawing.Point(226, 4);
            this.lblCaccName.Name = "lblCaccName";
            this.lblCaccName.Size = new System.Drawing.Size(411, 35);
            this.lblCaccName.TabIndex = 5;
            this.lblCaccName.Text = "";
            this.lblCaccName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(4, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(56, 25);
            this.uiLabel1.TabIndex = 4;
            this.uiLabel1.Text = "=Cacc";
            // 
            // btnFind
            // 
            this.btnFind.imageSize = new System.Drawing.Size(24, 24);
            this.btnFind.Location = new System.Drawing.Point(140, 9);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(68, 26);
            this.btnFind.TabIndex = 6;
            this.btnFind.TabStop = false;
            this.btnFind.Text = "=Btn.Refresh";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // pagesInfo
            // 
            this.pagesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pagesInfo.Controls.Add(this.pagePortfolio);
            this.pagesInfo.Controls.Add(this.pageOutstandOrders);
            this.pagesInfo.Controls.Add(this.pageOrders);
            this.pagesInfo.Controls.Add(this.pageTrades);
            this.pagesInfo.Controls.Add(this.pageInfo);
            this.pagesInfo.Controls.Add(this.pageAlloc);
            this.pagesInfo.Controls.Add(this.pageCalls);
            this.pagesInfo.Controls.Add(this.pageIPO);
            this.pagesInfo.Controls.Add(this.pageOtherInfo);
            this.pagesInfo.Controls.Add(this.pageBalance);
            this.pagesInfo.Controls.Add(this.pageTranHist);
            this.pagesInfo.Controls.Add(this.pageCALLELIXOthers);
            this.pagesInfo.Location = new System.Drawing.Point(5, 39);
            this.pagesInfo.Name = "pagesInfo";
            this.pagesInfo.SelectedIndex = 0;
            this.pagesInfo.Size = new System.Drawing.Size(633, 494);
            this.pagesInfo.TabIndex = 7;
            this.pagesInfo.TabStop = false;
            this.pagesInfo.SelectedIndexChanged += new System.EventHandler(this.pagesInfo_SelectedIndexChanged);
            // 
            // pagePortfolio
            // 
            this.pagePortfolio.Location = new System.Drawing.Point(4, 22);
            this.pagePortfolio.Name = "pagePortfolio";
            this.pagePortfolio.Size = new System.Drawing.Size(625, 468);
            this.pagePortfolio.TabIndex = 0;
            this.pagePortfolio.Text = "=ViewClientPosition.Portfolio";
            this.pagePortfolio.UseVisualStyleBackColor = true;
            // 
            // pageOutstandOrders
            // 
            this.pageOutstandOrders.Controls.Add(this.btnReject);
            this.pageOutstandOrders.Controls.Add(this.btnApprove);
            this.pageOutstandOrders.Controls.Add(this.btnHoldRelease);
            this.pageOutstandOrders.Controls.Add(this.btnCancelAndPlaceMarket);
            this.pageOutstandOrders.Controls.Add(this.btnCancel);
            this.pageOutstandOrders.Controls.Add(this.btnUpdate);
            this.pageOutstandOrders.Controls.Add(this.viewOutstandOrder);
            this.pageOutstandOrders.Location = new System.Drawing.Point(4, 22);
            this.pageOutstandOrders.Name = "pageOutstandOrders";
            this.pageOutstandOrders.Size = new System.Drawing.Size(625, 468);
            this.pageOutstandOrders.TabIndex = 3;
            this.pageOutstandOrders.Text = "=OutstandingOrders";
            this.pageOutstandOrders.UseVisualStyleBackColor = true;
            // 
            // btnReject
            // 
            this.btnReject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReject.imageSize = new System.Drawing.Size(24, 24);
            this.btnReject.Location = new System.Drawing.Point(546, 4);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(74, 30);
            this.btnReject.TabIndex = 8;
            this.btnReject.Text = "=Btn.Reject";
            this.btnReject.Visible = false;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApprove.imageSize = new System.Drawing.Size(24, 24);
            this.btnApprove.Location = new System.Drawing.Point(426, 4);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(81, 30);
            this.btnApprove.TabIndex = 7;
            this.btnApprove.Text = "=Btn.Approve";
            this.btnApprove.Visible = false;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnHoldRelease
            // 
            this.btnHoldRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHoldRelease.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHoldRelease.imageName = "eject.ico";
            this.btnHoldRelease.imageSize = new System.Drawing.Size(24, 24);
            this.btnHoldRelease.Location = new System.Drawing.Point(465, 4);
            this.btnHoldRelease.Name = "btnHoldRelease";
            this.btnHoldRelease.Size = new System.Drawing.Size(155, 30);
            this.btnHoldRelease.TabIndex = 6;
            this.btnHoldRelease.Text = "=Btn.HoldReleaseOrder";
            this.btnHoldRelease.Visible = false;
            this.btnHoldRelease.Click += new System.EventHandler(this.btnHoldRelease_Click);
            // 
            // btnCancelAndPlaceMarket
            // 
            this.btnCancelAndPlaceMarket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelAndPlaceMarket.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelAndPlaceMarket.imageName = "brush.ico";
            this.btnCancelAndPlaceMarket.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancelAndPlaceMarket.Location = new System.Drawing.Point(387, 4);
            this.btnCancelAndPlaceMarket.Name = "btnCancelAndPlaceMarket";
            this.btnCancelAndPlaceMarket.Size = new System.Drawing.Size(72, 30);
            this.btnCancelAndPlaceMarket.TabIndex = 5;
            this.btnCancelAndPlaceMarket.Text = "=Btn.CancelAndPlaceMarketOrder";
            this.btnCancelAndPlaceMarket.Visible = false;
            this.btnCancelAndPlaceMarket.Click += new System.EventHandler(this.btnCancelAndPlaceMarket_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.imageName = "cancel.ico";
            this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(160, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(148, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "=Btn.CancelOrder";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdate.imageName = "edit1.ico";
            this.btnUpdate.imageSize = new System.Drawing.Size(24, 24);
            this.btnUpdate.Location = new System.Drawing.Point(4, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(148, 30);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "=Btn.UpdateOrder";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // pageOrders
            // 
            this.pageOrders.Controls.Add(this.btnCopySame);
            this.pageOrders.Controls.Add(this.btnUnackOrder);
            this.pageOrders.Controls.Add(this.cbUnAckOrder);
            this.pageOrders.Controls.Add(this.btnAckOrder);
            this.pageOrders.Controls.Add(this.cbAckOrder);
            this.pageOrders.Controls.Add(this.viewOrder);
            this.pageOrders.Location = new System.Drawing.Point(4, 22);
            this.pageOrders.Name = "pageOrders";
            this.pageOrders.Size = new System.Drawing.Size(625, 468);
            this.pageOrders.TabIndex = 2;
            this.pageOrders.Text = "=ViewClientPosition.TodayOrders";
            this.pageOrders.UseVisualStyleBackColor = true;
            // 
            // btnCopySame
            // 
            this.btnCopySame.imageSize = new System.Drawing.Size(24, 24);
            this.btnCopySame.Location = new System.Drawing.Point(624, 4);
            this.btnCopySame.Name = "btnCopySame";
            this.btnCopySame.Size = new System.Drawing.Size(132, 30);
            this.btnCopySame.TabIndex = 5;
            this.btnCopySame.Text = "=Btn.InputSameOrder";
            this.btnCopySame.Click += new System.EventHandler(this.btnCopySame_Click);
            // 
            // btnUnackOrder
            // 
            this.btnUnackOrder.imageSize = new System.Drawing.Size(24, 24);
            this.btnUnackOrder.Location = new System.Drawing.Point(296, 4);
            this.btnUnackOrder.Name = "btnUnackOrder";
            this.btnUnackOrder.Size = new System.Drawing.Size(132, 30);
            this.btnUnackOrder.TabIndex = 4;
            this.btnUnackOrder.Text = "=Btn.UnacknowledgeOrder";
            this.btnUnackOrder.Click += new System.EventHandler(this.btnUnackOrder_Click);
            // 
            // cbUnAckOrder
            // 
            this.cbUnAckOrder.Checked = true;
            this.cbUnAckOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUnAckOrder.dataType = lib.info.DataType.CHAR;
            this.cbUnAckOrder.Location = new System.Drawing.Point(432, 4);
            this.cbUnAckOrder.Name = "cbUnAckOrder";
            this.cbUnAckOrder.Size = new System.Drawing.Size(185, 17);
            this.cbUnAckOrder.TabIndex = 3;
            this.cbUnAckOrder.Text = "=ViewClientPosition.UnAckOrders";
            this.cbUnAckOrder.CheckedChanged += new System.EventHandler(this.cbUnAckOrder_CheckedChanged);
            // 
            // btnAckOrder
            // 
            this.btnAckOrder.imageSize = new System.Drawing.Size(24, 24);
            this.btnAckOrder.Location = new System.Drawing.Point(4, 4);
            this.btnAckOrder.Name = "btnAckOrder";
            this.btnAckOrder.Size = new System.Drawing.Size(120, 30);
            this.btnAckOrder.TabIndex = 2;
            this.btnAckOrder.Text = "=Btn.AcknowledgeOrder";
            this.btnAckOrder.Click += new System.EventHandler(this.btnAckOrder_Click);
            // 
            // cbAckOrder
            // 
            this.cbAckOrder.Checked = true;
            this.cbAckOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAckOrder.dataType = lib.info.DataType.CHAR;
            this.cbAckOrder.Location = new System.Drawing.Point(128, 4);
            this.cbAckOrder.Name = "cbAckOrder";
            this.cbAckOrder.Size = new System.Drawing.Size(171, 17);
            this.cbAckOrder.TabIndex = 1;
            this.cbAckOrder.Text = "=ViewClientPosition.AckOrders";
            this.cbAckOrder.Value = "Y";
            this.cbAckOrder.CheckedChanged += new System.EventHandler(this.cbAckOrder_CheckedChanged);
            // 
            // pageTrades
            // 
            this.pageTrades.Controls.Add(this.viewTrades);
            this.pageTrades.Location = new System.Drawing.Point(4, 22);
            this.pageTrades.Name = "pageTrades";
            this.pageTrades.Size = new System.Drawing.Size(625, 468);
            this.pageTrades.TabIndex = 4;
            this.pageTrades.Text = "=ViewClientPosition.TodayTrades";
            this.pageTrades.UseVisualStyleBackColor = true;
            // 
            // pageInfo
            // 
            this.pageInfo.Location = new System.Drawing.Point(4, 22);
            this.pageInfo.Name = "pageInfo";
            this.pageInfo.Size = new System.Drawing.Size(625, 468);
            this.pageInfo.TabIndex = 5;
            this.pageInfo.Text = "=Info";
            this.pageInfo.UseVisualStyleBackColor = true;
            // 
            // pageAlloc
            // 
            this.pageAlloc.Controls.Add(this.viewAlloc);
            this.pageAlloc.Location = new System.Drawing.Point(4, 22);
            this.pageAlloc.Name = "pageAlloc";
            this.pageAlloc.Size = new System.Drawing.Size(625, 468);
            this.pageAlloc.TabIndex = 6;
            this.pageAlloc.Text = "=ViewClientPosition.Alloc";
            this.pageAlloc.UseVisualStyleBackColor = true;
            // 
            // pageCalls
            // 
            this.pageCalls.Controls.Add(this.viewCalls);
            this.pageCalls.Location = new System.Drawing.Point(4, 22);
            this.pageCalls.Name = "pageCalls";
            this.pageCalls.Size = new System.Drawing.Size(625, 468);
            this.pageCalls.TabIndex = 7;
            this.pageCalls.Text = "=ViewClientAcc.CallsHistory";
            this.pageCalls.UseVisualStyleBackColor = true;
            // 
            // pageIPO
            // 
            this.pageIPO.Controls.Add(this.viewIPOApp);
            this.pageIPO.Location = new System.Drawing.Point(4, 22);
            this.pageIPO.Name = "pageIPO";
            this.pageIPO.Size = new System.Drawing.Size(625, 468);
            this.pageIPO.TabIndex = 8;
            this.pageIPO.Text = "=ViewClientAcc.IPO";
            this.pageIPO.UseVisualStyleBackColor = true;
            // 
            // pageOtherInfo
            // 
            this.pageOtherInfo.Location = new System.Drawing.Point(4, 22);
            this.pageOtherInfo.Name = "pageOtherInfo";
            this.pageOtherInfo.Size = new System.Drawing.Size(625, 468);
            this.pageOtherInfo.TabIndex = 1;
            this.pageOtherInfo.Text = "=ViewClientPosition.OtherInfo";
            this.pageOtherInfo.UseVisualStyleBackColor = true;
            // 
            // pageBalance
            // 
            this.pageBalance.Controls.Add(this.viewBalance);
            this.pageBalance.Location = new System.Drawing.Point(4, 22);
            this.pageBalance.Name = "pageBalance";
            this.pageBalance.Size = new System.Drawing.Size(625, 468);
            this.pageBalance.TabIndex = 9;
            this.pageBalance.Text = "=ViewClientPosition.Balance";
            this.pageBalance.UseVisualStyleBackColor = true;
            // 
            // pageTranHist
            // 
            this.pageTranHist.Controls.Add(this.lblToDate);
            this.pageTranHist.Controls.Add(this.lblFromDate);
            this.pageTranHist.Controls.Add(this.dateTo);
            this.pageTranHist.Controls.Add(this.dateFrom);
            this.pageTranHist.Controls.Add(this.viewTranHist);
            this.pageTranHist.Location = new System.Drawing.Point(4, 22);
            this.pageTranHist.Name = "pageTranHist";
            this.pageTranHist.Size = new System.Drawing.Size(625, 468);
            this.pageTranHist.TabIndex = 10;
            this.pageTranHist.Text = "=ViewClientPosition.TranHist";
            this.pageTranHist.UseVisualStyleBackColor = true;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(260, 13);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(69, 23);
            this.lblToDate.TabIndex = 4;
            this.lblToDate.Text = "=To";
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(43, 13);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(67, 23);
            this.lblFromDate.TabIndex = 3;
            this.lblFromDate.Text = "=From";
            // 
            // dateTo
            // 
            this.dateTo.BindableValue = new System.DateTime(2011, 9, 30, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dateTo.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dateTo.DropDownCalendar.Name = "";
            this.dateTo.DropDownCalendar.Size = new System.Drawing.Size(166, 169);
            this.dateTo.DropDownCalendar.TabIndex = 0;
            this.dateTo.Location = new System.Drawing.Point(346, 15);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(103, 20);
            this.dateTo.TabIndex = 2;
            this.dateTo.Value = new System.DateTime(2011, 9, 30, 0, 0, 0, 0);
            this.dateTo.ValueChanged += new System.EventHandler(this.dateTo_ValueChanged);
            // 
            // dateFrom
            // 
            this.dateFrom.BindableValue = new System.DateTime(2011, 9, 30, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dateFrom.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dateFrom.DropDownCalendar.Name = "";
            this.dateFrom.DropDownCalendar.Size = new System.Drawing.Size(166, 169);
            this.dateFrom.DropDownCalendar.TabIndex = 0;
            this.dateFrom.Location = new System.Drawing.Point(127, 15);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(105, 20);
            this.dateFrom.TabIndex = 1;
            this.dateFrom.Value = new System.DateTime(2011, 9, 30, 0, 0, 0, 0);
            this.dateFrom.ValueChanged += new System.EventHandler(this.dateFrom_ValueChanged);
            // 
            // pageCALLELIXOthers
            // 
            this.pageCALLELIXOthers.Controls.Add(this.btnStaffOption);
            this.pageCALLELIXOthers.Controls.Add(this.btnMyAccount);
            this.pageCALLELIXOthers.Location = new System.Drawing.Point(4, 22);
            this.pageCALLELIXOthers.Name = "pageCALLELIXOthers";
            this.pageCALLELIXOthers.Padding = new System.Windows.Forms.Padding(3);
            this.pageCALLELIXOthers.Size = new System.Drawing.Size(625, 468);
            this.pageCALLELIXOthers.TabIndex = 11;
            this.pageCALLELIXOthers.Text = "=Others";
            this.pageCALLELIXOthers.UseVisualStyleBackColor = true;
            // 
            // btnStaffOption
            // 
            this.btnStaffOption.imageSize = new System.Drawing.Size(24, 24);
            this.btnStaffOption.Location = new System.Drawing.Point(6, 6);
            this.btnStaffOption.Name = "btnStaffOption";
            this.btnStaffOption.Size = new System.Drawing.Size(128, 30);
            this.btnStaffOption.TabIndex = 5;
            this.btnStaffOption.Text = "=CALLELIX.StaffOption";
            this.btnStaffOption.Click += new System.EventHandler(this.btnStaffOption_Click);
            // 
            // btnMyAccount
            // 
            this.btnMyAccount.imageSize = new System.Drawing.Size(24, 24);
            this.btnMyAccount.Location = new System.Drawing.Point(140, 6);
            this.btnMyAccount.Name = "btnMyAccount";
            this.btnMyAccount.Size = new System.Drawing.Size(128, 30);
            this.btnMyAccount.TabIndex = 4;
            this.btnMyAccount.Text = "=CALLELIX.MyAccount";
            this.btnMyAccount.Click += new System.EventHandler(this.btnMyAccount_Click);
            // 
            // portfolioReceiver
            // 
            this.portfolioReceiver.autoRefreshFilterWhenRemove = false;
            this.portfolioReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.portfolioReceiver_MessageReceived);
            // 
            // clOrderReceiver
            // 
            this.clOrderReceiver.autoRefreshFilterWhenRemove = false;
            this.clOrderReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.clOrderReceiver_MessageReceived);
            // 
            // taskShortcut
            // 
            this.taskShortcut.imageName = "keyboard.ico";
            this.taskShortcut.toolTipText = "=ViewClientOrderInput.SetupShortcut";
            this.taskShortcut.ActionPerformed += new System.EventHandler(this.taskShortcut_ActionPerformed);
            // 
            // uiTaskAction1
            // 
            this.uiTaskAction1.enabled = false;
            // 
            // uiTaskAction2
            // 
            this.uiTaskAction2.enabled = false;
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
            // taskClear
            // 
            this.taskClear.imageName = "new.ico";
            this.taskClear.toolTipText = "=Btn.Clear";
            this.taskClear.ActionPerformed += new System.EventHandler(this.taskClear_ActionPerformed);
            // 
            // uiTaskAction4
            // 
            this.uiTaskAction4.enabled = false;
            // 
            // taskSendDoc
            // 
            this.taskSendDoc.imageName = "email.ico";
            this.taskSendDoc.toolTipText = "=Btn.SendDoc";
            this.taskSendDoc.ActionPerformed += new System.EventHandler(this.taskSendDoc_ActionPerformed);
            // 
            // picNotice
            // 
            this.picNotice.Image = ((System.Drawing.Image)(resources.GetObject("picNotice.Image")));
            this.picNotice.imageName = "notice.ico";
            this.picNotice.imageSize = new System.Drawing.Size(16, 16);
            this.picNotice.Location = new System.Drawing.Point(208, 14);
            this.picNotice.Name = "picNotice";
            this.picNotice.Size = new System.Drawing.Size(16, 17);
            this.picNotice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNotice.TabIndex = 101;
            this.picNotice.TabStop = false;
            this.picNotice.Visible = false;
            // 
            // formContextMenu
            // 
            this.formContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuHideAcc});
            // 
            // menuHideAcc
            // 
            this.menuHideAcc.Index = 0;
            this.menuHideAcc.Text = "=ViewClientPositionBase.HideAcc";
            this.menuHideAcc.Click += new System.EventHandler(this.menuHideAcc_Click);
            // 
            // lblAlertRemark
            // 
            this.lblAlertRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAlertRemark.ForeColor = System.Drawing.Color.Red;
            this.lblAlertRemark.Location = new System.Drawing.Point(211, 4);
            this.lblAlertRemark.Name = "lblAlertRemark";
            this.lblAlertRemark.Size = new System.Drawing.Size(13, 15);
            this.lblAlertRemark.TabIndex = 103;
            this.lblAlertRemark.Text = "";
            this.lblAlertRemark.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblAlertRemark.Visible = false;
            // 
            // lblOtherAcc
            // 
            this.lblOtherAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOtherAcc.ForeColor = System.Drawing.Color.Red;
            this.lblOtherAcc.Location = new System.Drawing.Point(209, 7);
            this.lblOtherAcc.Name = "lblOtherAcc";
            this.lblOtherAcc.Size = new System.Drawing.Size(13, 15);
            this.lblOtherAcc.TabIndex = 104;
            this.lblOtherAcc.Text = "";
            this.lblOtherAcc.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblOtherAcc.Visible = false;
            // 
            // uiTaskAction5
            // 
            this.uiTaskAction5.enabled = false;
            // 
            // taskExportTodayTrade
            // 
            this.taskExportTodayTrade.imageName = "out.ico";
            this.taskExportTodayTrade.toolTipText = "[Btn.Export] [ViewClientPosition.TodayTrades]";
            this.taskExportTodayTrade.ActionPerformed += new System.EventHandler(this.taskExportTodayTrade_ActionPerformed);
            // 
            // txtProductTypeGrp
            // 
            this.txtProductTypeGrp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProductTypeGrp.BackColor = System.Drawing.SystemColors.Window;
            this.txtProductTypeGrp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtProductTypeGrp.Location = new System.Drawing.Point(523, 33);
            this.txtProductTypeGrp.Name = "txtProductTypeGrp";
            this.txtProductTypeGrp.Size = new System.Drawing.Size(114, 21);
            this.txtProductTypeGrp.TabIndex = 100;
            this.txtProductTypeGrp.SelectedValueChanged += new System.EventHandler(this.txtProductTypeGrp_SelectedValueChanged);
            // 
            // txtCacc
            // 
            this.txtCacc.AcceptsReturn = true;
            this.txtCacc.activeOnly = false;
            this.txtCacc.Callback = null;
            this.txtCacc.Location = new System.Drawing.Point(60, 9);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new System.Drawing.Size(80, 20);
            this.txtCacc.TabIndex = 3;
            this.txtCacc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCacc_KeyDown);
            // 
            // viewOutstandOrder
            // 
            this.viewOutstandOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewOutstandOrder.autoRefreshFilterWhenRemove = false;
            this.viewOutstandOrder.Location = new System.Drawing.Point(4, 39);
            this.viewOutstandOrder.Name = "viewOutstandOrder";
            this.viewOutstandOrder.Size = new System.Drawing.Size(616, 417);
            this.viewOutstandOrder.TabIndex = 4;
            this.viewOutstandOrder.Tag = "";
            this.viewOutstandOrder.OrderUpdated += new obmeno.ui.ViewOrders.OrderEventHandler(this.viewOutstandOrder_OrderUpdated);
            this.viewOutstandOrder.OrderReceived += new obmeno.ui.ViewOrders.OrderEventHandler(this.viewOutstandOrder_OrderReceived);
            this.viewOutstandOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewOutstandOrder_RowClick);
            // 
            // viewOrder
            // 
            this.viewOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewOrder.autoRefreshFilterWhenRemove = false;
            this.viewOrder.Location = new System.Drawing.Point(4, 39);
            this.viewOrder.Name = "viewOrder";
            this.viewOrder.Size = new System.Drawing.Size(617, 417);
            this.viewOrder.TabIndex = 0;
            this.viewOrder.Tag = "";
            this.viewOrder.OrderReceived += new obmeno.ui.ViewOrders.OrderEventHandler(this.viewOrder_OrderReceived);
            this.viewOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewOrder_RowClick);
            // 
            // viewTrades
            // 
            this.viewTrades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTrades.Location = new System.Drawing.Point(0, 0);
            this.viewTrades.Name = "viewTrades";
            this.viewTrades.Size = new System.Drawing.Size(625, 468);
            this.viewTrades.TabIndex = 0;
            this.viewTrades.Tag = "";
            // 
            // viewAlloc
            // 
            this.viewAlloc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewAlloc.Location = new System.Drawing.Point(0, 0);
            this.viewAlloc.Name = "viewAlloc";
            this.viewAlloc.Size = new System.Drawing.Size(625, 468);
            this.viewAlloc.TabIndex = 1;
            this.viewAlloc.Tag = "";
            // 
            // viewCalls
            // 
            this.viewCalls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewCalls.Location = new System.Drawing.Point(0, 0);
            this.viewCalls.Name = "viewCalls";
            this.viewCalls.Size = new System.Drawing.Size(625, 468);
            this.viewCalls.TabIndex = 0;
            this.viewCalls.Tag = "";
            // 
            // viewIPOApp
            // 
            this.viewIPOApp.allowDelete = false;
            this.viewIPOApp.allowEdit = false;
            this.viewIPOApp.allowInsert = false;
            this.viewIPOApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewIPOApp.keyFields = "client_acc_id";
            this.viewIPOApp.keyFieldsErrorMsg = "[ClientAcc]";
            this.viewIPOApp.Location = new System.Drawing.Point(0, 0);
            this.viewIPOApp.Name = "viewIPOApp";
            this.viewIPOApp.Size = new System.Drawing.Size(625, 468);
            this.viewIPOApp.TabIndex = 1;
            this.viewIPOApp.Tag = "";
            // 
            // viewBalance
            // 
            this.viewBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewBalance.Location = new System.Drawing.Point(0, 0);
            this.viewBalance.Name = "viewBalance";
            this.viewBalance.Size = new System.Drawing.Size(625, 468);
            this.viewBalance.TabIndex = 0;
            this.viewBalance.Tag = "";
            // 
            // viewTranHist
            // 
            this.viewTranHist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewTranHist.Location = new System.Drawing.Point(3, 46);
            this.viewTranHist.Name = "viewTranHist";
            this.viewTranHist.Size = new System.Drawing.Size(619, 420);
            this.viewTranHist.TabIndex = 0;
            this.viewTranHist.Tag = "";
            // 
            // ViewClientPositionBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.picNotice);
            this.Controls.Add(this.txtProductTypeGrp);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.txtCacc);
            this.Controls.Add(this.pagesInfo);
            this.Controls.Add(this.lblCaccName);
            this.Controls.Add(this.lblAlertRemark);
            this.Controls.Add(this.lblOtherAcc);
            this.Name = "ViewClientPositionBase";
            this.Size = new System.Drawing.Size(645, 542);
            this.Load += new System.EventHandler(this.ViewClientPosition_Load);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewClientPosition_FormKeyDown);
            this.Controls.SetChildIndex(this.lblOtherAcc, 0);
            this.Controls.SetChildIndex(this.lblAlertRemark, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.pagesInfo, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.btnFind, 0);
            this.Controls.SetChildIndex(this.txtProductTypeGrp, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.pagesInfo.ResumeLayout(false);
            this.pageOutstandOrders.ResumeLayout(false);
            this.pageOrders.ResumeLayout(false);
            this.pageOrders.PerformLayout();
            this.pageTrades.ResumeLayout(false);
            this.pageAlloc.ResumeLayout(false);
            this.pageCalls.ResumeLayout(false);
            this.pageIPO.ResumeLayout(false);
            this.pageBalance.ResumeLayout(false);
            this.pageTranHist.ResumeLayout(false);
            this.pageCALLELIXOthers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		//默认函数开始位置
		#region [IViewClientPosition interface] 

        /// <summary>
        /// setClientAcc 设置客户
        /// </summary>
        /// 
        /// <param name="a_cacc_code">客户账号</param> 
        /// 
        public void setClientAcc( string a_cacc_code ) {
            // Compares the stored account id against the incoming code, so a caller that passes
            // the code of the account already shown causes no reload and no audit entry.
            string l_client_acc_id = this.findCurrentCaccId();

            // Only reloads when nothing is loaded yet or the requested account differs;
            // doFind(false) leaves defaultClientAcc untouched because this path is driven by
            // another screen, not by the user.
            if(Library.isEmpty(l_client_acc_id) || l_client_acc_id != a_cacc_code) {
                this.txtCacc.setClientAccCode( a_cacc_code );
                this.doFind( false );
            }
		}
		#endregion
		#region [internal methods] 
        /// <summary>
        /// Points the order views and receivers at one account, or at none when a_cacc_id is empty.
        /// It pushes all filters to the server in one call, then loads the visible tab.
        /// a_fill_order_input decides whether the shared default account is written.
        /// </summary>
        private void goFind( string a_cacc_id, bool a_fill_order_input ) {
            // Returns only when both the new id and the previously filtered id are empty; clearing
            // from a loaded account still runs once with a null id so the order and portfolio
            // filters are reset.
            if(Library.isEmpty( a_cacc_id ) && Library.isEmpty( this.portfolioFilter.client_acc_id )) {
                return;
            }

            string l_cacc_id = a_cacc_id;

            debugOut( "retrieve client portfolio : " + l_cacc_id );

            // The order filters are narrowed to this one account before the views re-register
            // their receivers, so streamed orders for other accounts are not shown.
            this.allOrdersFilter.setManagedCacc( new string[]{l_cacc_id} );
            this.viewOrder.initBroadcastReceiver();
            // Passing false to setFilter defers the server-side filter update; the single
            // refreshBroadcastReceiverFilter call further down pushes every receiver's new filter
            // at once.
            this.viewOrder.setFilter( this.allOrdersFilter, false );

            // The outstanding view gets the same single-account scope as the today view, with its
            // narrower status list.
            this.outstandOrdersFilter.setManagedCacc( new string[]{l_cacc_id} );
            this.viewOutstandOrder.initBroadcastReceiver();
            this.viewOutstandOrder.setFilter( this.outstandOrdersFilter, false );

            // Setting this to null on a clear makes the next clear return early. For example, the
            // first clear after a lookup runs once with null, and a second clear in a row stops at
            // the top.
            this.portfolioFilter.client_acc_id = l_cacc_id;

            // The socket connector is reassigned on every lookup and ensureConnected is called
            // before the filter is set, so a dropped connection is re-established before
            // subscribing.
            this.portfolioReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
            this.portfolioReceiver.socketReceiver.ensureConnected();
            this.portfolioReceiver.setFilter( this.portfolioFilter, false );
            // The client-order receiver is wired only when the feature asks for client orders in
            // the portfolio.
            if(MTSClientInfo.CurrentFeature.GetCaccClOrderInCaccPortfolio) {
                // A fresh client-order journal filter is built on each lookup; it is scoped to the
                // user's managed AEs and accounts, not to the single account on screen.
                this.clOrderJournalFilter = new ClOrderJournalFilter();
                this.clOrderJournalFilter.setManagedAE(MTSClientInfo.getManagedAE());
                this.clOrderJournalFilter.setManagedCacc(MTSClientInfo.getManagedCacc());
                this.clOrderReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
                this.clOrderReceiver.socketReceiver.ensureConnected();
                this.clOrderReceiver.setFilter(this.clOrderJournalFilter, false);
            }

            UIMainForm.activeMainForm.socketConnector.refreshBroadcastReceiverFilter();

            // Clearing pageLoaded makes every tab reload lazily for the new account the next time
            // it is selected; only the visible tab is fetched now.
            this.pageLoaded.Clear();
            this.refreshCurrentPage();

            // Lookups started by setClientAcc pass false, so another screen choosing an account
            // never changes the shared default.
            if(a_fill_order_input) {
                // The setting values F, L and A publish this account as the default for new order
                // input screens; any other value, including empty, clears the shared default.
                string l_target = MTSClientInfo.getUserInfoSettingString( "portfolio_auto_fill_target" );

                if(l_target == "F" || l_target == "L" || l_target == "A") {
                    // defaultClientAcc is static, so this value is shared by every instance of
                    // this screen and read by other screens.
                    ViewClientPositionBase.defaultClientAcc = l_cacc_id;
                }
                else {
                    ViewClientPositionBase.defaultClientAcc = null;
                }
            }
        }

		#endregion

        #region event handling
        /// <summary>
        /// Clears the header labels and the loaded account, then resets the filters and views
        /// through goFind with a null id.
        /// </summary>
        private void taskClear_ActionPerformed( object sender, EventArgs e ) {
            this.txtCacc.clearText();
            this.lblCaccName.Text = null;
            lblAlertRemark.Text = null;
            this.lblOtherAcc.Text = null;

            this.currentCacc = null;

            // goFind(null) after clearing currentCacc resets the filters; refreshPage then takes
            // its empty-account branch and clears each view.
            this.goFind( null, true);
            // The box can be disabled by the hide-account setting, and then focus is not moved
            // into it.
            if (this.txtCacc.Enabled) {
                ClientLib.setFocus( this, this.txtCacc );
            }
        }

        /// <summary>
        /// User-driven lookup. It runs the beforeDoFind hook and then publishes the account as the
        /// default for order input when settings allow.
        /// </summary>
        protected void doFind() {
            this.beforeDoFind();
            this.doFind( true );
        }

        /// <summary>Hook run before each search.</summary>
        protected virtual void beforeDoFind() {
        }

        /// <summary>
        /// Builds the header from txtCacc.clientInfo and applies the alert, no-trade and
        /// hidden-portfolio rules, then hands the id to goFind. Every call, successful or not, ends
        /// with one audit entry.
        /// </summary>
        private void doFind( bool a_fill_order_input ) {
            Exception l_exception = null;

            try {
                // txtCacc.clientInfo must already hold the resolved account row; indexing a
                // missing row or column throws, and the finally block still writes the audit
                // entry.
                DataRow l_cacc_row = this.txtCacc.clientInfo;

                // The row must carry client_acc_id and name, and later also client_acc_code,
                // status, the flag columns, id_code and alert_remark.
                string l_cacc_id = l_cacc_row["client_acc_id"].ToString();
                string l_cacc_name = l_cacc_row["name"].ToString();

                IDictionary l_remarks = null;
                // For this site id remarks are not fetched, so l_remarks stays null and the TSF
                // tag and hidden-portfolio check below never apply.
                if (AppInfo.CurrentSecuritySession.site_id != "WELREVIA") {
                    // The remarks come back as a dictionary, and Contains tests its keys, such as
                    // the TSF and POFO_HID_ACC codes used below.
                    l_remarks = MTSClientInfo.findCaccRemark(l_cacc_id);
                }

                if (AppInfo.CurrentSecuritySession.site_id == "WELREVIA") {
                    // For this site the plain name is replaced by a name built from the row with
                    // gender.
                    l_cacc_name = MTSInfo.getClientAccNameWithGender(l_cacc_row);
                }
                // The header starts as code, a spaced dash and the name. The flags below are
                // appended in a fixed order: AE, status, internet trading, disallow buy, disallow
                // sell, TSF.
                this.lblCaccName.Text = l_cacc_row["client_acc_code"] + " - " + l_cacc_name;

                // With the AE switch on, the AE is appended after a comma, as in "code - name ,AE
                // : ae_code", using the localized AE label.
                if (MTSClientInfo.CurrentFeature.ShowAEInClientPortfolio) {
                    this.lblCaccName.Text += " ," + ClientInfo.msg( "AE" ) + " : " + l_cacc_row["ae_code"];
                }

                // Any status other than A has its localized status appended, for example a closed
                // account shows "code - name (Closed)".
                if (l_cacc_row["status"].ToString() != "A") {
                    this.lblCaccName.Text += " (" + ClientInfo.msg("Lookup.CACC_STATUS." + l_cacc_row["status"]) + ")";
                }
                // Each Y flag adds its own bracketed label. An account with both buy and sell
                // disallowed gets the two labels one after the other.
                if (l_cacc_row["enable_internet_trading"].ToString() == "Y") {
                    this.lblCaccName.Text += " (" + ClientInfo.msg("InternetTrading") + ")";
                }
                if (l_cacc_row["disallow_buy"].ToString() == "Y") {
                    this.lblCaccName.Text += " (" + ClientInfo.msg("DisallowBuy") + ")";
                }
                if (l_cacc_row["disallow_sell"].ToString() == "Y") {
                    this.lblCaccName.Text += " (" + ClientInfo.msg("DisallowSell") + ")";
                }
                if (l_remarks != null && l_remarks.Contains("TSF")) {
                    this.lblCaccName.Text += " (" + ClientInfo.msg("TSFClient") + ")";
                }

                // The tooltip shows id_code, which is not part of the header text.
                this.setToolTip( lblCaccName, l_cacc_row["id_code"].ToString() );
                // Stored before the remaining checks, because the alert test, the OS_CALL branch
                // and refreshPage(pageCalls) all read currentCacc.
                this.currentCacc = l_cacc_row;


                // The notice icon and red name are driven by alert_remark being non-empty;
                // lblAlertRemark below is set either way.
                if (this.currentCacc == null || Library.isEmpty(this.currentCacc["alert_remark"])) {
                    this.picNotice.Visible = false;
                    lblCaccName.ForeColor = SystemColors.ControlText;
                }
                else {
                    this.setToolTip( this.picNotice, this.currentCacc["alert_remark"].ToString() );
                    this.picNotice.Visible = true;
                    lblCaccName.ForeColor = Color.Red;
                }

                // Always overwritten, so a previous account's alert text does not carry over to
                // one without an alert.
                this.lblAlertRemark.Text = l_cacc_row["alert_remark"].ToString();

                if (AppInfo.CurrentSecuritySession.site_id == "WELREVIA") {
                    // An empty rtquotes_remark clears the label. A value such as X shows as "(X)".
                    this.lblOtherAcc.Text = Library.isEmpty(l_cacc_row["rtquotes_remark"]) ? string.Empty : "(" + l_cacc_row["rtquotes_remark"].ToString() + ")";

                    // For OS_CALL accounts the calls tab is loaded eagerly so the first call whose
                    // status is not Y can have its remark appended to the alert text.
                    if (this.currentCacc["misc_setting2"].ToString() == "OS_CALL") {
                        // refreshPage marks pageCalls loaded here, but goFind clears pageLoaded
                        // afterwards, so the calls tab loads again when it is next selected.
                        this.lblCaccName.ForeColor = Color.Red;
                        this.refreshPage(pageCalls);
                        // The table is read straight after the synchronous retrieval above.
                        DataTable l_calls = this.viewCalls.getCalls();
                        string l_for_remark = null;
                        // The loop stops at the first non-empty remark; a matching row with an
                        // empty remark does not end the search.
                        for (int i = 0; i < l_calls.Rows.Count && Library.isEmpty(l_for_remark); i++) {
                            if (l_calls.Rows[i]["status"].ToString() != "Y") {
                                l_for_remark = l_calls.Rows[i]["remark"].ToString();
                            }
                        }
                        lblAlertRemark.Text = Library.joinString(", ", lblAlertRemark.Text, l_for_remark);
                    }
                    else {
                        this.lblCaccName.ForeColor = SystemColors.ControlText;
                    }

                    if (MTSClientInfo.isLiteVersion) {
                        // The lite version blanks the alert text even after the call remark has
                        // been appended.
                        this.lblAlertRemark.Text = null;
                    }
                }
                // 检查无交易客户
                if(MTSClientInfo.CurrentFeature.AlertNoTradeClient > 0) {
                    // Uses the later of last trade date and open date, so a newly opened account
                    // with no trades is measured from its open date.
                    DateTime l_last_trade_date = Library.toDateTime(l_cacc_row["last_trade_date"]);
                    DateTime l_open_date = Library.toDateTime(l_cacc_row["open_date"]);
                    DateTime l_date = l_last_trade_date;
                    if(l_open_date > l_date) {
                        l_date = l_open_date;
                    }
                    // DateTime.MinValue means both dates were missing or unparsable; no alert is
                    // shown then.
                    if(l_date != DateTime.MinValue) {
                        // Measured against the server date rather than the local clock, so the
                        // alert does not depend on the workstation time.
                        DateTime l_now = UIMainForm.activeMainForm.serverClock.getServerDate();
                        // Days counts whole days on the server clock; with a threshold of 30, a
                        // last trade 31 days ago triggers the message and one 30 days ago does
                        // not.
                        int l_diff = (l_now - l_date).Days;
                        if(l_diff > MTSClientInfo.CurrentFeature.AlertNoTradeClient) {
                            ClientLib.showMessage(this, "This Client Has No Trade(s) For " + l_diff + " Days");
                        }
                    }
                }

                // Starts as true, so an account without remarks, or with remarks lacking
                // POFO_HID_ACC, always shows its portfolio.
                bool l_allow_view_hid = true;
                // Accounts marked POFO_HID_ACC hide the portfolio tab unless the user has the
                // extra function access; checkFunctionAccess reports denial by throwing
                // AppException.
                if(l_remarks != null && l_remarks.Contains("POFO_HID_ACC")) {
                    try {
                        // This access check is asked only for hidden accounts, and the exception
                        // is swallowed after the flag is recorded.
                        UIMainForm.activeMainForm.checkFunctionAccess("MTS.CaccPositionViewPofoHidAcc");
                    }
                    catch(AppException) {
                        l_allow_view_hid = false;
                    }
                }
                if(l_allow_view_hid) {
                    // portfolioDisabled tracks whether the Selecting handler is attached, so it is
                    // added and removed exactly once and never stacks.
                    if(this.portfolioDisabled) {
                        this.pagesInfo.Selecting -= this.handlerDisablePortfolioPage;
                        this.portfolioDisabled = false;
                    }
                }
                else {
                    // The selection is moved away before the blocking handler is attached;
                    // otherwise the portfolio of a hidden account would stay on screen.
                    if(this.pagesInfo.SelectedTab == this.pagePortfolio) {
                        // Changing the tab raises SelectedIndexChanged, which may load the
                        // outstanding tab before goFind clears pageLoaded and loads it again.
                        this.pagesInfo.SelectedTab = this.pageOutstandOrders;
                    }

                    if(!this.portfolioDisabled) {
                        this.pagesInfo.Selecting += this.handlerDisablePortfolioPage;
                        this.portfolioDisabled = true;
                    }
                }

                // Runs last, after all header and visibility decisions, so filters switch only
                // when the account row has been read in full.
                this.goFind( l_cacc_id, a_fill_order_input );
            }
            catch(Exception e) {
                l_exception = e;
                // The exception is rethrown unchanged after being recorded, so the audit log in
                // finally sees both success and failure.
                throw;
            }
            finally {
                // Every lookup attempt is logged, whether or not it succeeded.
                this.logAuditTrail( l_exception );
            }
        }

        /// <summary>
        /// 记录操作日志
        /// </summary>
        private void logAuditTrail(Exception a_exception) {
            // The entry is recorded as an Enquiry under this screen's functionId.
            AuditLogParameter l_param = new AuditLogParameter();
            l_param.action = "Enquiry";
            l_param.func_code = this.functionId;
            // The audit key is the raw text typed in the box, not the resolved account id.
            l_param.control_key_value = this.txtCacc.Text; // 客户账号
            // a_exception is null after a successful lookup, and the same call then logs the
            // success.
            ClientInfo.CurrentDBEngine.logSiteAuditTrail(a_exception, l_param);
        }

        protected string findCurrentCaccId() {
            // Returns null when no account is loaded, unlike getCurrentCaccId, which throws.
            return this.currentCacc != null ? this.currentCacc["client_acc_id"].ToString() : null;
        }

        /// <summary>
        /// Goes through getCurrentCacc, so it throws Error.NotFound instead of returning null when
        /// nothing is loaded.
        /// </summary>
        private string getCurrentCaccId() {
            return getCurrentCacc()["client_acc_id"].ToString();
        }
        /// <summary>
        /// Throws Error.NotFound rather than returning null, so buy, sell and browser actions fail
        /// with a message when no account is loaded.
        /// </summary>
        private DataRow getCurrentCacc() {
            // The AppException carries the not-found key and the account label for the error
            // message.
            if (this.currentCacc == null) {
                throw new AppException("Error.NotFound", "=ClientAcc");
            }

            return this.currentCacc;
        }

        /// <summary>
        /// Loads one tab for the loaded account and marks it in pageLoaded. With no account it
        /// clears the views instead. Tab changes, the date pickers, the product group handler, the
        /// export action and doFind all call it directly.
        /// </summary>
        private void refreshPage( TabPage a_curr_page ) {
            // Any empty id takes the else branch and clears the views instead of querying.
            string l_cacc_id = this.currentCacc == null ? null : this.getCurrentCaccId();

            if(!Library.isEmpty( l_cacc_id )) {
                if(a_curr_page == this.pagePortfolio) {
                    // The portfolio call also returns the outstanding orders, so the outstanding
                    // tab is filled from it and marked loaded, saving a second request.
                    Hashtable l_portfolios = this.viewPortfolio.retrievePortfolio( getCurrentCacc() );

                    DataTable l_cacc_os_orders = ( DataTable )l_portfolios["cacc_os_orders"];
                    if(l_cacc_os_orders != null) {
                        // Rows are cleared before the new table is set, so rows from the previous
                        // account do not linger.
                        this.viewOutstandOrder.clearAllRows();
                        this.ViewOutstandOrder.dataTable = l_cacc_os_orders;
                        this.pageLoaded[this.pageOutstandOrders] = this.pageOutstandOrders;
                    }
                    // Runs even when no outstanding table came back, so the portfolio reuses
                    // whatever rows the outstanding view already holds.
                    this.viewPortfolio.setOutstandingOrders(viewOutstandOrder.dataTable);
                    if(MTSClientInfo.CurrentFeature.GetCaccClOrderInCaccPortfolio) {
                        // The client orders table may be absent from the result and is then passed
                        // on as null.
                        DataTable l_cacc_os_cl_orders = (DataTable)l_portfolios["cacc_os_cl_orders"];
                        this.viewPortfolio.setClOrders(l_cacc_os_cl_orders);
                    }
                }

                else {
                    if(a_curr_page == this.pageOutstandOrders) {
                        this.viewOutstandOrder.clearAllRows();
                        // The trading engine service is fetched from the repository on every load,
                        // not kept in a field.
                        ITradingEngine l_service = ( ITradingEngine )ObjectRepository.getServerService( MTSServiceNames.TradingEngine );
                        DataTable l_cacc_os_orders = l_service.getCaccOutstandOrders( l_cacc_id );
                        this.viewOutstandOrder.dataTable = l_cacc_os_orders;
                        // The portfolio view is given the reloaded outstanding orders so both
                        // views show the same rows.
                        this.viewPortfolio.setOutstandingOrders(viewOutstandOrder.dataTable);
                    }
                    else if(a_curr_page == this.pageOrders) {
                        this.viewOrder.clearAllRows();
                        ITradingEngine l_service = ( ITradingEngine )ObjectRepository.getServerService( MTSServiceNames.TradingEngine );
                        DataTable l_cacc_orders = l_service.getCaccOrders( l_cacc_id );
                        this.viewOrder.dataTable = l_cacc_orders;
                    }
                    else if(a_curr_page == this.pageTrades) {
                        // Trades, info, allocation, calls and balance each take only the account
                        // id.
                        this.viewTrades.retrieveTrades( l_cacc_id );
                    }
                    else if(a_curr_page == this.pageInfo) {
                        this.viewClientAcc.retrieveClientAcc( l_cacc_id );
                    }
                    else if(a_curr_page == this.pageAlloc) {
                        this.viewAlloc.retrieveClientAcc( l_cacc_id );
                    }
                    else if(a_curr_page == this.pageCalls) {
                        this.viewCalls.retrieveData( l_cacc_id );
                    }
                    else if(a_curr_page == this.pageIPO) {
                        // IPO applications are limited to the past year on the server clock, so an
                        // application dated one year and one day ago is left out.
                        this.viewIPOApp.retrieveApp( l_cacc_id, UIMainForm.activeMainForm.serverClock.getServerDate().AddYears( -1 ) );
                    }
                    else if(a_curr_page == this.pageOtherInfo) {
                        if(this.viewOtherInfo != null) {
                            // Guarded because the Other Info view may never have been created.
                            this.viewOtherInfo.retrieveData( l_cacc_id );
                        }
                    }
                    else if(a_curr_page == this.pageBalance) {
                        this.viewBalance.retrieveBalance( l_cacc_id );
                    }
                    else if(a_curr_page == this.pageTranHist) {
                        // The date pickers are passed as they are; a from date after the to date
                        // is not corrected here.
                        this.viewTranHist.retrieveHistory( l_cacc_id, this.dateFrom.Value, this.dateTo.Value );
                    }
                }

                // A page is marked loaded only after its retrieval succeeds; if retrieval throws,
                // the next selection tries again.
                this.pageLoaded[a_curr_page] = a_curr_page;
            }
            else {
                // Each view is null-checked because this branch can run while views created at
                // runtime are not yet built.
                if(viewClientAcc != null) {
                    // Only the info, allocation, order, outstanding, other-info, portfolio and
                    // trades views are reset here. The calls, IPO, balance and history views keep
                    // what they last showed.
                    this.viewClientAcc.retrieveClientAcc( null );
                }
                if(viewAlloc != null) {
                    this.viewAlloc.retrieveClientAcc( null );
                }
                if(viewOrder != null) {
                    this.viewOrder.clearAllRows();
                }
                if(viewOutstandOrder != null) {
                    this.viewOutstandOrder.clearAllRows();
                }
                if(this.viewOtherInfo != null) {
                    this.viewOtherInfo.retrieveData( null );
                }
                if(viewPortfolio != null) {
                    this.viewPortfolio.retrievePortfolio( null );
                }
                if(viewTrades != null) {
                    viewTrades.retrieveTrades( null );
                }
            }
        }

        private decimal calcAvgPrice( decimal a_amt, decimal a_qty ) {
            // A zero quantity gives 0 instead of dividing by zero; otherwise the result is rounded
            // to 6 places, so 100 / 3 gives 33.333333.
            return a_qty == 0 ? 0 : Library.round( a_amt / a_qty, 6 );
        }

        /// <summary>
        /// Called when the outstanding grid reports an update, so the portfolio's outstanding
        /// figures follow the grid.
        /// </summary>
        private void refreshOutstanding() {
            this.viewPortfolio.setOutstandingOrders( this.viewOutstandOrder.dataTable );
        }

        /// <summary>
        /// Used for tab changes, goFind and becoming visible, where a tab already loaded for the
        /// current account should not be fetched again.
        /// </summary>
        private void refreshCurrentPage() {
            TabPage l_curr_page = this.pagesInfo.SelectedTab;
            // Skips tabs already loaded for the current account; goFind clears pageLoaded when the
            // account changes.
            if(!this.pageLoaded.Contains(l_curr_page)) {
                this.refreshPage(l_curr_page);
            }
        }

		#endregion
        #region 刷新 投资组合【持仓】 
        /// <summary>
        /// Entry point for other code to force a portfolio reload. It ignores pageLoaded and acts
        /// only while the portfolio tab is showing.
        /// </summary>
        public void refreshPortfolioPage() {
            TabPage l_curr_page = this.pagesInfo.SelectedTab;
            // Only refreshes when the portfolio tab is showing; a hidden tab keeps its loaded mark
            // and stale data.
            if (l_curr_page == this.pagePortfolio) {
                this.refreshPage(pagePortfolio);
            }
        }
        #endregion
        #region [UI.IViewClientPosition interface implementation] 

		//光标回托
        private void btnFind_Click( object sender, EventArgs e ) {
            // Unlike preDoFind, errors from doFind are not caught here and leave the click
            // handler.
            this.doFind();
            ClientLib.setFocus( this, this.txtCacc );
        }

        /// <summary>
        /// Sets up the screen in order: init, shortcut keys, base setup, product group, grid
        /// columns, date range, receivers, single-account lock, then button visibility and
        /// captions.
        /// </summary>
        public override void initializeUI() {
            // init must come before base.initializeUI so the filters, info view and tab removals
            // exist before the base class sets up the form.
            this.init();

            // The same shortcut settings also supply the update and cancel captions at the end of
            // this method.
            OrderInputShortcutKeys l_shortcut = MTSClientInfo.getOrderInputShortcutKeys();
            this.taskBuy.shortCutKeyCode = l_shortcut.Buy;
            this.taskSell.shortCutKeyCode = l_shortcut.Sell;

            base.initializeUI();

            // Setting the product type group fires SelectedValueChanged, which creates and shows
            // the matching portfolio view and assigns viewPortfolio.
            this.txtProductTypeGrp.SelectedValue = MTSClientInfo.getUserDefaultProductTypeGroup();

            // Visible columns for the two order grids come from the feature settings.
            this.viewOrder.setColumnsVisible(MTSClientInfo.CurrentFeature.PortfolioTodayOrderCols);
            this.viewOutstandOrder.setColumnsVisible(MTSClientInfo.CurrentFeature.PortfolioOsOrderCols);
            var todayTradeCols = MTSClientInfo.CurrentFeature.PortfolioTodayTradeCols;
            if (MTSClientInfo.CurrentFeature.ShowBuySellGCAndPercentPLInTodayTrade) {
               // The extra trade columns are appended to the configured list, for example
               // "qty,price" becomes "qty,price,percent_pl,buy_gc,sell_gc".
               todayTradeCols += ",percent_pl,buy_gc,sell_gc";
            }
            this.viewTrades.setColumnsVisible(todayTradeCols, true);
            // The IPO, balance and transaction history grids use fixed column lists.
            this.viewIPOApp.grid.setColumnsVisible("product_code,ipo_name,qty,amount,loan_ratio,loan_amt,actual_qty,refund_amt,interest_rate,interest,charge,remark,remark1,create_user,create_time", true);
            this.viewBalance.grid.setColumnsVisible("ccy,cash_on_hand,mv,cash_on_hold,unsett_buy_amt,unsett_sell_amt,db_int,cr_int,avail_withdrawal,margin_call", true);
            this.viewTranHist.grid.setColumnsVisible("tran_type,tran_date,ccy,exchange_code,product_code,price,qty,amt,remark", true);

            // The transaction history range defaults to the last seven local days; each picker
            // change reloads the selected tab.
            this.dateFrom.Value = DateTime.Today.Date.AddDays(-7);
            this.dateTo.Value = DateTime.Today.Date;

            // The receivers get the connector now, and goFind assigns it again on each lookup.
            this.portfolioReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
            if (MTSClientInfo.CurrentFeature.GetCaccClOrderInCaccPortfolio) {
                this.clOrderReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
            }

            // When the user is tied to a single account it is loaded at once and the input is
            // locked, and Clear is disabled so that account cannot be unloaded.
            string l_single_cacc = MTSClientInfo.getSingleCaccId();

            if(!Library.isEmpty(l_single_cacc)) {
                // setClientAcc uses doFind(false), so the single account is loaded without being
                // published as the default for order input.
                this.setClientAcc(l_single_cacc);
                this.txtCacc.ReadOnly = true;
                this.txtCacc.TabStop = false;
                this.taskClear.enabled = false;
            }
            
            // The hold/release button is shown purely by feature switch, and its click handler
            // checks access only for one site.
            this.btnHoldRelease.Visible = MTSClientInfo.CurrentFeature.ShowHoldReleaseBtnOnPortfolioEnq;
            // Approve and reject need both the feature switch and access to the approval journal,
            // because the handlers call that function's view.
            this.btnApprove.Visible = MTSClientInfo.CurrentFeature.ShowApproveRejectBtnOnPortfolioEnq
                && UIMainForm.activeMainForm.getFunctionAccessAction( "MTS.OrderApprovalJournal" ) != null;
            this.btnReject.Visible = MTSClientInfo.CurrentFeature.ShowApproveRejectBtnOnPortfolioEnq
                && UIMainForm.activeMainForm.getFunctionAccessAction( "MTS.OrderApprovalJournal" ) != null;
            // Send document is offered only when the main form has an action for that function.
            this.taskSendDoc.visible = UIMainForm.activeMainForm.getFunctionAccessAction( "MTS.CaccPositionSendDoc" ) != null;
            this.taskExportTodayTrade.visible = MTSClientInfo.CurrentFeature.EnableTodayTradeExport;
            // Each browser button needs both its client URL and its server URL.
            this.btnStaffOption.Visible = !Library.isEmpty(MTSClientInfo.CurrentFeature.UrlClientWebstatementLogin) && !Library.isEmpty(MTSClientInfo.CurrentFeature.UrlServerWebstatementLogin);
            this.btnMyAccount.Visible = !Library.isEmpty(MTSClientInfo.CurrentFeature.UrlClientWebMyAccountCALLELIX) && !Library.isEmpty(MTSClientInfo.CurrentFeature.UrlServerWebMyAccountCALLELIX);

            //set button text according to shortcut settings
            this.btnUpdate.Text = ClientInfo.msg("Btn.UpdateOrder") + " (" + Library.keyCodeToText(l_shortcut.OrderUpdate) + ")";
            this.btnCancel.Text = ClientInfo.msg("Btn.CancelOrder") + " (" + Library.keyCodeToText(l_shortcut.OrderCancel) + ")";
        }

        /// <summary>
        /// initializeForm 窗体初始化
        /// </summary>
        public override void initializeUIForm() {
            // Base form setup runs first, then the context menu is initialised and attached.
            base.initializeUIForm();

            // The menu is initialised before it is assigned or merged, so its localized text is in
            // place.
            this.formContextMenu.initializeUI();
            // A context menu set earlier is merged into rather than replaced, so its items are
            // kept.
            if(this.ContextMenu == null) {
                this.ContextMenu = this.formContextMenu;
            }
            else {
                this.ContextMenu.MergeMenu(this.formContextMenu);
            }
        }

        /// <summary>
        /// 改变页面时刷新页面信息
        /// </summary>
        protected void pagesInfo_SelectedIndexChanged( object sender, EventArgs e ) {
            try {
                // Tab switches can hit the server, so errors are shown here instead of escaping
                // the tab control event.
                Cursor.Current = Cursors.WaitCursor;

                this.refreshCurrentPage();
            }
            catch(Exception exp) {
                ClientLib.errHandle( this, exp );
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        //双击
        private void handleOrderDoubleClick( ViewOrders a_view, MouseEventArgs e ) {
            // Double-click on either order grid. Errors are caught and shown here, so exceptions
            // from the amend, cancel or enquiry paths do not leave the mouse handler.
            try {
                Cursor.Current = Cursors.WaitCursor;

                // Read on every double-click, so a change in the setting takes effect without
                // reopening the screen.
                string l_func = MTSClientInfo.getUserInfoSettingString("order_journal_func");

                // In CR_ENQ mode the column that was double-clicked decides the action: price
                // opens amend, qty opens amend with quantity focused, product code opens cancel,
                // trigger price opens amend with advanced settings for OCO orders; any other
                // column opens the enquiry.
                if (l_func == "CR_ENQ") {
                    // The column comes from the mouse position, so a double-click on the row edge
                    // may give no column and falls to enquiry.
                    string l_column = a_view.grid.getColumnNameFromPoint(e.X, e.Y);
                    if (l_column == "price") {
                        this.openUpdateOrderScreen(a_view, false, false);
                    }
                    else if (l_column == "qty" || l_column == "outstand_qty") {
                        // Both the original and the outstanding quantity columns open the amend
                        // screen with the quantity field focused.
                        this.openUpdateOrderScreen(a_view, true, false);
                    }
                    else if (l_column == "product_code") {
                        this.openCancelOrderScreen(a_view);
                    }
                    else if (l_column == "trigger_price") {
                        DataRow l_selected = a_view.grid.getSelectedRow();
                        // An empty or unknown condition does not give OCO, so the amend screen
                        // opens without advanced settings.
                        bool l_is_oco_condtion = OrderCondition.getConditionCode(l_selected["hold_release_condition"].ToString()) == "OCO";
                        this.openUpdateOrderScreen(a_view, false, l_is_oco_condtion);
                    } 
                    else {
                        this.enquireOrder(a_view);
                    }
                }
                else {
                    // Outside CR_ENQ every double-click opens the enquiry, whatever the column.
                    this.enquireOrder(a_view);
                }
            }
            catch(Exception exp) {
                ClientLib.errHandle(this, exp);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        // 查询事件
        private void enquireOrder( ViewOrders a_view ) {
            // Opens a modal enquiry for the selected row and shows its own errors, including the
            // no-selection case.
            try {
                Cursor.Current = Cursors.WaitCursor;

                DataRow l_order = a_view.grid.getSelectedRow();

                if(l_order != null) {
                    // External orders, sys_type E, use a separate enquiry view that is opened as a
                    // fresh instance after an access check.
                    if (l_order["sys_type"].ToString() == "E") {
                        // A missing access right throws here and is shown by the catch below,
                        // before any view is created.
                        UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderEnquiry");

                        ViewExternalOrderEnquiry l_view = new ViewExternalOrderEnquiry();
                        l_view.setEnquiryMode(false);
                        l_view.retrieveOrderById(l_order["order_id"].ToString());
                        UIForm l_form = UIFunctionForm.createDialog(l_view);
                        l_form.ShowDialog(ClientLib.findForm(this));
                    }
                    else {
                        // Ordinary orders reuse the main form's enquiry function object instead of
                        // a new instance.
                        ViewOrderEnquiry l_view = (ViewOrderEnquiry)UIMainForm.activeMainForm.getFunctionObject("MTS.OrderEnquiry");
                        l_view.setEnquiryMode(false);
                        l_view.retrieveOrderById(l_order["order_id"].ToString());
                        UIForm l_form = UIFunctionForm.createDialog(l_view);
                        l_form.ShowDialog(ClientLib.findForm(this));
                    }
                }
                else {
                    // The error is caught by this method's own handler and shown, so callers do
                    // not see it.
                    throw new AppException("Error.OrderNotFound");
                }
            }
            catch(Exception e) {
                ClientLib.errHandle(this, e);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void viewOrder_OrderReceived( object sender, ViewOrders.OrderEventArgs e ) {
            // Streamed orders are dropped unless they pass the same status and account filter used
            // to load the view; only the first order in the message is tested.
            e.Cancel = !this.allOrdersFilter.isJournalOrder(true, e.order.orders[0]);
        }

        private void viewOutstandOrder_OrderReceived( object sender, ViewOrders.OrderEventArgs e ) {
            // The outstanding grid drops streamed orders that have moved into a closed status.
            e.Cancel = !this.outstandOrdersFilter.isJournalOrder( true, e.order.orders[0] );
        }

        // 再改市价单
        private void btnCancelAndPlaceMarket_Click(object sender, EventArgs e) {
            // Access is checked before anything else, so a user without the right gets the error
            // even when no row is selected.
            UIMainForm.activeMainForm.checkFunctionAccess( "MTS.OrderUpdateCancel" );

            // Only the single focused row is used, even when several rows are selected.
            DataRow l_order = this.viewOutstandOrder.grid.getSelectedRow();

            if(l_order != null) {
                // The confirmation names the order number, side, exchange, product and outstanding
                // quantity, for example "Order No: 123 Buy XX 0001 Qty: 100".
                string l_selected_order = ClientInfo.msg("OrderNo")+": "+ l_order["order_no"] + " " + ClientInfo.msg("Lookup.B/S." + l_order["bs_flag"])
                    + " "+l_order["exchange_code"]+" "+l_order["product_code"]+" "+ClientInfo.msg("Qty")+": "+Library.toDecimal(l_order["outstand_qty"]);

                // Nothing is sent unless the user answers Yes.
                if (ClientLib.showConfirm(this, btnCancelAndPlaceMarket.Text + Environment.NewLine + l_selected_order, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    ITradingEngine l_service = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                    // The cancel request carries this workstation's order input channel.
                    OrderCancelInfo l_order_info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                    l_order_info.order_id = l_order["order_id"].ToString();
                    // The cancel is sent with this programme-trade flag so the order is cancelled
                    // and a market order placed in its place; there is no further screen.
                    l_order_info.prog_trade = ProgTrade.CancelAndPlaceMarketLimit;
                    l_service.cancelOrder(l_order_info);
                }
            }
            else {
                // Raised when no row is selected, after the access check has passed.
                throw new AppException("Error.OrderNotFound");
            }
        }

        // 撤销
        private void btnCancel_Click(object sender, EventArgs e) {
            // The cancel button always acts on the outstanding grid, while the keyboard path can
            // also target today's orders.
            this.openCancelOrderScreen(this.viewOutstandOrder);
        }

        // 撤销
        private void openCancelOrderScreen(ViewOrders a_view) {
            // The access check comes before the selection test, so a user without the right is
            // refused even with no row selected.
            UIMainForm.activeMainForm.checkFunctionAccess( "MTS.OrderUpdateCancel" );

            IList l_selected_orders = a_view.grid.getSelectedRows();

            // Bulk cancel needs both more than one selected row and the system setting; otherwise
            // only the focused row is handled.
            if(l_selected_orders.Count > 1 && MTSClientInfo.systemSetting()["allow_multi_order_cancel"].ToString() == "Y") {
                if(ClientLib.showConfirm(this, ClientInfo.msg("Msg.CancelOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // Messages from failed orders are collected line by line and shown together
                    // after the loop.
                    string l_error = "";
                    foreach(DataRow l_order in l_selected_orders) {
                        string l_order_no = l_order["order_no"].ToString();
                        // Each order is cancelled on its own; a failure is collected and the loop
                        // goes on, so one bad order does not stop the rest.
                        try {
                            ITradingEngine l_service = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                            OrderCancelInfo l_order_info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                            l_order_info.order_id = l_order["order_id"].ToString();
                            if (l_order["sys_type"].ToString() == "E") {
                                decimal l_cancelled_qty = l_service.cancelExternalOrder(l_order_info);
                                // An external order row is removed locally only when the cancelled
                                // quantity covers the whole outstanding quantity; a partial cancel
                                // keeps the row.
                                if (l_cancelled_qty > 0 && l_cancelled_qty >= Library.toDecimal(l_order["outstand_qty"])) {
                                    l_order.Delete();
                                }
                            }
                            else {
                                l_service.cancelOrder(l_order_info);
                            }
                        }
                        catch(Exception e) {
                            // Each failure line names the order number and the localized exception
                            // text.
                            l_error = l_error + ClientInfo.msg("Error.OrderError", l_order_no, ClientLib.getLocalizedExceptionMessage(e)) + "\n";
                        }
                    }
                    // AcceptChanges commits the local deletions so the removed rows do not stay in
                    // the table as deleted entries.
                    a_view.dataTable.AcceptChanges();
                    if(!Library.isEmpty(l_error)) {
                        ClientLib.showError(this, l_error);
                    }
                }
            }
            else {
                // In the single path only the focused row is used, whatever else is selected.
                DataRow l_order = a_view.grid.getSelectedRow();
                if(l_order != null) {
                    if(l_order["sys_type"].ToString() == "E") {
                        // Price is shown with up to six decimals and no trailing zeros, and
                        // quantity with thousands separators, so 12.500000 shows as 12.5 and 1000
                        // shows as 1,000.
                        if(ClientLib.showConfirm(this , ClientInfo.msg("ViewClientPositionBase.CancelExtOrder", l_order["order_no"].ToString(), ClientInfo.msg("Lookup.B/S." + l_order["bs_flag"].ToString()), l_order["product_code"].ToString(),
                                        Library.toDecimal(l_order["price"]).ToString("0.######"), Library.toDecimal(l_order["qty"]).ToString("#,##0.######")),
                                        MessageBoxButtons.YesNo) == DialogResult.Yes) {
                            ITradingEngine l_service = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                            OrderCancelInfo l_order_info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                            l_order_info.order_id = l_order["order_id"].ToString();
                            decimal l_cancelled_qty = l_service.cancelExternalOrder(l_order_info);
                            if(l_cancelled_qty > 0 && l_cancelled_qty >= Library.toDecimal(l_order["outstand_qty"])) {
                                l_order.Delete();
                                // Here the deletion is committed straight away, since only one row
                                // is involved.
                                a_view.dataTable.AcceptChanges();
                            }
                        }
                    }
                    else {
                        try {
                            // A fresh cancel view is loaded with the order before the setting
                            // decides between a dialog and an immediate cancel.
                            ViewOrderCancel l_view = new ViewOrderCancel();
                            l_view.retrieveOrderById(l_order["order_id"].ToString());
                            // The user setting decides whether a confirm dialog is shown or the
                            // cancel is sent at once.
                            if(MTSClientInfo.getUserInfoSetting("confirm_cancel_order")) {
                                lib.ui.util.UILib.showSingleDialog( l_view );
                            }
                            else {
                                l_view.cancelOrder();
                            }
                        }
                        catch(Exception e) {
                            // With IgnoreCancelOrderMessage the error goes only to the error
                            // handler and the caller goes on; otherwise it propagates.
                            if(MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage) {
                                Library.errHandle(this, e);
                            }
                            else {
                                // Rethrown errors reach the caller, which is the click handler,
                                // the key handler or the double-click handler that shows them.
                                throw;
                            }
                        }
                    }
                }
                else {
                    throw new AppException( "Error.OrderNotFound" );
                }
            }
        }

        //更新订单操作
        private void btnUpdate_Click( object sender, EventArgs e ) {
            // The update button opens amend without quantity focus or advanced settings.
            this.openUpdateOrderScreen(this.viewOutstandOrder,false,false);
        }

        //更新订单操作
        private void openUpdateOrderScreen(ViewOrders a_view, bool a_focus_qty, bool a_update_adv_setting) {
            // Amend and cancel share the MTS.OrderUpdateCancel access right.
            UIMainForm.activeMainForm.checkFunctionAccess( "MTS.OrderUpdateCancel" );

            DataRow l_order = a_view.grid.getSelectedRow();

            if(l_order != null) {
                // External orders cannot be amended here, only cancelled.
                if(l_order["sys_type"].ToString() == "E") {
                    throw new AppException("Error.OnlyOrderCancelAllowed");
                }

                // A new update view is built for each request. Its focus and advanced-setting
                // flags are set before the order is loaded.
                ViewOrderUpdate l_view = new ViewOrderUpdate();
                l_view.focusQty = a_focus_qty;
                l_view.updateAdvSettingWhenOpen = a_update_adv_setting;
                l_view.retrieveOrderById(l_order["order_id"].ToString());
                UIForm l_form = UIForm.createDialog(l_view);
                // Shown modally over this screen's form, so the method returns only after the
                // dialog closes.
                l_form.ShowDialog(ClientLib.findForm(this));
                return;
            }
            else {
                throw new AppException("Error.OrderNotFound");
            }
        }

        private void portfolioReceiver_MessageReceived( object sender, lib.streaming.BroadcastReceiverEventArgs e ) {
            // Portfolio messages feed both the holdings and the trades view, so today's trades
            // update while the trades tab is hidden.
            this.viewPortfolio.handleMessageReceived(e);
            this.viewTrades.handleMessageReceived(e);
        }

        private void clOrderReceiver_MessageReceived( object sender, lib.streaming.BroadcastReceiverEventArgs e ) {
            // Client order messages go to the portfolio view only.
            this.viewPortfolio.handleMessageReceived(e);
        }

        private void viewOutstandOrder_OrderUpdated( object sender, ViewOrders.OrderEventArgs e ) {
            // Streamed changes to outstanding orders are pushed to the portfolio view at once.
            this.refreshOutstanding();
        }

        private void taskShortcut_ActionPerformed( object sender, EventArgs e ) {
            // Opens the shortcut setup as its own function screen.
            UIMainForm.activeMainForm.startFunction( "MTS.OrderInputShortcut" );
        }

        private void ViewClientPosition_FormKeyDown( object sender, KeyEventArgs e ) {
            // Keys handled by a child control are left alone.
            if(e.Handled) {
                return;
            }

            if(e.KeyData == Keys.Escape) {
                e.Handled = true;
                // Escape jumps to the nearest order input screen in the same form group, if one is
                // open.
                UIView l_input_view = UILib.focusLeftTopestView( this.formGroupCode, typeof( ViewOrderInput ) );
                if(l_input_view != null) {
                    ClientLib.setFirstControlFocus( l_input_view );
                }
                
            }
            else {
                // The pressed keys are compared as the enum's text form, so a stored
                // shortcut_key_code must match that text exactly, for example "F2" for F2 alone.
                string l_key_code = e.KeyData.ToString();

                // Every shortcut row whose key matches opens an order screen; two rows on the same
                // key open two.
                foreach(DataRow l_data in MTSClientInfo.tableOrderInputShortcut.Rows) {
                    if(l_data["shortcut_key_code"].ToString() == l_key_code) {
                        string l_exchange = l_data["exchange_code"].ToString();
                        string l_bs = l_data["bs_flag"].ToString();
                        string l_product_code = l_data["product_code"].ToString();
                        string l_order_type = l_data["order_type"].ToString();
                        string l_acc = l_data["client_acc_code"].ToString();
                        // Price and quantity from the shortcut row are converted to decimals
                        // before the order screen is filled.
                        decimal l_price = Library.toDecimal( l_data["price"] );
                        decimal l_qty = Library.toDecimal( l_data["qty"] );

                        e.Handled = true;
                        this.openNewOrderInputScreen( l_bs,  l_exchange, l_product_code, l_acc, l_order_type, l_price, l_qty );
                    }
                }
            }

            if(e.Handled) {
                return;
            }

            // Update and cancel shortcuts act only while the today or outstanding orders tab is
            // selected.
            OrderInputShortcutKeys l_shortcut = MTSClientInfo.getOrderInputShortcutKeys();

            TabPage l_page = this.pagesInfo.SelectedTab;
            ViewOrders l_view = null;

            if(l_page == this.pageOrders) {
                l_view = this.viewOrder;
            }
            else if(l_page == this.pageOutstandOrders) {
                l_view = this.viewOutstandOrder;
            }

            // KeyData includes modifiers, so the configured key must match with the same Shift,
            // Ctrl or Alt state.
            if(e.KeyData == l_shortcut.OrderUpdate && l_view != null) {
                e.Handled = true;
                this.openUpdateOrderScreen(l_view, false, false);
            }
            else if(e.KeyData == l_shortcut.OrderCancel && l_view != null) {
                e.Handled = true;
                this.openCancelOrderScreen(l_view);
            }
        }

        private void ViewClientPosition_Load( object sender, EventArgs e ) {
            // The account box has focus when the screen opens.
            ClientLib.setFocus( this, this.txtCacc );
        }

        /// <summary>
        /// getCurrentCacc throws when no account is loaded. Buy passes the default exchange, null
        /// product and order type, and -1 for price and quantity.
        /// </summary>
        private void taskBuy_ActionPerformed( object sender, EventArgs e ) {
            this.openNewOrderInputScreen(
                BSFlag.Buy,
                MTSClientInfo.getUserDefaultExchangeCode(),
                null,
                this.getCurrentCacc()["client_acc_code"].ToString(),
                null,
                -1,
                -1
            );
        }

        /// <summary>
        /// Same as buy with the sell flag.
        /// </summary>
        private void taskSell_ActionPerformed( object sender, EventArgs e ) {
            this.openNewOrderInputScreen( 
                BSFlag.Sell,
                MTSClientInfo.getUserDefaultExchangeCode(),
                null,
                this.getCurrentCacc()["client_acc_code"].ToString(),
                null,
                -1,
                -1
            );
        }

        /// <summary>
        /// Gathers layout and font settings for each portfolio view and order grid, plus the
        /// product group and the hidden-input state, into one Setting object serialised as XML.
        /// </summary>
        public override string getMiscSettings() {
            Setting l_setting = new Setting();
            // Only portfolio views already created are saved; a group never shown has no settings
            // to write.
            IViewClientPortfolio l_view = this.findPortfolioView( "EQTY" );
            if ( l_view != null ) {
                l_setting.securitiesPortfolioSetting = l_view.getMiscSettings();
            }
            l_view = this.findPortfolioView( "FUT_OPT" );
            if ( l_view != null ) {
                l_setting.futOptPortfolioSetting = l_view.getMiscSettings();
            }
            l_setting.osOrderColumns = viewOutstandOrder.grid.getColumnSettings();
            l_setting.osOrderFont = viewOutstandOrder.grid.getFontSetting();
            l_setting.todayOrderColumns = viewOrder.grid.getColumnSettings();
            l_setting.todayOrderFont = viewOrder.grid.getFontSetting();
            l_setting.todayTradeColumns = viewTrades.grid.getColumnSettings();
            l_setting.todayTradeFont = viewTrades.grid.getFontSetting();
            l_setting.productTypeGroup = Library.toString( txtProductTypeGrp.SelectedValue );
            // hideInput is true when the account box is disabled, which matches the menu toggle.
            l_setting.hideInput = !this.txtCacc.Enabled;
            return Library.toXml( l_setting );
        }

        public override void setMiscSettings( string a_setting ) {
            // Base settings are applied before this screen's own XML is read.
            base.setMiscSettings(a_setting);

            // A null or unparsable setting leaves the current layout unchanged.
            Setting l_setting = ( Setting )Library.readObjectFromXml( a_setting, typeof( Setting ), null );
            if ( l_setting != null ) {
                // The product group is applied first because the change handler creates and shows
                // that portfolio view; the calls after it rely on viewPortfolio being set.
                if ( ! Library.isEmpty( l_setting.productTypeGroup ) ) {
                    txtProductTypeGrp.SelectedValue = l_setting.productTypeGroup;
                }
                if ( ! Library.isEmpty( l_setting.securitiesPortfolioSetting ) ) {
                    // getPortfolioView creates the view if needed so its saved settings are
                    // applied even before it is shown.
                    getPortfolioView( "EQTY" ).setMiscSettings( l_setting.securitiesPortfolioSetting );
                }
                if ( ! Library.isEmpty( l_setting.futOptPortfolioSetting ) ) {
                    getPortfolioView( "FUT_OPT" ).setMiscSettings( l_setting.futOptPortfolioSetting );
                }
                viewPortfolio.setMiscSettings( l_setting.portfolioColumns );
                // Column and font settings are restored for the three grids whose settings
                // getMiscSettings saves.
                viewOutstandOrder.grid.populateColumnSettings( l_setting.osOrderColumns );
                viewOutstandOrder.grid.setFontSetting( l_setting.osOrderFont );
                viewOrder.grid.populateColumnSettings( l_setting.todayOrderColumns );
                viewOrder.grid.setFontSetting( l_setting.todayOrderFont );
                viewTrades.grid.populateColumnSettings( l_setting.todayTradeColumns );
                viewTrades.grid.setFontSetting( l_setting.todayTradeFont );
                // hideInput disables the account box and keeps the context menu tick in step with
                // it.
                txtCacc.Enabled = ! l_setting.hideInput;
                this.menuHideAcc.Checked = l_setting.hideInput;
            }
        }
        #endregion

        /// <summary>
        /// Only the Return key starts a lookup from the box.
        /// </summary>
        private void txtCacc_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Return) {
                this.preDoFind();
            }
        }

        /// <summary>
        /// Runs when the client search control finishes, through the callback set in init.
        /// </summary>
        private void txtCacc_ClientSearchCallback() {
            this.preDoFind();
        }

        /// <summary>
        /// Normalises the typed code and runs a user lookup when it names a different account. All
        /// errors are shown and logged here, so typing never raises an exception.
        /// </summary>
        private void preDoFind() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                // The typed code is normalised first; if it resolves to the account already
                // loaded, no new lookup or audit entry is made.
                this.txtCacc.setClientAccCode(this.txtCacc.getFormattedClientAccCode());
                if(this.txtCacc.lastValidCaccId != this.findCurrentCaccId()) {
                    this.doFind();
                }
            }
            catch(Exception exp) {
                // Failures here are logged explicitly because doFind's own audit entry only covers
                // exceptions raised inside it.
                logAuditTrail(exp);
                // After logging, the error is shown to the user with the screen as owner.
                ClientLib.errHandle(this, exp);
            }
            finally {
                Cursor.Current = Cursors.Default;
                // The text is selected and focus returned even after an error, so the next code
                // can be typed straight away.
                this.txtCacc.SelectAll();
                ClientLib.setFocus(this, this.txtCacc);
            }
        }

        /// <summary>
        /// Sends side, account, product, price and quantity to an open order input screen in this
        /// form group, or opens a new one when none accepts them. An empty exchange or product may
        /// be filled from a price quote view.
        /// </summary>
        public void openNewOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty) {
            string l_exch = a_exchange;
            string l_product = a_product_code;

            // When exchange or product is missing, they are taken from the top-left price quote
            // view in this form group, but only if that product can be looked up.
            if(MTSClientInfo.CurrentFeature.AutoFillProductWhenPortfolioBS && (Library.isEmpty(l_exch) || Library.isEmpty(l_product))) {
                // Only quote views open in this screen's form group are considered, and the
                // left-top-most one is used.
                ViewPriceQuoteDetailVELTEVEL l_view = (ViewPriceQuoteDetailVELTEVEL) UILib.findLeftTopestView( UIMainForm.activeMainForm.findOpenedUIFunctionFormsView( this.formGroupCode, typeof( ViewPriceQuoteDetailVELTEVEL ) ) );
                if ( l_view != null ) {
                    bool l_found;
                    try {
                        // The lookup result is not used. A lookup that throws only means the quote
                        // view's product is not taken.
                        MTSClientInfo.getProductByCode( l_view.currentExchange, l_view.currentProductCode );
                        l_found = true;
                    }
                    catch ( Exception ) {
                        l_found = false;
                    }
                    if ( l_found ) {
                        l_exch = l_view.currentExchange;
                        l_product = l_view.currentProductCode;
                    }
                }
            }

            int l_auto_to_next = MTSClientInfo.fillDataToOrderInputScreen(
                                    this,
                                    this.formGroupCode,
                                    a_client_acc_code,
                                    a_bs,
                                    null,
                                    l_exch,
                                    l_product,
                                    a_price,
                                    a_qty,
                                    null,
                                    false);

            // A return value of 0 means no open order input screen took the data, so a new one is
            // opened and filled.
            if (l_auto_to_next == 0) {
                // A new input form is opened for the exchange and side, and the account is passed
                // through getDefaultClientAcc.
                ViewOrderInput l_view = orderInputViewFactory.showOrderInputForm(l_exch, false, a_bs);
                l_view.setValue(
                    a_bs,
                    l_exch,
                    l_product,
                    MTSClientInfo.getDefaultClientAcc(a_client_acc_code),
                    a_order_type,
                    a_price,
                    a_qty,null,null,null, DateTime.MinValue
                );
                // Lets pending UI messages run so the order screen finishes reacting to the new
                // account before focus is set.
                Application.DoEvents();     //使update客户板块后有足够的时间让Product PriceRanges等一些地方反应，准备下一步setFocus 做输入；
                // Focus moves to the order screen so typing can continue there.
                l_view.setFocus();
            }
        }

        private IViewClientPortfolio findPortfolioView(string a_product_type_group) {
            string l_class_name = findPortfolioClassName( a_product_type_group );
            // Views are cached by class name, so two product type groups configured with the same
            // class share one view.
            return ( IViewClientPortfolio )this.portfolioViews[l_class_name];
        }

        /// <summary>
        /// FUT_OPT picks the futures and options class name. Any other value, including EQTY or an
        /// empty string, picks the securities class.
        /// </summary>
        private string findPortfolioClassName(string a_product_type_group) {
            string l_class_name;
            if (a_product_type_group == "FUT_OPT") {
                l_class_name = MTSClientInfo.CurrentFeature.ClientPorfolioPageFO;
            }
            else {
                l_class_name = MTSClientInfo.CurrentFeature.ClientPorfolioPage;
            }
            return l_class_name;
        }

        /// <summary>
        /// Subclasses can override this to host a different account info view on the Info tab.
        /// </summary>
        protected virtual string findInfoClassName() {
            return "obmeno.ui.ViewClientAccInfo";
        }

        /// <summary>
        /// Returns the cached portfolio view for a group, or creates it by reflection. A new view
        /// is docked into the portfolio tab, initialised and cached under its class name.
        /// </summary>
        private IViewClientPortfolio getPortfolioView(string a_product_type_group) {
            IViewClientPortfolio l_view = this.findPortfolioView(a_product_type_group);

            if (l_view == null) {
                string l_classname = this.findPortfolioClassName(a_product_type_group);
                // getType resolves the configured name. A name that cannot be resolved fails in
                // CreateInstance and is not caught here.
                Type l_type = Library.getType(l_classname);
                // A configured class that does not implement IViewClientPortfolio gives an
                // exception, not a blank tab.
                l_view = Activator.CreateInstance(l_type) as IViewClientPortfolio;
                if (l_view != null) {
                    // setParent runs before the control is added, so the view knows this screen
                    // before it initialises.
                    l_view.setParent(this);
                    Control l_ctrl = l_view as Control;
                    if (l_ctrl != null) {
                        l_ctrl.Dock = DockStyle.Fill;
                        this.pagePortfolio.Controls.Add(l_ctrl);
                    }
                    UIControl l_uiCtrl = l_view as UIControl;
                    if (l_uiCtrl != null) {
                        // Only views that are UIControls get initializeUI. Other Control types are
                        // added as they are.
                        l_uiCtrl.initializeUI();
                    }
                    debugOut("portfolio page class = " + l_type.Name);
                }
                else {
                    throw new Exception("Class " + l_classname + " must implement interface IViewClientPortfolio");
                }
                // The new view is cached only after it has been added and initialised, so later
                // lookups reuse it.
                this.portfolioViews[l_classname] = l_view;
            }

            return l_view;
        }

        /// <summary>
        /// Creates the info view on first use from findInfoClassName and docks it into the Info
        /// tab.
        /// </summary>
        private IViewClientAccInfo getInfoView() {
            IViewClientAccInfo l_view = this.infoView;
            if (l_view == null) {
                string l_classname = this.findInfoClassName();
                Type l_type = Library.getType(l_classname);
                // A class that does not implement IViewClientAccInfo gives null, and no error is
                // raised.
                l_view = Activator.CreateInstance(l_type) as IViewClientAccInfo;
                if (l_view != null) {
                    Control l_ctrl = l_view as Control;
                    if (l_ctrl != null) {
                        l_ctrl.Dock = DockStyle.Fill;
                        this.pageInfo.Controls.Add(l_ctrl);
                    }
                    UIControl l_uiCtrl = l_view as UIControl;
                    if (l_uiCtrl != null) {
                        l_uiCtrl.initializeUI();
                    }
                }
                // Caches the result even when the class does not implement the interface, so a
                // null view is not created again.
                this.infoView = l_view;
            }
            return l_view;
        }

        /// <summary>
        /// Makes the group's portfolio view current. Earlier views stay on the tab behind it and
        /// keep their own data.
        /// </summary>
        private void showPortfolioPage(string a_product_type_group) {
            IViewClientPortfolio l_view = this.getPortfolioView(a_product_type_group);
            Control l_ctrl = l_view as Control;
            if (l_ctrl != null) {
                l_ctrl.Dock = DockStyle.Fill;
                l_ctrl.Visible = true;
                // Views for all product groups stay on the tab; the selected one is brought to the
                // front and becomes viewPortfolio.
                l_ctrl.BringToFront();
            }
            this.viewPortfolio = l_view;
        }

        /// <summary>
        /// Makes the info view visible on the Info tab and stores it in viewClientAcc for
        /// refreshPage.
        /// </summary>
        private void showInfoPage() {
            IViewClientAccInfo l_view = this.getInfoView();
            Control l_ctrl = l_view as Control;
            if (l_ctrl != null) {
                l_ctrl.Dock = DockStyle.Fill;
                l_ctrl.Visible = true;
                l_ctrl.BringToFront();
            }
            this.viewClientAcc = l_view;
        }

        /// <summary>
        /// Each checkbox change rebuilds the today order row filter from both boxes.
        /// </summary>
        private void cbAckOrder_CheckedChanged(object sender, EventArgs e) {
            setTodayOrderFilter();
        }

        private void cbUnAckOrder_CheckedChanged(object sender, EventArgs e) {
            setTodayOrderFilter();
        }

        /// <summary>
        /// The filter is set on the DefaultView of the table the today grid holds at the time of
        /// the change.
        /// </summary>
        private void setTodayOrderFilter() {
            StringBuilder l_sb = new StringBuilder();

            if(cbAckOrder.Checked) {
                // Each checked box adds an OR clause, for example both checked give "acknowledged
                // = 'Y' or acknowledged = 'N'".
                Library.joinString(l_sb, " or ", "acknowledged = 'Y'");
            }
            if(cbUnAckOrder.Checked) {
                Library.joinString(l_sb, " or ", "acknowledged = 'N'");
            }

            if(Library.isEmpty(l_sb.ToString())) {
                // With neither box checked a filter that never matches is used, so the grid is
                // empty rather than unfiltered.
                this.viewOrder.dataTable.DefaultView.RowFilter = "1=2"; // 什么也不选
            }
            else {
                this.viewOrder.dataTable.DefaultView.RowFilter = l_sb.ToString();
            }
        }

        private void btnAckOrder_Click(object sender, EventArgs e) {
            // Acknowledgement acts on the selected today order only.
            DataRow l_order = viewOrder.grid.getSelectedRow();
            if(l_order != null) {
                // External orders cannot be acknowledged from here.
                if (l_order["sys_type"].ToString() == "E") {
                    throw new AppException("Error.CannotAccessExternalOrder");
                }

                ITradingEngine l_service = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                // The request goes to the trading engine by order id, and the grid is not changed
                // here.
                l_service.acknowledgeOrder(l_order["order_id"].ToString());
            }
            else {
                throw new AppException("Error.OrderNotFound");
            }
        }

        private void btnCopySame_Click(object sender, EventArgs e) {
            DataRow l_order = viewOrder.grid.getSelectedRow();
            if(l_order != null) {
                // The selected order and this form group are handed to the journal's same-order
                // routine.
                ViewOrderJournal.inputSameOrder(this, this.formGroupCode, l_order);
            }
            else {
                throw new AppException("Error.OrderNotFound");
            }
        }

        private void btnUnackOrder_Click(object sender, EventArgs e) {
            DataRow l_order = viewOrder.grid.getSelectedRow();
            if(l_order != null) {
                if (l_order["sys_type"].ToString() == "E") {
                    throw new AppException("Error.CannotAccessExternalOrder");
                }

                ITradingEngine l_service = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                // Unacknowledgement follows the same rules as acknowledgement: internal orders
                // only, sent by order id.
                l_service.unacknowledgeOrder(l_order["order_id"].ToString());
            }
            else {
                throw new AppException("Error.OrderNotFound");
            }
        }

        /// <summary>
        /// A group change brings its portfolio view to the front and reloads the portfolio tab.
        /// With no account loaded this clears all views through refreshPage's empty branch, and
        /// errors are shown rather than thrown.
        /// </summary>
        private void txtProductTypeGrp_SelectedValueChanged(object sender, EventArgs e) {
            try {
                this.showPortfolioPage(Library.toString( txtProductTypeGrp.SelectedValue ) );
                this.refreshPage(this.pagePortfolio);
            }
            catch(Exception exp) {
                ClientLib.errHandle(this, exp);
            }
        }

        // 解除/挂起 订单
        private void btnHoldRelease_Click(object sender, EventArgs e) {
            // Only this site needs the separate hold/release access check; other sites rely on the
            // button being shown.
            if (AppInfo.CurrentSecuritySession.site_id == "FENDATRA") {
                UIMainForm.activeMainForm.checkFunctionAccess("MTS.OrderHoldRelease");
            }

            DataRow l_order = viewOutstandOrder.grid.getSelectedRow();
            if(l_order != null) {
                if (l_order["sys_type"].ToString() == "E") {
                    throw new AppException("Error.CannotAccessExternalOrder");
                }

                string l_order_id = l_order["order_id"].ToString();
                string l_order_no = l_order["order_no"].ToString();
                // The current status is handed to holdOrder along with the id.
                string l_status = l_order["order_status"].ToString();

                // An order on hold is released after confirmation; any other order is put on hold
                // at once with its current status.
                if(l_order["hold_flag"].ToString() == HoldFlag.OnHold) {
                    if(ClientLib.showConfirm(this, ClientInfo.msg("Msg.ReleaseHoldOrder") + " (" + l_order_no + ")", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        ViewOrderJournal.releaseHoldOrder(l_order_id);
                    }
                }
                else {
                    ViewOrderJournal.holdOrder(l_order_id, l_status);
                }
            }
            else {
                throw new AppException("Error.OrderNotFound");
            }
        }


        private void taskSendDoc_ActionPerformed(object sender, EventArgs e) {
            // Assumes an account is loaded; with none loaded, indexing currentCacc throws.
            DataRow l_cacc = this.currentCacc;

            // The dialog is prefilled from the row's email, fax, mobile and notification language,
            // each passed with true as the second argument.
            ViewSendDoc l_view = new ViewSendDoc();
            l_view.clientAccId = l_cacc["client_acc_id"].ToString();
            l_view.setEmailTo(l_cacc["email"].ToString(),true);
            l_view.setFaxNo(l_cacc["fax"].ToString(), true);
            l_view.setPhoneNo(l_cacc["mobile"].ToString(), true);
            l_view.setLanguage(l_cacc["notify_lang"].ToString(), true);
            l_view.ShowDialog(this);
        }

        //导出这个客户的当天成交记录
        private void taskExportTodayTrade_ActionPerformed(object sender, EventArgs e) {
            try {
                // Reloads trades directly because a tab marked loaded would otherwise keep an
                // earlier snapshot.
                this.refreshPage(this.pageTrades);      // 因为refreshPage成交时记录会在loaded 中，下一次会不刷新，
                                                        //这里主动Refresh，
                this.viewTrades.refreshNominal();
                ReportParam l_param = new ReportParam();
                l_param.reportKey = "mts.report.RptCaccTodayTrades";
                // The report works on a copy, so sorting does not disturb the grid's own table.
                DataTable l_data = viewTrades.dataTable.Copy();
                // Nothing is reported when the account has no trades today.
                if(l_data == null || l_data.Rows.Count < 1) {    //判断客户成交资料大于0行，否则退出。
                    return;
                }
                // The sorted copy orders the report rows by currency, exchange, product and side.
                l_data.DefaultView.Sort = "ccy, exchange_code, product_code, bs_flag";
                DataTable l_tbl = l_data.DefaultView.ToTable();
                l_param.dataSource = new DataSet();
                l_param.dataSource.Tables.Add(l_tbl);
                // ToTable keeps the source table's name, so the name taken from the copy matches
                // the table added to the data set.
                l_param.dataMember = l_data.TableName;
                // The server renders the report, and the client only loads and previews the
                // returned document bytes.
                IReportService l_service = (IReportService)ObjectRepository.getServerService(ServiceNames.REPORT);
                ReportData l_report_data = l_service.getReport(l_param);
                MemoryStream l_stream = new MemoryStream(l_report_data.data);
                // The report document is loaded from the start of the returned bytes.
                l_stream.Position = 0L;
                UIActiveReport l_report = new UIActiveReport();
                l_report.activeReport.Document.Load(l_stream);
                UIViewReportPreview.showReport(l_report);
            }
            catch(Exception exp) {
                ClientLib.errHandle(this, exp);
            }
        }

        /// <summary>
        /// The state changed here is saved as hideInput by getMiscSettings and restored by
        /// setMiscSettings.
        /// </summary>
        private void menuHideAcc_Click(object sender, EventArgs e) {
            try {
                // Toggles the account box and keeps the menu tick in step; setMiscSettings saves
                // this state as hideInput.
                if ( this.txtCacc.Enabled ) {
                    this.menuHideAcc.Checked = true;
                    this.txtCacc.Enabled = false;
                }
                else {
                    this.menuHideAcc.Checked = false;
                    this.txtCacc.Enabled = true;
                }
            }
            catch(Exception exp) {
                ClientLib.errHandle(this, exp);
            }
        }

        /// <summary>
        /// The click count comes from the mouse event, so a triple click also counts as a
        /// double-click.
        /// </summary>
        private void viewOutstandOrder_RowClick( object sender, MouseEventArgs e ) {
            // Only double clicks or more are handled; a single click just selects the row.
            if(e.Clicks > 1) {
                this.handleOrderDoubleClick( this.viewOutstandOrder, e );
            }
        }

        private void viewOrder_RowClick( object sender, MouseEventArgs e ) {
            if(e.Clicks > 1) {
                this.handleOrderDoubleClick( this.viewOrder, e );
            }
        }

        /// <summary>
        /// Attached only while the loaded account's portfolio is hidden, and it blocks selection of
        /// that tab alone.
        /// </summary>
        private void tabPortfolio_DisableSelecting( object sender, TabControlCancelEventArgs e) {
            // Selection of every other tab goes ahead unchanged.
            if(e.TabPage == this.pagePortfolio) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The approval journal function form must be obtainable from the main form. Button
        /// visibility is tied to access to it.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e) {
            // Approval goes through the approval journal's own view, so the action follows that
            // screen's rules and checks.
            IViewOrderApproval l_view = (IViewOrderApproval)UIMainForm.activeMainForm.getFunctionForm( "MTS.OrderApprovalJournal" ).view;
            DataRow l_order = viewOutstandOrder.grid.getSelectedRow();
            if ( l_order == null ) {
                throw new AppException("Error.OrderNotFound");
            }
            // Approval is by order id, and this screen does not change the row itself.
            l_view.approveOrder( l_order["order_id"].ToString() );
        }

        private void btnReject_Click(object sender, EventArgs e) {
            // Rejection uses the same approval journal view and the same selection rule as
            // approval.
            IViewOrderApproval l_view = (IViewOrderApproval)UIMainForm.activeMainForm.getFunctionForm( "MTS.OrderApprovalJournal" ).view;
            DataRow l_order = viewOutstandOrder.grid.getSelectedRow();
            if ( l_order == null ) {
                throw new AppException("Error.OrderNotFound");
            }
            l_view.rejectOrder( l_order["order_id"].ToString() );
        }



        /// <summary>
        /// Both pickers reload the selected tab directly, bypassing pageLoaded, even when that tab
        /// is not the history tab.
        /// </summary>
        private void dateFrom_ValueChanged( object sender, EventArgs e ) {
            // Any date change reloads the selected tab, whichever tab it is.
            this.refreshPage(this.pagesInfo.SelectedTab);
        }

        private void dateTo_ValueChanged( object sender, EventArgs e ) {
            this.refreshPage(this.pagesInfo.SelectedTab);
        }

        private void btnStaffOption_Click(object sender, EventArgs e) {
            this.displayBrowser("StaffOption");
        }

        private void btnMyAccount_Click(object sender, EventArgs e) {
            this.displayBrowser("MyAccount");
        }

        /// <summary>
        /// Opens the web statement view for the loaded account in the given mode, as a new dialog
        /// or by re-showing its existing form.
        /// </summary>
        private void displayBrowser( string a_web_mode ) {
            // Throws when no account is loaded, before any browser view is created.
            string l_client_acc_id = this.getCurrentCaccId();

            if(!Library.isEmpty(l_client_acc_id)) {
                ViewWebStatement l_view = new ViewWebStatement( "750,500", l_client_acc_id, a_web_mode );
                l_view.initializeUI();
                UIForm l_form = l_view.FindForm() as UIForm;
                // A view not yet hosted is put into a new dialog; one already hosted is shown
                // again and activated.
                if(l_form == null) {
                    l_form = UIFunctionForm.createDialog( l_view );
                    // The new dialog is shown through the main form with a manual start position.
                    UIMainForm.activeMainForm.showForm( l_form, false, FormStartPosition.Manual );
                }
                else {
                    l_form.Show();
                    l_form.Activate();
                }
            }
        }

        /// <summary>
        /// Fills placeholders in a file path and its arguments with the account, a time-based
        /// token, the language and the site, then starts that file as a process.
        /// </summary>
        public static void showClientFile( object a_control, string a_client_acc_id, string a_file, string a_file_args ) {
            try {
                IDictionary l_var = new Hashtable();
                l_var["client_acc_code"] = a_client_acc_id;
                // The token is built from the server time and the account id together with the
                // configured key, so it changes over time.
                l_var["pelvodex_token"] = Library.createValidToken( UIMainForm.activeMainForm.serverClock.getServerTime(), a_client_acc_id + ClientInfo.CurrentFeature.EncryptionKey );
                l_var["language"] = ClientInfo.CurrentLanguage;
                // The site id goes into the template values together with the language.
                l_var["site"] = AppInfo.CurrentSecuritySession.site_id;

                string l_file_name = a_file;
                // Placeholders in the file path and arguments are filled from the same values, so
                // both can refer to the account, token, language or site.
                l_file_name = TemplateConvertor.convertTemplate( l_file_name, l_var );

                // File.Exists returns false for an empty or invalid path as well, and that case
                // also ends as FileNotFoundException.
                if(System.IO.File.Exists( l_file_name )) {
                    System.Diagnostics.ProcessStartInfo l_info = new System.Diagnostics.ProcessStartInfo();
                    l_info.FileName = l_file_name;
                    string l_args = a_file_args;
                    l_args = TemplateConvertor.convertTemplate( l_args, l_var );
                    l_info.Arguments = l_args;
                    System.Diagnostics.Process.Start( l_info );
                }
                else {
                    // A missing file raises FileNotFoundException, which is caught below and shown
                    // as an error.
                    throw new System.IO.FileNotFoundException( l_file_name );
                }
            }
            catch(System.IO.FileNotFoundException e) {
                // Only the missing-file case is caught. Errors from template conversion or from
                // starting the process propagate to the caller.
                Library.errHandle("ViewClientAccBase", e);
                ClientLib.showError(a_control as Control, ClientInfo.msg("Error.NoFile") + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// Persisted layout for this screen, written by getMiscSettings and read back by
        /// setMiscSettings. A new instance starts with productTypeGroup set to EQTY.
        /// </summary>
        public class Setting
        {
            /// <summary>
            /// Only read, in setMiscSettings, where it is passed to the current portfolio view.
            /// getMiscSettings does not assign it.
            /// </summary>
            public string portfolioColumns;
            public string securitiesPortfolioSetting;
            public string futOptPortfolioSetting;
            public string osOrderColumns;
            public string todayOrderColumns;
            public string todayTradeColumns;
            public string osOrderFont;
            public string todayOrderFont;
            public string todayTradeFont;
            /// <summary>
            /// True means the account box was disabled when the settings were saved.
            /// </summary>
            public bool hideInput;
            /// <summary>
            /// Product type group for displaying portfolio, Valid values: EQTY, FUT_OPT
            /// </summary>
            public string productTypeGroup = "EQTY";
        }

        #region VisibleChanged
        /// <summary>
        /// Shown again: the page selected is loaded when it is not yet for the account shown.
        /// </summary>
        protected void ViewClientPositionP_VisibleChanged(object sender, EventArgs e) {
            // Does nothing until the tab strip exists and has a selected tab. Otherwise it reloads
            // the selected tab only when it is not yet loaded for the current account.
            if (this.Visible && this.pagesInfo != null && this.pagesInfo.SelectedTab != null) {
                this.refreshCurrentPage();
            }
        }
        #endregion
	}

}
