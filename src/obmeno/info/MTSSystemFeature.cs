using System.Runtime.CompilerServices;

namespace obmeno.info
{
    public partial class MTSSystemFeature
    {
        /// <summary>
        /// Every member of this part of the class answers a fixed constant and reads no
        /// configuration, so a switch changes only by editing its getter here. NoInlining keeps
        /// each getter a real call that the JIT does not fold into its callers.
        /// </summary>
        public bool OAPIReadAllPF { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Same answer as OAPIReadAllPF. The two are separate members, so changing one leaves the
        /// other as it is.
        /// </summary>
        public bool SGXOAPIReadAllPF { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool BackDateTradeAllocation { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Answers true regardless of which contract or date a caller is checking.
        /// </summary>
        public bool SeparateSPANMarginForExpiringContract { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool UseOrderActionChannelToCheckCredit { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Answers null rather than an empty string. Callers that use this as a font name have to
        /// accept null.
        /// </summary>
        public string WebIPOInputRemarkFont { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// Always true, so the answer does not depend on any holiday calendar.
        /// </summary>
        public bool SendPriceAlertEmailOnHoliday { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Zero is the only value answered. Code that opens a port from this gets 0 and has to
        /// handle it.
        /// </summary>
        public int WebBehindFirewallStreamingPort { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        /// <summary>
        /// Zero decimal places. Rounding an average price to this many places gives a whole number,
        /// e.g. 12.46 becomes 12.
        /// </summary>
        public int CDOrderAvgPriceDecimalPlace { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool UserFuncShortcut { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Always true, whatever the order or its state.
        /// </summary>
        public bool AutoApproveCDOrderCR { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AutoFillOrderType { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// The trade ticker (ViewPriceQuoteTrades) keeps the last 50 trades.
        /// </summary>
        public int PriceQuoteMaxTradeHistCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return 50; } }

        /// <summary>
        /// Zero cache size. Any cache allocated from this value would hold no entries.
        /// </summary>
        public int PriceQuoteDataClientCacheSize { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool AutoFillProductWhenPortfolioBS { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool WebFeeCalc { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        /// <summary>
        /// Zero clicks is answered, so no click count can ever equal a positive threshold from
        /// here.
        /// </summary>
        public int SellPortfolioMouseClickCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        /// <summary>
        /// Zero deviation limit. Any comparison of the form "deviation &gt; this" is true for every
        /// positive deviation.
        /// </summary>
        public int OAPIIgnoreLastIfDeviateOver { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        /// <summary>
        /// Null, not a time list. Parsers that split this string have to check for null first.
        /// </summary>
        public string OAPIUpdateClosingPriceTimes { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool ShowAEInClientPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Returns a string, not a bool, despite the name, and the value is null.
        /// </summary>
        public string ResetHighRiskAfterBSSMarketDownload { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// Null broker code list. A lookup that splits this on a separator has to handle null.
        /// </summary>
        public string AutoRejectManualTradeBrokerCodes { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool NoScalingMarginCall { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null format string. Passing it to string.Format would throw ArgumentNullException.
        /// </summary>
        public string AccOpenPinMailerFormat { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool AccOpenPinMailerPlusNotification { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool ClientPortfolioCcyEqv { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool UseBidAskRateForFx { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool SmallConfirmationBox { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        
        /// <summary>
        /// Zero input count. Any screen that builds this many input rows would build none.
        /// </summary>
        public int TradeAllocationInputCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool LotOrderWarning { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// A font size of 0 is returned, so a size taken from here without a fallback would be
        /// zero.
        /// </summary>
        public int WebFontSizeOrderInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool UseArrowKeyAsAddSubtractShortcut { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool WebHidePortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Zero days. An alert raised this many days before an event falls on the same day.
        /// </summary>
        public int GTCOrderDayEndNotificationAlertDay { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        /// <summary>
        /// Null processor name. Callers decide what null means for the bank hold flow.
        /// </summary>
        public string BankHoldProcessor { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool EnableClientCashHold { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableBankSecurities { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Zero default quantity is answered for futures and options order input.
        /// </summary>
        public int DefaultFuturesOptionsOrderInputQty { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool ShowIPOInClientPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool ShowBalanceInClientPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool ShowTranHistInClientPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Zero maximum quotes per summary.
        /// </summary>
        public int MaxPriceQuotePerSummary { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool AutoRefreshTodayTradePL{ [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AllowAECancelIPO{ [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null key list. DisableQty000ShortCutKeys is answered separately as true.
        /// </summary>
        public string Qty000ShortCutKeys { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool DisableQty000ShortCutKeys { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool IgnoreCancelOrderMessage { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool WebTokenLogin { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Zero delay interval, paired with a null time period in CAMSSendOrderDelayTimePeriod
        /// below.
        /// </summary>
        public int CAMSSendOrderDelayInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        /// <summary>
        /// Null period string. A parse of it into start and end times has to check for null first.
        /// </summary>
        public string CAMSSendOrderDelayTimePeriod { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// Null file format for batch order uploads.
        /// </summary>
        public string UploadBatchOrderFileFormat { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool AllowEmailUserPwd { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool InternetPassEmailInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool InternetPassEmailInputUserWeb { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AutoAssignCrossDeviceOG { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AutoConvertUpdateWhenOGDisconnect { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// All four programme trade times answer null, so no start, end or lunch window is defined
        /// here.
        /// </summary>
        public string CDOrderProgTradeStartTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string CDOrderProgTradeEndTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string CDOrderProgTradeLunchStartTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string CDOrderProgTradeLunchEndTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// An int, not a bool, despite the name, and the value is 0.
        /// </summary>
        public int AlertNoTradeClient { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool AutoFillClientAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AutoCompleteAutoFocus { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null mode string for the web trade password.
        /// </summary>
        public string WebTradePwdMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool SupportIPOReleaseHoldFund { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableClientGroupOrderAllocation { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null account, while EnableClientGroupOrderAllocation answers true. Callers get the flag
        /// on with no account name.
        /// </summary>
        public string ClientGroupOrderAllocationAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool EnableClientOrderGroupOrderAllocation { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null account, while EnableClientOrderGroupOrderAllocation answers true.
        /// </summary>
        public string ClientOrderGroupOrderAllocationAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string SMSAccOpenMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// Zero: web-licence users hold any number of client accounts.
        /// </summary>
        public int WebUserMaxClientCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public string BSSAutoGenCTFOrderMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool BSSAutoRecoveryOGOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool NonEChannelSMSNotification { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public string UserSettingDefaultAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string UserShortcutDefaultAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool WebQuoteApp { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool IPOSettCcyInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// All QuotePowerRTQuote URLs and keys below answer null, so any URI built from them needs
        /// a null check first.
        /// </summary>
        public string UrlQuotePowerRTQuoteToken { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string UrlQuotePowerRTQuoteSnapShot { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string UrlQuotePowerRTQuoteStreaming { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// The member names "Doamin" and "Encryt" are used exactly as spelled. Renaming them breaks
        /// every caller that reads them.
        /// </summary>
        public string QuotePowerRTQuoteDoamin { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string QuotePowerRTQuoteEnvKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string QuotePowerRTQuoteEncrytToken { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool AllowRegenPwdModifyITradingProperties { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool BWCZoneApp { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public string UrlDerivativeProductDisclaimer { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string UrlDerivativeProductDisclaimerArg { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// Null path. The HKD and USD argument strings below are also null, so combining them gives
        /// no usable path.
        /// </summary>
        public string ClientBalanceFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string ClientBalanceHKDFilePathArgs { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string ClientBalanceUSDFilePathArgs { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool AutoShortcutClientGroupTranslation { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool CompressPriceQuoteData { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AutoShortcutClientOrderGroupTranslation { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null service time window for bank hold.
        /// </summary>
        public string BankHoldServiceTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool WebHideChangePassword { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool WebAllowGlobalExchange { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null addresses. Mail sending that reads these gets no recipient.
        /// </summary>
        public string DayendNotificationEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public string ActivationNotificationEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool EnableClientProductLoanLimit { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableClientProductAmountLimit { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableClientProductPriceLimit { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null URL, while WebGTSLiteAccOpen below answers true.
        /// </summary>
        public string WebAdvertisementUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool WebGTSLiteAccOpen { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public string WebGTSLiteAccOpenUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool EnableAEOrderJournalPrint { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableTradeAllocationApproval { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableTradeAllocationApprovalAuto { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableUserExchangeInfoSplitOrderAction { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool ShareRejectReasonWithApprovalReason { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableOrderJournalHideOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableOrderAllocationApproval { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableOrderAllocationApprovalAuto { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool OrderAllocUseAllocIDAsTranID { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Returns a string, not a bool, and the value is null.
        /// </summary>
        public string AEOrderJournalOrderAllocation { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool OrderAllocationNoAck { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool WebProductDeposit { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// The deposit and withdraw flags answer true while their URLs answer null.
        /// </summary>
        public string WebProductDepositUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool WebProductWithdraw { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public string WebProductWithdrawUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public bool UserSettingSplitLargeLotReadOnly { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool UserSettingSplitOrderActionReadOnly { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool DayEndCancelGTDToWA { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Null URL.
        /// </summary>
        public string UrlOtherRTQuote_2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        
        public bool EnableUserExchangeInfoMaxOrderQty { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        
        public bool AllowTSFTrading { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableOrderAllocationAcknowledgeProcess { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableOrderAllocationValidation { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableProductGroupPositionLimit { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool DayEndCancelOffsetInEffect { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AllowHongKongGTCOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        
        public bool AllowOrderExpiryOnHoliday { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AllowOrderInputShortcutNominal { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        
        public bool AllowUpdateOrderRefLocally { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        
        public bool ShowOrderChargesBreakdown { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AutomateSettingForMarketOrderRiskRatio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool AllowDisableMarketOrderRatioPerChannel { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool ShowTradeNetAmount { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableGTDHoldFund { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Zero refresh time. A timer that uses this as its period would not tick periodically.
        /// </summary>
        public int CentralTradeRefreshTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        public bool EnableMTDSummary { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableOnholdUnclearInCaccPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool UseLoanLimitAsMarginValueCeiling { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableIPOApplicationAcknowledge { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
      
        public bool GTDOrderStraightThrough { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool EnableRestrictedAllowance { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        
        /// <summary>
        /// Zero seconds. A timer interval of 0 taken from here needs guarding by its caller.
        /// </summary>
        public int IPOApplicationRefreshIntervalSec { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        /// <summary>
        /// Null setting string, although the name reads like an action.
        /// </summary>
        public string RejectApprovedCashSetting { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// Both recheck schedules are null, so no VELTEVEL or SHA schedule time is defined here.
        /// </summary>
        public string AutoWorkflowVELTEVELRecheckSchedule { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
     
        public string AutoWorkflowSHARecheckSchedule { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
    }
}
