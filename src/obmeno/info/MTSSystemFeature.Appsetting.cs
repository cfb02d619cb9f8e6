using System;
using System.Runtime.CompilerServices;
using lib.info;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// The part of the system feature switches that reads the client's settings (appSettings of
    /// obmeno.exe.config), and the connection switches of the main form.
    /// </summary>
    public partial class MTSSystemFeature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetAppsetting(string a_key)
        {
            return ClientInfo.getSetting(a_key);
        }

        /// <summary>A Boolean switch: the setting read as true/false, a_default when it is not set or not a Boolean.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool GetAppsetting(string a_key, bool a_default)
        {
            bool l_value;
            return Boolean.TryParse(GetAppsetting(a_key), out l_value) ? l_value : a_default;
        }

        /// <summary>The setting converted, or the default of T when a_isEmpty says it is empty.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected T GetAppsetting<T>(string a_key, Func<string, bool> a_isEmpty, Func<string, T> a_convert)
        {
            string l_value = GetAppsetting(a_key);
            return a_isEmpty(l_value) ? default(T) : a_convert(l_value);
        }

        public string PriceQuoteServer { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("PriceQuoteServer"); } }

        public string MarketDepthQuoteServer { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("MarketDepthQuoteServer"); } }

        /// <summary>The file type (extension) the IPO maintenance screen exports its applications as.</summary>
        public string IPOExportFormat { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("IPOExportFormat"); } }

        public int AutoSocketConnectorReconnectCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<int>("AutoSocketConnectorReconnectCount", s => String.IsNullOrEmpty(s), s => Library.toInt(s)); } }

        public int AFEAutoFillListenerPort { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<int>("AFEAutoFillListenerPort", s => String.IsNullOrEmpty(s), s => Library.toInt(s)); } }

        #region switches of the screens
        public bool AllowCancelReplaceOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("AllowCancelReplaceOrder", false); } }
        public bool AllowGenPwdOnClientSetup { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("AllowGenPwdOnClientSetup", true); } }
        public bool AllowRegenPwdOnClientSetup { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("AllowRegenPwdOnClientSetup", true); } }
        public bool AllowLocalMarketOnGlobalOrderInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("AllowLocalMarketOnGlobalOrderInput", false); } }
        public bool AutoIVRSLoginId { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("AutoIVRSLoginId", false); } }
        public bool AutoSelectOrderQty { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("AutoSelectOrderQty", true); } }
        public bool ChangeHoldReleaseCondWhenUpdateOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ChangeHoldReleaseCondWhenUpdateOrder", false); } }
        public bool ChangePriceQuoteWhenUpdateOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ChangePriceQuoteWhenUpdateOrder", true); } }
        public bool ClearOrderInputShortcutValues { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ClearOrderInputShortcutValues", false); } }
        public bool ExternalSysDataSync { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ExternalSysDataSync", false); } }
        public bool HoldReleaseQueuedOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("HoldReleaseQueuedOrder", false); } }
        public bool IPOAdvInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("IPOAdvInput", false); } }
        public bool InputApproveReason { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("InputApproveReason", false); } }
        public bool InputIPOByDeposit { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("InputIPOByDeposit", false); } }
        public bool MarketOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("MarketOrder", false); } }
        public bool OrderInputShortcutInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("OrderInputShortcutInput", false); } }
        public bool PriceQuoteAutoFillSwapBS { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("PriceQuoteAutoFillSwapBS", false); } }
        public bool PriceQuoteAutoFillMktSwapBS { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("PriceQuoteAutoFillMktSwapBS", false); } }
        public bool PriceQuoteAutoFillQtyFull { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("PriceQuoteAutoFillQtyFull", false); } }
        public bool ShowApproveRejectBtnOnPortfolioEnq { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ShowApproveRejectBtnOnPortfolioEnq", false); } }
        public bool ShowHoldReleaseBtnOnPortfolioEnq { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ShowHoldReleaseBtnOnPortfolioEnq", false); } }
        public bool ShowOrderUpdateConfirmation { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ShowOrderUpdateConfirmation", true); } }
        public bool ShowPriceWhenCopyOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ShowPriceWhenCopyOrder", true); } }
        public bool ShowPriceWhenSellPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ShowPriceWhenSellPortfolio", true); } }
        public bool ShowSelfOrderJournalOrders { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("ShowSelfOrderJournalOrders", false); } }
        public bool UseBatchPinGen { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("UseBatchPinGen", false); } }
        public bool UseLiteLoginForWebUser { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("UseLiteLoginForWebUser", false); } }
        public bool WarningConfirmationDefault { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("WarningConfirmationDefault", true); } }

        /// <summary>Milliseconds before a held up/down button starts repeating.</summary>
        public int AutoClickUpDownButtonDelayInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.IsNullOrEmpty(this.GetAppsetting("AutoClickUpDownButtonDelayInterval")) ? 500 : Library.toInt(this.GetAppsetting("AutoClickUpDownButtonDelayInterval")); } }
        /// <summary>The clicks on a price quote that fill the order input screen.</summary>
        public int AutoFillMouseClickCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.IsNullOrEmpty(this.GetAppsetting("AutoFillMouseClickCount")) ? 2 : Library.toInt(this.GetAppsetting("AutoFillMouseClickCount")); } }
        public int ExPQConnectorPort { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.IsNullOrEmpty(this.GetAppsetting("ExPQConnectorPort")) ? 0 : Library.toInt(this.GetAppsetting("ExPQConnectorPort")); } }
        /// <summary>Seconds between the refreshes of the futures and options portfolio summary.</summary>
        public int FuturesOptionsPortfolioAutoRefreshSummary { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.IsNullOrEmpty(this.GetAppsetting("FuturesOptionsPortfolioAutoRefreshSummary")) ? 5 : Library.toInt(this.GetAppsetting("FuturesOptionsPortfolioAutoRefreshSummary")); } }
        public decimal MaxCashDepositAmt { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.IsNullOrEmpty(this.GetAppsetting("MaxCashDepositAmt")) ? 1000000m : Library.toDecimal(this.GetAppsetting("MaxCashDepositAmt")); } }
        public decimal MaxCashWithdrawAmt { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.IsNullOrEmpty(this.GetAppsetting("MaxCashWithdrawAmt")) ? 1000000m : Library.toDecimal(this.GetAppsetting("MaxCashWithdrawAmt")); } }
        public decimal OutstandBuyOrderLVFactor { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.IsNullOrEmpty(this.GetAppsetting("OutstandBuyOrderLVFactor")) ? 1m : Library.toDecimal(this.GetAppsetting("OutstandBuyOrderLVFactor")); } }

        /// <summary>How a price quote fills the quantity: empty (lot size), BEST (the queue at the price) or BEST_ALL.</summary>
        public string AutoFillQtyMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("AutoFillQtyMode")); } }
        /// <summary>The server time (HH:mm:ss) after which cash withdrawals are refused; empty for none.</summary>
        public string CashWithdrawCutOffTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("CashWithdrawCutOffTime")); } }
        /// <summary>The class of the client portfolio page for equities, futures and options, and other information.</summary>
        public string ClientPorfolioPage { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("ClientPorfolioPage", s => String.IsNullOrEmpty(s), s => s) ?? "obmeno.ui.ViewClientPortfolioSecurities"; } }
        public string ClientPorfolioPageFO { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("ClientPorfolioPageFO", s => String.IsNullOrEmpty(s), s => s) ?? "obmeno.ui.ViewClientPortfolioFutureOption"; } }
        public string ClientOtherInfoPage { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("ClientOtherInfoPage")); } }
        public string ClientSignatureFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("ClientSignatureFilePath")); } }
        public string ClientSignatureFilePathArgs { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("ClientSignatureFilePathArgs")); } }
        public string ClientStatementFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("ClientStatementFilePath")); } }
        public string ClientStatementFilePathArgs { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("ClientStatementFilePathArgs")); } }
        public string DefaultCashMoveStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("DefaultCashMoveStatus", s => String.IsNullOrEmpty(s), s => s) ?? "P"; } }
        public string DefaultProductMoveStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("DefaultProductMoveStatus", s => String.IsNullOrEmpty(s), s => s) ?? "P"; } }
        public string DefaultFIXCompID { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("DefaultFIXCompID")); } }
        public string EncryptionKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("EncryptionKey")); } }
        /// <summary>The columns that the client portfolio shows of today's and outstanding orders and of today's trades.</summary>
        public string PortfolioTodayOrderCols { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("PortfolioTodayOrderCols", s => String.IsNullOrEmpty(s), s => s) ?? "order_no,exchange_code,product_code,product_name,bs_flag,price,qty,exec_qty,avg_price,order_status,create_time"; } }
        public string PortfolioOsOrderCols { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("PortfolioOsOrderCols", s => String.IsNullOrEmpty(s), s => s) ?? "order_no,exchange_code,product_code,product_name,bs_flag,price,qty,exec_qty,outstand_qty,order_status,create_time"; } }
        public string PortfolioTodayTradeCols { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("PortfolioTodayTradeCols", s => String.IsNullOrEmpty(s), s => s) ?? "order_no,exchange_code,product_code,bs_flag,price,qty,amount,trade_time"; } }
        public string SMTP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("SMTP")); } }
        public string SMTPUserAndPassword { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("SMTPUserAndPassword")); } }
        public string SMTPSecurityMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("SMTPSecurityMode")); } }
        /// <summary>Y shows every button of the order journal, A also the up and down buttons; empty for the usual ones.</summary>
        public string ShowAllButtonsInOrderJournal { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("ShowAllButtonsInOrderJournal")); } }
        public string ShowQUARITIXOrderEnquiry { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<string>("ShowQUARITIXOrderEnquiry", s => String.IsNullOrEmpty(s), s => s) ?? "N"; } }
        public string UrlClientWebMyAccountCALLELIX { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("UrlClientWebMyAccountCALLELIX")); } }
        public string UrlServerWebMyAccountCALLELIX { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("UrlServerWebMyAccountCALLELIX")); } }
        public string UrlDelayQuote_big5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("UrlDelayQuote_big5")); } }
        public string UrlDelayQuote_eng { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("UrlDelayQuote_eng")); } }
        public string UrlDelayQuote_gb { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("UrlDelayQuote_gb")); } }
        public string UrlOtherRTQuote { [MethodImpl(MethodImplOptions.NoInlining)] get { return Library.toString(this.GetAppsetting("UrlOtherRTQuote")); } }

        /// <summary>Any setting as text, empty when it is not set.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getString(string a_key)
        {
            return Library.toString(this.GetAppsetting(a_key));
        }
        #endregion
    }
}
