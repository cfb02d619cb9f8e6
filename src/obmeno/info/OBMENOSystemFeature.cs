using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace obmeno.info
{
    public partial class OBMENOSystemFeature
    {
        /// <summary>
        /// mtsserver will send non-e-channel app notification
        /// </summary>
        public bool NonEChannelAPPNotification { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether mtsserver will send 51 message to app server
        /// </summary>
        public bool SkipCheckNotifyAPPForInternetOrderExec { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether mtsserver will send 51 message to app when any partial or full order expires at day end.
        /// </summary>
        public bool APPDayEndCancelPartialExec { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether mtsserver will send 51 message to app for each PEX, if a full order contains several PEXs which execute at the same time.
        /// </summary>
        public bool SendAPPForEveryPEX { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether mtsserver will send 51 message to app for every FEX order, contains some executions at the same time.
        /// </summary>
        public bool SendAPPForAllFEXOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether to suppress the price warning check according to client's product permission priority.
        /// </summary>
        public bool SuppressPriceWarnCheckingPriority { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// revise the order which is placed by MKTOpenOrderServer and needs rechecking, at the server's non-trading period.
        /// </summary>
        public bool RecheckOrdersWA { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true and reads no configuration, so every caller sees the
        /// feature as switched on. NoInlining keeps each read a real call instead of letting the
        /// JIT fold the constant into callers.
        /// </summary>
        public bool EnableFundSubNetAmtNewFormula { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// the default selected product type in OBMENOSuperOrderInput
        /// </summary>
        public bool EnableDefaultSPOrderInput { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true. Like every member of this partial class, it is marked
        /// NoInlining, so callers cannot have the value copied into their own JIT-compiled code.
        /// </summary>
        public bool EnableOrderSMTP { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// check the manager code is "Y" or "N" before approving UAUS/UAUG request.
        /// </summary>
        public bool UserAuthManagedClientCountChecking { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Maximum authorized account number. 0 = no limit on number of accounts in UAUS
        /// </summary>
        public int UserAuthMaxManagedClientCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// whether to round down avg price for a CD order leg to 5 dps.
        /// </summary>
        public bool EnableRoundToCDOrderAvgPrice { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether to close position as closing to end for List of Deposits And Withdrawal And Assets request and response(for API)
        /// Enabling this flag will align with current GTS logic.
        /// </summary>
        public bool APIPortfolioAlignGTS { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether to enable email resending after sending failed.
        /// </summary>
        public bool EnableEmailResend { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// maximum retry count.
        /// </summary>
        public int ResendEmailMaxCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// interval between each retry
        /// </summary>
        public int ResendEmailInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// whether to enable short message resending after sending failed.
        /// </summary>
        public bool EnableSmsResend { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// maximum retry count.
        /// </summary>
        public int ResendSmsMaxCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// interval between each retry
        /// </summary>
        public int ResendSmsInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// whether to enable cyvilor banking integration
        /// </summary>
        public bool EnableCyvilorAPIEngine { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// the size of concurrent process per API user request.
        /// </summary>
        public int CyvilorConcurrentProcessCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define the app user info which will be used for calling cyvilor banking API.
        /// </summary>
        public string CyvilorAPIUserInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define the api operator info which will be used for calling cyvilor banking API.
        /// </summary>
        public string CyvilorAPIOperatorInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define cyvilor host/host_port/user/percentpass/key for downloading and uploading file.
        /// </summary>
        public string CyvilorSFTPInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define es bank account and company bank account, e.g. client1:bankA,bankB;client2:bankA
        /// </summary>
        public string CyvilorBankAccInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define BankAccInfo for CCY
        /// </summary>
        public string CyvilorBankAccInfoCNY { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define cyvilor cash in and out bank account
        /// </summary>
        public string CyvilorCashIOBankAcc { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define invoker timeout for simulate banking.
        /// </summary>
        public int CyvilorBankRequestTimeout { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// timeout for order query api because the server is extremely slow.
        /// </summary>
        public int CyvilorBankRequestOrderTimeout { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter returns default, which for a string is null. Callers that split or parse it
        /// must handle null rather than an empty string.
        /// </summary>
        public string MDBSFTPInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// pre calc client hold fund amt, to improve api performance.
        /// </summary>
        public bool CacheClientHoldFundAmt { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether to enable viewing client account masked idcode.
        /// </summary>
        public bool EnableViewClientAccMaskIdCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// whether to enable the idcode pattern to determine who can view unmaksed idcode. i.e. CMSOPS110[0-9]-SPT
        /// </summary>
        public string EnableViewClientAccShowIdCodePattern { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// whether to use the TV calculation to provide API TV and cash balance; otherwise, use the mda, pml, acc_bod to perform the calc.
        /// </summary>
        public bool APIClientBalUseAvailBal { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// display TTEPRange in BCAN report.
        /// </summary>
        public bool EnableBCANInfoShowTTEPRange { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// 调整了fee rate 计算，相同基金公司的sw transaction费用不是0
        /// </summary>
        public bool EnableSameFundHouseSwitchInFeeRate { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, so any branch guarded by this flag is always taken.
        /// </summary>
        public bool EnablePriceQuoteImpliedPrices { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, so no caller ever sees this flag as false.
        /// </summary>
        public bool EnableSPPortfolioProductGroupSummary { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, whatever the environment.
        /// </summary>
        public bool EnableAPIFundWithdrawCheque { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, so code gated on it runs even though VoyagerApiHost and
        /// VoyagerWsHost below return null.
        /// </summary>
        public bool EnableVoyagerApiService { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true. The related FractionalSharesControlAcc and
        /// FractionalSharesHouseAcc return null, and FractionalSharesNominalDevAllow returns 0m.
        /// </summary>
        public bool EnableFractionalShares { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, so every caller that reads it gets the RTH default.
        /// </summary>
        public bool PlaceOrderDefaultRTH { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter returns default, so the value is always null. Code reading it must cope with
        /// a null string.
        /// </summary>
        public string VoyagerApiKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter returns default, so the value is always null.
        /// </summary>
        public string VoyagerApiSecret { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter returns default, so the value is always null. Building a URI or address from
        /// it without a null check would throw.
        /// </summary>
        public string VoyagerApiHost { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter returns default, so the value is always null, as with VoyagerApiHost.
        /// </summary>
        public string VoyagerWsHost { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool OptionMasterGameMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, while OptionMasterRelatedProductEntitlement below
        /// returns null.
        /// </summary>
        public bool OptionMasterRelatedFuturesProduct { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter returns default, so the value is always null. Any list parsing must treat
        /// null as no entries.
        /// </summary>
        public string OptionMasterRelatedProductEntitlement { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter returns default, so the value is always null.
        /// </summary>
        public string CustomizeUserCodeOfUnsolicitedOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool EnableUserIcebergOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, so a zero trigger price is always permitted wherever
        /// this flag is checked.
        /// </summary>
        public bool EnableZeroTriggerPrice { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter returns default, which for an int is 0. A caller that uses it as a timer
        /// period or divisor needs to handle zero.
        /// </summary>
        public int APIOrderJournalStatInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter always returns true, while OptionPriceQuoteServer below returns null. A
        /// caller enabling the server from this flag gets no address.
        /// </summary>
        public bool EnableOptionPriceQuoteServer { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter returns default, so the value is always null.
        /// </summary>
        public string OptionPriceQuoteServer { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool EnableGARTEVOPriceSpreadLogic { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, matching EnableFundSubNetAmtNewFormula. Both flags are
        /// on at the same time.
        /// </summary>
        public bool EnableFundSubNetAmtNewFormulaByProduct { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool EnableSPSelectProductTreeByName { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool EnableDayNightTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true, so the check it guards always runs.
        /// </summary>
        public bool CheckAccessPTradeBcanShortSell { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag will display the management fee in the fund price quote screen
        /// </summary>
        public bool EnableFundMangementFee { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter returns default, so the value is always null. UrlToSMSBizLive also returns
        /// null, and both are on while EnableSmsResend is true.
        /// </summary>
        public string SMSServer { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool EnableRiskControlModules { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to exclude irrelevant BOU message send to clients, including export BOU, BOU freeze, BOU warning and BOU related job.
        /// </summary>
        public bool EnableMarginFinancingModules { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to disable finance alert msg, e.g., the 45 function code message.
        /// </summary>
        public bool EnableMarginFinancingWarningLv { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// server will check and cancel created open order GTD on day end
        /// </summary>
        public string DayEndCancelGTDWithSendTimeSkipCondOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// this flag is used to enable AvailWithdrawal in WebPortfolio Service in QuoteServer.
        /// </summary>
        public bool EnableAvailWithdrawalInWebPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// check tx recv socket buffer if exceed, if exceed means no: 2191 process and not to send error. msg when buffer already has data.
        /// </summary>
        public int MaxSocketRecvBufferFullAlert { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// 跳过价格限制产品下单，格式产品1，产品2.....,
        /// </summary>
        public string PriceTracerDetails { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// For overdue cash in, cash out and cheque cash IO reminder functions, whether enable this feature. If configured true, the cash IO reminders will be trigger at 45(warning level default 100029) and 7s rate.
        /// </summary>
        public bool EnableCashInOutReminder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// 配置计算bod margin时，根据哪种冲消保证金算法计算margin
        /// </summary>
        public string MarginReqByIMRefColumns { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// this flag is used to enable CashDividend in WebPortfolio Service in QuoteServer.
        /// </summary>
        public bool EnableCashDividendInWebPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// allow the product master updated by OMDD, without depending on DBManager.init
        /// </summary>
        public bool AllowDBProductMasterUpdatebyOMDD { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// the interval to calc the sent and received queue depth, and if either of them is empty, the distribution will reset.
        /// </summary>
        public int PQeDistributionMonitorInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// use accooc for default order mode
        /// </summary>
        public bool EnableOptionMasterOrderModeDefault { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// use change catc while switch account
        /// </summary>
        public bool EnableOptionMasterOrderEntryChangeCacc { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// auto set open close as open while switch account.
        /// </summary>
        public bool EnableOptionMasterOrderEntryDefaultOI { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to control whether allow negative cash transfer from BOS cash to GTS or not. Enable this flag to block the negative cash transfer from BOS to GTS behavior.
        /// </summary>
        public bool AllowNegativeCashMoveExBOStoGTS { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to change the portfolio streaming service interval, minimum is 3 seconds, and seconds configured less than 3 would be changed to 3 seconds.
        /// </summary>
        public int PortfolioStreamingInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool EnableIPOBrokerApplication { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to enable the new margin call logic suitable for FX HK entity
        /// </summary>
        public bool EnableNewMarginCallLogic { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool ShowAllCcyMarginForAnyNegBal { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// allow cond order with english name and simplized chinese conditional prices.
        /// </summary>
        public bool EnableMultiLangPriceAsConditionPrice { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// journal will re-generated then re-publish by job.
        /// </summary>
        public int ResendClOrderJournalMessageInSeconds { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// set try out product in service.home.conf, the time interval in seconds to refresh the try out product cache, interval should large than or equal to 2.5 second
        /// </summary>
        public double HoldProductReleaseRefreshInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// When the product price changed percentage Greater Than or Less Than this number, trigger the price change validation for open/hold order.
        /// </summary>
        public double SequenceAlertPercentage { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// you can also add a keyword "TELEGRAM" to the reciver list to broadcast the mesaage to telegram user group
        /// </summary>
        public string SequenceAlertReceiver { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Keep completed price alert a while before delete it.
        /// </summary>
        public int CompletedPriceAlertKeepDay { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// availloan in api portfolio is negative instead of none zero number
        /// </summary>
        public bool EnableAPIUnLimitedAvailLoan { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// allow processing CancelReplaceUnsolicitedOrder65 and PublishUnsolicitedCancelReplaceRequest移值处理
        /// </summary>
        public bool AllowCancelReplaceUnsolicitedOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// to disallow cancelling the unsolicitated order, need to ser dlsCancelUnsolicitedOrderCaccCat at OrderManagement.properties first
        /// </summary>
        public bool DisallowCancelUnsolicitedOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter returns default, so the value is always null. Parsing it as a time, for
        /// example with TimeSpan.Parse, would throw ArgumentNullException.
        /// </summary>
        public string HKFT1CutOffTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter returns default, so the value is always null, like HKFT1CutOffTime. A start
        /// and cut-off pair built from them has no bounds.
        /// </summary>
        public string HKFT1StartTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Configure symbols to ignore exchange cancellation for GTD orders, separate by comma and semi-colon, e.g. :1961,:3985,
        /// </summary>
        public string IgnoreExchangeCancelForGTD { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Enable new Greek Option calculator.
        /// </summary>
        public bool EnableNewGreekOptionCalculator { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// config on email carbon cc contacts that came in profile type 2022
        /// </summary>
        public string CCIncludeEmailNotifyCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// config on email carbon bcc contacts that came in profile type 2022
        /// </summary>
        public string BCCIncludeEmailNotifyCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure carbon cc email list that might change based on production and uat. i.e, read only admin etc. also used for global CC for all system message type.
        /// </summary>
        public string CCIncludeEmailList { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure carbon cc email list that might change based on production and uat. i.e, read only admin etc. also used for global BCC for all system message type.
        /// </summary>
        public string BCCIncludeEmailList { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This flag is used to enable or disable the eIPO status checking before placing order on eIPO in 1003.
        /// </summary>
        public bool EnableEIPOStatusChecking { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// configure the products to skip stop traiding with closing price within -4 to 5 days
        /// </summary>
        public string TraceSkipPriceProducts { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This getter always returns true.
        /// </summary>
        public bool EnableTradeAllocNotification { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to enable new MA order script bringflow-bl and VELTEVEL price Spread Check - IEP (by pass script bringflow-bl v1) , in 1003.
        /// </summary>
        public bool EnableOrderInputCheckVeltevelDzhiPrice { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// duration wait for MA order script bringflow-bl and VELTEVEL price Spread Check - IEP ,in 1003.
        /// </summary>
        public int OrderInputBringDzhiPriceWaitDuration { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Batch send batchflush message interval (in milliseconds); 1000 means one second. Set 0 or negative number to disable.
        /// </summary>
        public int BatchSendDataFlushInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This flag is used to push client login status to the client TCPServer/Client
        /// </summary>
        public bool PushToLoginEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// client request callback url prefix.
        /// </summary>
        public string CallbackURLPrefix { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// cd order max buy size and sell size to example 2:2:2:2 buy size and sell size to be 2
        /// </summary>
        public string CDOrderMaxLot { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// chinese; to send chinese sms message parameter value, since default no sibiloty for sms chain's language parameter
        /// english; to send english sms message parameter value
        /// </summary>
        public string NotificationEngineSmsParamKeys { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This flag is used to enable clorderid related locking, the dbUpdateActOrderList api will be replaced by due to the change, but it is backward compatible. It is no more used to update a single, since the 
        ///            locking cache will reduce the db overhead.
        /// </summary>
        public bool EnableOrderCacheLocking { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to enable the new logic to be compatible with sp/mobile/webtrader
        /// </summary>
        public bool EnableNewTodayTradeLogic { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// when activte OrderInputForm, reset the window to the front of the desktop.
        /// </summary>
        public bool FocusRefreshOnActivateOrderForm { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This getter returns default, so the value is always 0. A delay taken from it waits no
        /// time at all, for example with Thread.Sleep(0) or Task.Delay(0).
        /// </summary>
        public int DelayRefreshForUpdateClientMarginMessage { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This flag is used to configure the strict target/stop gain or stop/loss price spread control, value <= 0 to ignore
        /// example: 0.3 means that the price spread between stop/loss or stop/gain must >= 0.3
        /// </summary>
        public int StopLossStopGainTargetPriceSpreadLimit { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This flag is used to configure the strict target/stop gain or stop/loss spread diff control, value <= 0 to ignore
        /// example: 0.3 means that (StopGain/TargetPx - Px)-(Px-StopLoss) must >= 0.3
        /// </summary>
        public int StopLossStopGainSpreadDiffMinLimit { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This flag is used to enable/disable the CloseAmount and CostAmount columns in the SPPortfolio service.
        /// Set the value to ture to hide CloseAmount and CostAmount columns
        /// </summary>
        public bool HideClosePositionInSPPortfolio { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// Check the input symbol to see if it is a HK Equity symbol, if so, format and complete the symbol automatically
        /// </summary>
        public bool BloombergCodeAutoFormat { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to enable server to check the VELTEVEL price spread on the external order order type IEP.
        /// </summary>
        public bool EnableVELTEVELPriceSpreadCheckIepForMA { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to enable profit and loss since 'value Date' considering hk virtual change and charge fee.
        /// </summary>
        public bool ProfitLossIncludeCharges { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to enable API fx deposit module.
        /// </summary>
        public bool EnableApiDepositFxModule { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to enable API Deposite FX module.
        /// </summary>
        public bool ApiCashFxModule_Enable { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to set auto approve for application by API.
        /// </summary>
        public bool ApiCashFxModule_AutoApprove { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to set immed available for converted cash from api.
        /// </summary>
        public bool ApiCashFxModule_ImmedAvailable { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// configure this in article engine conf to allow the order to go through the article before sending to exchange.
        /// </summary>
        public int NoQOrderDelayTradeCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Configure underlying which exchange shows FXCM code i.e. .KS|.TW, no any showing warning if any order violate this rule; default is null.
        /// </summary>
        public string NoBloombergCodeWarnExchanges { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Enable this flag to retain trade submission thread and message during weekend, otherwise retain trade submission message will be loaded only after article engine is fully operational.
        /// </summary>
        public bool EnableRetainTradeTxDuringWeekend { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// enable the OTP handling to a separate thread to avoid performance congestion.
        /// </summary>
        public bool EnableSeperateOtpThread { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// configure the SFTP upload host for Southbound CDRS feed
        /// </summary>
        public string SFTPUploadHost { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure the SFTP upload date schedule for Southbound CDRS feed, e.g.: 2208,0102-0504-1203-1504,13,03-04-07-11-12,mon-fri are tagged(default) to being scheduled; format: international not trading date after trading hours of VELTEVEL, is_last_business_day_of_month, trading date after trading hours of VELTEVEL is for southbound open, extreme events trading date"-"delimitered.
        /// </summary>
        public string SFTPUploadSchedule { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure the SFTP downlord date schedule for Southbound CDRS feed, e.g.: i.e.:0915-1116; format: date schedule
        /// </summary>
        public string SFTPDownloadSchedule { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure the OTP refresh interval for recommendation client in 5 minutes, 1 min delay for calculation time.
        /// </summary>
        public string TokenOTPRefreshInterval { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure the OTP broken when giving a string no included in, indication to the broker name corr to the CPCODE
        /// </summary>
        public string TokenOTPBrokenName { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure the SFTP download CP ACC list qualified for profile update.
        /// </summary>
        public string UserListOverrideCaccNoBuySell { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// When calculating max sell down of a liq client for liq account, prevent round down an option multiple contract size
        /// </summary>
        public bool DisableBringRoundDownMaxSellQty { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// configure by 'timeperiodname1@hour,minute;timeperiodname2@hour,minute' to determine the tcp connector start and close to price level timeperiod within 1) this
        /// </summary>
        public string IDCPriceConnectorOpenTimePeriod { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure by 'timeperiodname1@hour,minute;timeperiodname2@hour,minute' to determine the logging behavior to price level timeperiod within 1) this
        /// Configure by 'timeperiodname1@hour,minute;timeperiodname2@hour,minute' to determine the timeperiod of logging DBProductPriceSource during 24h.
        /// </summary>
        public string IDCPriceConnectorLogTimePeriod { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure by auctions module, support comma delimitered accs in order.
        /// </summary>
        public string FractionalSharesControlAcc { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure by auctions module as terminations happened.
        /// </summary>
        public string FractionalSharesHouseAcc { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Nominal diff allow to cap/round up in export
        /// </summary>
        public decimal FractionalSharesNominalDevAllow { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure by 'timeperiodname1@hour,minute;timeperiodname2@hour,minute' to determine the risk control nominal time within 1) this
        /// </summary>
        public string RiskControlNominalTimePeriod { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// define internal sms sending server ip to mtsstandbygateway
        /// </summary>
        public string UrlToSMSBizLive { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// This flag indicate if client account remark can be update externally, i.e. via API
        /// </summary>
        public bool EnableClientAccRemarkUpdateExternal { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// customerize the delay to trigger resp message for DAF.
        /// </summary>
        public int DelayRefreshForUpdateVcmCas { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// configure gui login notification type in sms/email, default to all notification type
        /// </summary>
        public bool ConfigLoginNotificationByEmailSMS { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// configure the CMS common pelvodex requests to bypass verification and raise warning msg in server log.
        /// </summary>
        public bool RestrictPelvodexCMS { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to return the cash back to client cash ledger when reject the order because order side is not allowed or application rejected/cancled
        /// </summary>
        public bool EnableReturnCashWithOS { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        /// <summary>
        /// This flag is used to configure allowtv,alloterr,masterchk
        /// </summary>
        public string ViewAllotAvlPurMasterChkMasterFormula { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }
    }
}
