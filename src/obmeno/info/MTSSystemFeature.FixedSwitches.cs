/*
 * Supplies a fixed set of read-only settings on MTSSystemFeature, each as a getter that returns a
 * literal. Every bool property yields true, every string property yields null and every int
 * property yields 0. Nothing is stored, read from input or computed, so the members share no state
 * and can be read in any order, any number of times, with the same result. Each getter is marked
 * MethodImplOptions.NoInlining, which keeps it a real method call rather than letting the JIT copy
 * the literal into its callers.
 */
using System.Runtime.CompilerServices;

namespace obmeno.info
{
    public partial class MTSSystemFeature
    {
        /// <summary>
        /// Every member below has this shape: a get-only property with no backing field, whose
        /// getter is a single return of a literal, so the value cannot be changed through the
        /// property and reading it has no side effects. The MethodImpl attribute sits on the get
        /// accessor rather than on the property because that attribute targets methods, and the
        /// accessor is the method.
        /// </summary>
        public bool EnableChargeByDiffLevel { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableOrderJournalPriceUpDownButton { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// Every int setting in this class returns 0. If a date window is built as today minus this
        /// many days, it collapses to today alone.
        /// </summary>
        public int OrderJournalHistoryNumOfDay { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        public bool EnableTradeNominalTrigger { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// String settings return null rather than an empty string. string.IsNullOrEmpty is true
        /// for them, but calling an instance method such as Trim or Split on the result throws
        /// NullReferenceException, so callers need a null check first.
        /// </summary>
        public string StockColorIndicatorInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool EnableOrderInputVELTEVEL4BtnMaxSell { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowInvalidLotSizeProductCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The margin-call journal text settings from here through MarginCallJournalAlertNewClient
        /// are all null. double.Parse on one of them throws ArgumentNullException, while
        /// double.TryParse returns false and leaves its out value at 0.
        /// </summary>
        public string MarginCallJournalForceSettleRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MarginCallJournalMarginCallRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MarginCallJournalShowRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MarginCallJournalAlertNewClient { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool MarginCallJournalAlwaysHighlight { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// Like every bool in this class, this flag is fixed on, so a branch taken only when it is
        /// false is never reached through this getter.
        /// </summary>
        public bool ShowMarginRatio999WhenNoCollateralValue { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableMarginCallJournalMarginRatioAlert { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string MarginCallJournalShowCash { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool MarginCallShowAvailBalance { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallGroupByContractInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallShowWorseInitMarginReq { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallJournalUsePriceFeedData { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallShowForwardPL { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallCashIncludeUnclear { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool UseIMarginToSpanCalc { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallShowEquity { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallShowScaleCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The SMS, email and API alert entries that follow share one pattern: the ratio and time
        /// settings are null strings and the ByHKDEqiv flag is true. For each channel the flag is
        /// therefore set while its ratio and time text are absent.
        /// </summary>
        public string MarginCallSMSAlertPhoneList { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MarginCallSMSAlertRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MarginCallSMSAlertTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool MarginCallSMSAlertByHKDEqiv { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string MarginCallEmailAlertRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MarginCallEmailAlertTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool MarginCallEmailAlertByHKDEqiv { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string MarginCallAPIAlertRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MarginCallAPIAlertTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool MarginCallAPIAlertByHKDEqiv { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginCallRatioAlertAlwaysPositive { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ReverseMRatioSendNotification { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool NormalMRatioSendNotification { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool PortfolioAvgCostReferBOS { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool MarginRatioAlertOptIn { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The order-interface format and always-send settings are null. A foreach over a null
        /// string throws NullReferenceException just as Split does.
        /// </summary>
        public string OAPIOrderInfoFormat { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string OAPIAlwaysSendOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string SGXOAPIAlwaysSendOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// Both market-depth list settings are null, so a membership test such as
        /// list.Contains(code) on either would throw. string.IsNullOrEmpty(list) is the check that
        /// covers both null and empty.
        /// </summary>
        public string CSCOSMarketDepthList { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string CSCTWMarketDepthList { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool ConvertShortsellToBase { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string InsertProductVELTEVELInfoWithExchange { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string PriceQuoteMonList { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string EnableDefaultManagedUserWhenCreateCacc { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool ShowInsuffProductCCY { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowExposure { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string JapanVettingDebugContent { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// Zero as an upper bound means a test such as days &lt;= ShowProductMaxExpiryDay passes
        /// only for 0 or below. For example, 0 passes and 1 fails.
        /// </summary>
        public int ShowProductMaxExpiryDay { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        /// <summary>
        /// The three language variants of this link, and the client and server URL entries after
        /// them, are all null. new Uri(value) on any of them throws ArgumentNullException.
        /// </summary>
        public string UrlPromotionLinkEng { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string UrlPromotionLinkBig5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string UrlPromotionLinkGB { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string UrlClientWebLitcow { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string UrlServerWebLitcow { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MIDENOLitcowEncrytToken { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string MIDENOLitcowPassword { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool EnableModifyOrderJournalRemark { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The alert-email entries through KCBPTimeoutAlertEmail are null. Passing one to new
        /// MailAddress throws ArgumentNullException, so these getters offer no recipient.
        /// </summary>
        public string OGDisconnectionAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string OGPwdChangedNotificationEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string DayendCancelFailureAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string FixDisconnectionAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string KCBPTimeoutAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool AcknowledgeOrderAffectActionUserOnly { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableBankID { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableCrossBankDefaultBankIDSetting { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableCrossBankPaymentFeeSetting { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string NoProgTradeError { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool EnableSqlParameterRow { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// This list setting is null like the others, so it cannot be split into entries without
        /// first testing for null.
        /// </summary>
        public string DORMELIA_SMS_IPs { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool DisableManualInputWebCLientPwd { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool RegenTradePosByBatch { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// Zero months: DateTime.Today.AddMonths(-WebStatementNumberOfMonth) equals DateTime.Today,
        /// so a window built that way spans no earlier month.
        /// </summary>
        public int WebStatementNumberOfMonth { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        public bool EnableAdvClientLogForChecking { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowMarginScaleInClientAccInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowClosedIPOApp { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableAutoApproveOrderByApprovalLevel { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowMarginReqAnnouncementURL { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableOrderEnquiryNetAmt { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableLockCaccWhenUserManagedOneCacc { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableAvailBalIncludeUnclearedAmt { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableClientPositionSendDoc { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableClientPositionResendNotification { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// Another null ratio text. TryParse yields false and 0 here, so a caller that ignores the
        /// false result ends up comparing against 0.
        /// </summary>
        public string SPPortfolioFOMarginCallAlertRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool SPClickTradeCenterAtLast { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool SPClickTradeHighlightLast { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableShortSellBankHold { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowHKFT1Trade { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool TradingGroupOptionsIncludeStkOpt { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableClientGroupRouting { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowExecutedOrderRefInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableThreadSafeTradeTable { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool APIReturnExchangeInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The help-page and product-info URL settings are null while ShowURLByIE below is true. A
        /// caller that combines them has the display flag on but no address to open.
        /// </summary>
        public string SPHelpPageURL { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string SPProductInfoURL { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool ShowURLByIE { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool CheckAppFunctionForActiveInactive { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowBaseCcyInViewSPSummary { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool DisallowEmptyOrderType { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string OAPIUnkwownOrderHandling { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool EnableMaxShortsellQty { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The real-time quote entries from here through the encrypted-token setting are all null.
        /// C# string concatenation treats null as empty, so a URL assembled from them with +
        /// contains only its literal parts.
        /// </summary>
        public string UrlDBPowerRTQuoteToken { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string UrlDBPowerRTQuoteBroker { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string DBPowerRTQuoteDoamin { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string DBPowerRTQuoteEnvKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string UrlDBPowerRTQuote { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string DBPowerRTQuoteEncrytToken { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string AASTOCKLogoutPage { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// The three logout redirect variants are null. string.Format with a null argument inserts
        /// an empty string, so text built from them still formats but lacks the address.
        /// </summary>
        public string LogoutRedirectUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string LogoutRedirectUrlTC { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string LogoutRedirectUrlSC { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// Null text for an absent limit. A display that falls back with value ?? "" shows nothing
        /// at all.
        /// </summary>
        public string ExposureLimitNullText { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// Width and height are both 0, so a size built from them, such as new Size(AppletWidth,
        /// AppletHeight), is 0 by 0 and has zero area.
        /// </summary>
        public int AppletWidth { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        public int AppletHeight { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        /// <summary>
        /// All three search URL variants are null, matching the logout and promotion link variants
        /// above. Choosing among them by language gives null in every case.
        /// </summary>
        public string SearchStockURL { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string SearchStockURLTC { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public string SearchStockURLSC { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool ResetInvalidQtytoZero { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableGrossInterCommoditySpread { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableExPQMaximize { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableExPQFocusUser32 { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string UrlAAStockQuoteWinner { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// MarginCallAlertTime is null like the per-channel alert times above, while the remark
        /// flag on the next line is true.
        /// </summary>
        public string MarginCallAlertTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool EnableMarginCallAlertRemark { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnablePortfolioAvgCostNegValShowNA { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableDefaultCloseContractOrderForm { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableApprovalMessage { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableRejectMessage { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool EnableExPQOrderInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool ShowJPTranDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool AllowModifyITradingPwdGenDialog { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public string AAStocksCompanyID { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool OCGPriceCheck { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The unsolicited-order broker code is null while the flag on the next line is true. A
        /// caller that checks only the flag still finds no code here.
        /// </summary>
        public string OCGCreateUnsolicitedOrderBrokerCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool OCGCreateUnsolicitedOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool OCGSubmitLimitOrderInAuctionPeriod { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// The odd-lot client account is null, so a lookup keyed by it in a Dictionary would throw
        /// ArgumentNullException.
        /// </summary>
        public string OCGOddLotClientAcc { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public bool OCGAcceptResendMessage { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// Retry count and wait are both 0. A loop for (int i = 0; i &lt;
        /// OCGRecordNotFoundRetryCnt; i++) runs zero times, and a total delay of count times wait
        /// is 0 times 0, which is 0.
        /// </summary>
        public int OCGRecordNotFoundRetryCnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        public int OCGRecordNotFoundRetryWait { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        /// <summary>
        /// A zero-second timeout gives TimeSpan.FromSeconds(0), which equals TimeSpan.Zero.
        /// WaitHandle.WaitOne treats that as testing the handle's state once and returning without
        /// blocking.
        /// </summary>
        public int C203RMsgTimeoutInSeconds { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        public bool CondOrderConfirmationBox { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public bool AuctionOrderSetUIPriceZero { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// Zero used as a pad width leaves input unchanged. "123".PadLeft(0, '0') returns "123",
        /// because PadLeft only pads up to the given total width.
        /// </summary>
        public int AutoPadZeroClientAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        public bool DebugPriceQuoteUI { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// A formula number held as text and returned as null, so int.TryParse on it returns false
        /// and yields 0.
        /// </summary>
        public string IntracommoditySpreadFormulaNum { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// The last flag in the set. Like every bool here it reads true on each call, so repeated
        /// reads always agree.
        /// </summary>
        public bool TradeJournalEnableBrokerCodeColor { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
    }
}
