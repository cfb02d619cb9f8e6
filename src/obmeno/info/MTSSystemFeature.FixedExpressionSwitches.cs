/*
 * Supplies a fixed set of feature switches and settings as read-only instance properties whose
 * getters each return a constant: every bool property returns true, every string property returns
 * null, and every int property returns 0. No getter reads a field, a file or any other state, so
 * all instances give the same answers in any call order and on any thread. Each getter is marked
 * NoInlining, which stops the JIT from folding the value into the calling method, so every read
 * stays a separate call into this class. Because these are properties and not const fields, other
 * assemblies read the values at run time, and changing one means editing its getter and rebuilding
 * this assembly.
 */
using System.Runtime.CompilerServices;

namespace obmeno.info
{
    public partial class MTSSystemFeature
    {
        /// <summary>
        /// The two IPO duplicate switches are independent getters that both return true, so no
        /// state where only one of them is on can come from this class.
        /// </summary>
        public bool CheckIPODuplicatedIDCode { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool KeepRecordForIPODuplicatedApp { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableStockOptionPL { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// Returns null, not an address. Calling a string member such as Split or Trim on it
        /// without a null test throws NullReferenceException, and string.IsNullOrEmpty reports it
        /// as empty.
        /// </summary>
        public string UploadSPANAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public bool EnableMinimumZeroForOrderPrice { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableMarketPriceColumnSorting { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableLogNominalDeviationChecker { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public string ErrorOnlyOrderCancelAllowed { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public bool GTSLitePortfolioShowLoanE { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public string PerformanceMonitorEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        /// <summary>
        /// The threshold is 0, so a test such as elapsed &gt; PerformanceMonitorThreshold is true
        /// for every positive elapsed value.
        /// </summary>
        public int PerformanceMonitorThreshold { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

        /// <summary>
        /// The three client-document switches are read separately and each returns true, so code
        /// guarded by any one of them, or by all three together, takes its enabled path.
        /// </summary>
        public bool EnableClientDocUpdateExternal { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableClientDocumentUI { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableClientDocPath { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnablePriceEntitlementCheck { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool HoldVCMNonRangeOrder { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableClientBalanceEnq { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// Both switches return true. EnableUserTwoFactorAuth further down is a separate getter
        /// that also returns true, so callers may check either one.
        /// </summary>
        public bool EnableTwoFactorAuth { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnablePhonePassword { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public string CashIONotificationEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableNewClientAccTypePrompt { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool checkUserManagedCaccForAPI { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool SPPortfolioForMarginTradeOrderJournal { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Returns 0, as BondJournalNumOfDay below also does. A start date built as
        /// today.AddDays(-FundJournalNumOfDay) is therefore today itself, which gives a one-day
        /// window.
        /// </summary>
        public int FundJournalNumOfDay { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

        public bool EnableBroadcastMsgForCancelExec { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// Null, so there are no extra assembly names to read. Splitting or enumerating this value
        /// needs a null test first.
        /// </summary>
        public string AdditionalAssemblies { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableDayTradeForTradeAllocation { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableCancelOrderInOrderInputVELTEVEL3 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public string MarketMakerCancelMode { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableMaxSellQtyForAPI { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool SortPriceQuoteSummaryAddColList { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool SortOrderJournalAddColList { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool RejectRecheckOrdersExceedApprovalLimit { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// Each of these switches returns true, including both price-range hold rules and both
        /// Global6 retention rules, so none of them can be turned off without editing its getter.
        /// </summary>
        public bool RetainHKFT1SessionSettingGlobal6 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool HoldCasOrderOutsidePriceRange { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool HoldPosOrderOutsidePriceRange { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool RetainSearchedClientsGlobal6 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public string WebFXActionAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }        
        public string WebFXServiceHour { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string AllowProOrderCRRouting { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public bool EnableSingleSignOn { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableNominalDevCheckerForM037 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool FundIntraSwitchCustodianCheck { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool RestrictQuoteFunctionForEndUser { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// The version text is null even though EnablePelvodexMarketData below returns true. Code
        /// that reads both gets an enabled feed and no version string.
        /// </summary>
        public string PelvodexMarketDataVersion { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnablePelvodexMarketData { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableDzhiMarketData { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// This setting is a string, not a bool, and it returns null. C# will not accept it as an
        /// if condition, so callers must test it with a string check such as string.IsNullOrEmpty.
        /// </summary>
        public string SkipCDOrderCreditChecker { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public bool SendSMSForAllFEXOrder { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        
        public string RecheckOrdersNotifyEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public string WebSIApplicationAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string WebISIApplicationAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string WebUpdateClientInfoAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string WebUpdateClientInfoTmpFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string WebAccLockedEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableFundsNewFeature { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public string UrlDzhiDisclaimerEng { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string UrlDzhiDisclaimerBig5 { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string UrlDzhiDisclaimerGB { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableDisallowIPOSubsRemarks { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Despite the Enable prefix, this property is an int that returns 0. C# will not take an
        /// int as a condition, so readers must compare it to a number, and 0 is unequal to any
        /// nonzero flag value.
        /// </summary>
        public int EnableApiTranIdForAllIpoApp { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

        /// <summary>
        /// The URL and the three credential strings for this SMS service all return null. Joining
        /// them with + gives empty text for each null, because C# concatenation treats null as
        /// empty: "a" + null + "b" yields "ab".
        /// </summary>
        public string UrlToSMSThree { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string SMSThreeAccountId { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string SMSThreeLoginId { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string SMSThreePassword { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        /// <summary>
        /// The second SMS service follows the same pattern: its URL, account and password getters
        /// all return null.
        /// </summary>
        public string UrlToSMSChuangLan { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string SMSChuangLanAccountId { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string SMSChuangLanPassword { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableGTSCashApprovalInBOS { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool ApiCashInOutFxTransferCashTranType { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableHKFNewTradingStatusLogic { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableFractionalPriceForCQGFix { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// These two remark switches are separate getters that return the same value, true.
        /// </summary>
        public bool EnableCashIONotifyShowRemark { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableCashIONotifyShowRemark1 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableUpdatePriceToPriceQuote { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableAgreementDisclaimer { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// The agree and disagree button texts are null while EnableAgreementDisclaimer above
        /// returns true, so any label built from them has no text.
        /// </summary>
        public string DisclaimerButtonAgreeText { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string DisclaimerButtonDisagreeText { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool AlarmLoginIpDiscrepancyByEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool AlarmLoginIpDiscrepancyBySms { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableUserTwoFactorAuth { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool PriceQuoteDefaultUseLast { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Height and width both return 0, so any size built from the pair is 0 by 0.
        /// </summary>
        public int AgreementDisclaimerHeight { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
        public int AgreementDisclaimerWidth { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

        /// <summary>
        /// Both day-end GTD settings return null rather than a time. DateTime.Parse throws
        /// ArgumentNullException on null, while DateTime.TryParse returns false.
        /// </summary>
        public string DayEndCancelGTDWithSendTime { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public string DayEndCancelMarketGTDWithSendTime { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool CQGAutoChangePassword { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// Auto password change is on, but the expiry day count is 0.
        /// lastChange.AddDays(CQGPasswordExpiryDay) therefore equals lastChange, and the
        /// notification address after it is null.
        /// </summary>
        public int CQGPasswordExpiryDay { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
        public string CQGPwdChangedNotificationEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableQuoteTriggerBS { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableUserSetting2Page { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableFillAndCancelOrder { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool ShowOrderNoInOCGManualTrade { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// The transfer account string is null. DisableFillCaccWhenLocked is an unrelated bool that
        /// returns true.
        /// </summary>
        public string QuasaTixFundTransferAcc { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public bool DisableFillCaccWhenLocked { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableIntercommoditySpread { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// The encryption switch returns true, while the method, key and field-list strings after
        /// it all return null. A caller needs a null test before using any of these three.
        /// </summary>
        public bool EnablePersonalDataEncryption { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public string PersonalDataEncryptionMethod { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string PersonalDataEncryptionKey { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string PersonalDataToBeEncrypt { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableClientCacheForSPAN { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableLastExecTimeUseExchTradeTime { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Both risk-assessment path strings return null. Path.Combine throws ArgumentNullException
        /// if either one is passed to it unchecked.
        /// </summary>
        public string ClientRiskAssessmentFilePathArgs { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public string ClientRiskAssessmentFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool DisableNewOrderForIncreaseQty { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Returns 0, the same as FundJournalNumOfDay, so both journal day counts give a same-day
        /// range when subtracted from today.
        /// </summary>
        public int BondJournalNumOfDay { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

        public bool AllowIPOSubscriptionFeeInput { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool ShowFormForOpenOrderInput { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableCaccTimerUpdateLimit { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        /// <summary>
        /// Null, so no column-to-input mapping text is supplied. EnableCaccTimerUpdateLimit above
        /// is independent of it and returns true.
        /// </summary>
        public string OrderJournalColumnClickToOrderInput { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableUpdateOpenPrice { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public string PurchaseLimitApplyEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool DisallowRejectForNoApproveLevel { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableLoanToMvRatioAlert { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// A delay of 0 seconds: TimeSpan.FromSeconds(0) is TimeSpan.Zero, and Task.Delay with zero
        /// returns an already completed task, so loading proceeds at once.
        /// </summary>
        public int LoadGTSLiteInitialSettingsDelayInSeconds { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

        public bool EnableCloneUser { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableCloneClientAccOps { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableAvePriceSummaryReport { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableCaccAutoComplete { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableShortSellLayout { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableGTSLiteOrderBasedInternetTrading { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool CheckAppFunctionForHoldAckOrder { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Null, like the other alert and apply email strings in this class, so each needs the same
        /// null handling before it is used as an address.
        /// </summary>
        public string RealTimeStockQuoteApplyEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public bool EnableOrderApprovalJournalPrompt { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableSendIndividualMobileSMS { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableSMSMainlandNoEnglishTemplate { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool AllowIPOSetupExchangeCodeInput { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool CancelReplaceOrderExceedBestBidAsk { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// The drop percentage and expired period are ints that return 0, while the multi-level
        /// drop setting is a string that returns null. The two drop settings need different
        /// handling: a numeric comparison for one and a null test before any parsing for the other.
        /// </summary>
        public bool EnableProductAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public string DefaultProductAlertEmail { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public bool ProductAlertEmailForAllProduct { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public int ProductAlertDropPercentage { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
        public string ProductAlertMultiDropPercentage { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        public int ProductAlertExpiredPeriod { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
        /// <summary>
        /// The sender address returns null, as DefaultProductAlertEmail does, even though the
        /// product alert switches above return true.
        /// </summary>
        public string RALNENIXAlertEmailFrom { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        /// <summary>
        /// The notify channel, login notification and suspension notification switches each return
        /// true. They are separate getters, so callers may test any subset.
        /// </summary>
        public bool EnableNotifyChannel{ [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool LoginNotification{ [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool AccountSuspendNotification{ [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool EnableClientMaxSplitOrder { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Returns true along with EnableClientMaxSplitOrder above. Each is read on its own, so
        /// code checking only one still sees it on.
        /// </summary>
        public bool AllowMaxSplitOrderTo99 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Both market order risk switches return true, one for auction orders and one for ordinary
        /// market orders.
        /// </summary>
        public bool IncreaseAuctionMarketOrderBuyRisk { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool IncreaseMarketOrderBuyRisk { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// The day-trade purchasing-power and loan multiplier switches are separate getters, and
        /// both return true.
        /// </summary>
        public bool EnableDayTradePPMultiplier { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool EnableDayTradeLoanMultiplier { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// The exact-quantity allocation rule and both logging switches return true.
        /// </summary>
        public bool TradeAllocExactQtyPerPrice { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool LogCRProcessStatus { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
        public bool LogMessageLinkID { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        /// <summary>
        /// Returns null, like the other link, URL and path strings in this class.
        /// </summary>
        public string SWTokenAuthAppDownloadLinkAndroid { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

    }
}
