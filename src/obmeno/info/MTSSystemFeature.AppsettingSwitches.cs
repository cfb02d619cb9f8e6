/*
 * Exposes many configuration switches on MTSSystemFeature. Each one is a read-only property whose
 * getter looks up one key through the class's GetAppsetting helpers and returns the value as a
 * String, Boolean or Int32. String properties return whatever the single-argument GetAppsetting
 * yields, Boolean properties call the two-argument overload with true, and a few String properties
 * use the generic overload with an emptiness test and an identity selector. Int32 properties parse
 * the text with Int32.TryParse and fall back to a fixed number when parsing fails or the value is
 * outside an accepted range or set. No getter keeps state of its own, so each access does a fresh
 * lookup and callers need no particular call order.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace obmeno.info
{
    public partial class MTSSystemFeature
    {
        /// <summary>
        /// The schedule strings are returned as the raw setting text. Nothing here parses or checks
        /// the schedule format, so the code that consumes these values must interpret and validate
        /// them.
        /// </summary>
        public String AutoWorkflowSZARecheckSchedule
        {
            // MethodImplOptions.NoInlining stops the JIT from inlining this getter, so it stays a
            // separate method frame at run time. The same attribute is on every getter in this
            // part of the class, so keep it on any switch added here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowSZARecheckSchedule");
            }
        }

        /// <summary>
        /// The recheck and market-close schedules are separate keys per market. Reading one never
        /// falls back to another, so an unset market key does not inherit a neighbouring market's
        /// value.
        /// </summary>
        public String AutoWorkflowUSRecheckSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowUSRecheckSchedule");
            }
        }

        public String AutoWorkflowVELTEVELMarketCloseSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowVELTEVELMarketCloseSchedule");
            }
        }

        public String AutoWorkflowUSMarketCloseSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowUSMarketCloseSchedule");
            }
        }

        public String AutoWorkflowSHAMarketCloseSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowSHAMarketCloseSchedule");
            }
        }

        public String AutoWorkflowSZAMarketCloseSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowSZAMarketCloseSchedule");
            }
        }

        /// <summary>
        /// The schedule keys are read one by one, and nothing here checks that they agree with each
        /// other or with EnableWorkflowAutomationHolidaySchedule.
        /// </summary>
        public String AutoWorkflowDayEndRejCashSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowDayEndRejCashSchedule");
            }
        }

        public String AutoWorkflowWAGTDSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AutoWorkflowWAGTDSchedule");
            }
        }

        /// <summary>
        /// The Boolean overload of GetAppsetting gets true as its second argument. What that
        /// argument means is decided inside that overload. Every Boolean switch in this file passes
        /// the same value, so they all share one rule for missing or unparsable entries.
        /// </summary>
        public Boolean EnableWorkflowAutomationHolidaySchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableWorkflowAutomationHolidaySchedule", true);
            }
        }

        public Boolean DisableViewOrdersUpDownKeyMapping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisableViewOrdersUpDownKeyMapping", true);
            }
        }

        /// <summary>
        /// Unlike the plain string switches, this one goes through the generic overload, whose
        /// result for a null or empty setting is decided by that overload rather than here.
        /// </summary>
        public String WebUnitTrustURL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first lambda reports whether the raw text is null or empty, and the second
                // returns the text unchanged. No conversion is applied, and T is String, so the
                // value reaches callers as the same text that was read.
                return this.GetAppsetting<String>("WebUnitTrustURL", s => String.IsNullOrEmpty(s), s => s);
            }
        }

        public Boolean AllowAckPEXOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AllowAckPEXOrder", true);
            }
        }

        public Boolean NeedAckForOrderUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("NeedAckForOrderUpdate", true);
            }
        }

        public Boolean TradingGroupShowProductCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("TradingGroupShowProductCode", true);
            }
        }

        public Boolean EnableOrderJournalOrderAllocMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableOrderJournalOrderAllocMessage", true);
            }
        }

        public Boolean ShowClientAccSetting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ShowClientAccSetting", true);
            }
        }

        public Boolean ShowBuySellGCAndPercentPLInTodayTrade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ShowBuySellGCAndPercentPLInTodayTrade", true);
            }
        }

        public Boolean EnableTodayTradeExport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableTodayTradeExport", true);
            }
        }

        /// <summary>
        /// Exposed as a String rather than a Boolean even though it sits among on/off switches.
        /// Callers get the raw text and must decide what counts as enabled.
        /// </summary>
        public String CalculateHigherPriceInAOBuy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("CalculateHigherPriceInAOBuy");
            }
        }

        public Boolean ConvertOrderWithExpiryDateToGTD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ConvertOrderWithExpiryDateToGTD", true);
            }
        }

        public Boolean OrderConditionSeperate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("OrderConditionSeperate", true);
            }
        }

        /// <summary>
        /// Host, user name, password and VPN name are four independent lookups. Nothing here checks
        /// that they are set together, so code that builds a connection from them must cope with
        /// any one being missing.
        /// </summary>
        public String Solace_Host
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_Host");
            }
        }

        public String Solace_UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_UserName");
            }
        }

        public String Solace_Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_Password");
            }
        }

        public String Solace_VPNName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_VPNName");
            }
        }

        /// <summary>
        /// Solace retry count, parsed from text on every access.
        /// </summary>
        public Int32 Solace_ReconnectRetries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // TryParse fails on null, empty, non-numeric or overflowing text, and then 3 is
                // returned. For example, "abc" gives 3 and "7" gives 7. There is no range check,
                // so "-1" parses and -1 is returned unchanged.
                return Int32.TryParse(this.GetAppsetting("Solace_ReconnectRetries"), out n) ? n : 3;
            }
        }

        /// <summary>
        /// Solace compression level, parsed from text on every access.
        /// </summary>
        public Int32 Solace_CompressionLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // The fallback is 5 when parsing fails, as in "high" giving 5. Any parsed integer
                // is returned as is, so "0", "12" and negative numbers all pass through.
                return Int32.TryParse(this.GetAppsetting("Solace_CompressionLevel"), out n) ? n : 5;
            }
        }

        /// <summary>
        /// The Solace Boolean switches below are read separately. This code does not link them, so
        /// turning one on does not change any other.
        /// </summary>
        public Boolean Solace_ReapplySubscriptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_ReapplySubscriptions", true);
            }
        }

        public Boolean Solace_ConnectBlocking
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_ConnectBlocking", true);
            }
        }

        public Boolean Solace_BlockWhileConnecting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_BlockWhileConnecting", true);
            }
        }

        public Boolean Solace_GenerateSequenceNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_GenerateSequenceNumber", true);
            }
        }

        public Boolean Solace_SendBlocking
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_SendBlocking", true);
            }
        }

        public Boolean Solace_SubscribeBlocking
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_SubscribeBlocking", true);
            }
        }

        /// <summary>
        /// Subscribe confirmation timeout, parsed from text on every access.
        /// </summary>
        public Int32 Solace_SubscribeConfirmTimeoutInMsecs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // The fallback is 10000 when parsing fails. An overflowing value such as
                // "99999999999" also fails TryParse and gives 10000, while any valid Int32,
                // including zero or a negative, is returned as is.
                return Int32.TryParse(this.GetAppsetting("Solace_SubscribeConfirmTimeoutInMsecs"), out n) ? n : 10000;
            }
        }

        public Boolean Solace_IgnoreDuplicateSubscriptionError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("Solace_IgnoreDuplicateSubscriptionError", true);
            }
        }

        /// <summary>
        /// The webstatement and my-account addresses come in client and server pairs that are read
        /// as separate keys. Setting one member of a pair does not fill in the other.
        /// </summary>
        public String UrlClientWebstatementLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UrlClientWebstatementLogin");
            }
        }

        public String UrlServerWebstatementLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UrlServerWebstatementLogin");
            }
        }

        public String UrlWebstatementRequest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UrlWebstatementRequest");
            }
        }

        public String UrlClientWebMyAccountFSFT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UrlClientWebMyAccountFSFT");
            }
        }

        public String UrlServerWebMyAccountFSFT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UrlServerWebMyAccountFSFT");
            }
        }

        public Boolean LogCreditLimitAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("LogCreditLimitAction", true);
            }
        }

        public Boolean TradingStationUpdateOrderChannel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("TradingStationUpdateOrderChannel", true);
            }
        }

        public Boolean SyncSameClientAccOrderRequest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("SyncSameClientAccOrderRequest", true);
            }
        }

        public Boolean EnableLockingLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableLockingLog", true);
            }
        }

        public Boolean ShowExchangeSettleDay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ShowExchangeSettleDay", true);
            }
        }

        public Boolean TradingGroupShowLoanRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("TradingGroupShowLoanRatio", true);
            }
        }

        /// <summary>
        /// Refresh interval with a floor of 60.
        /// </summary>
        public Int32 LegarMarginCallRefreshIntervalSec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // Both a failed parse and a value below 60 yield 60. So "30" gives 60, "abc" gives
                // 60, "60" gives 60 and "120" gives 120. The lower bound is kept, but there is no
                // upper bound.
                return Int32.TryParse(this.GetAppsetting("LegarMarginCallRefreshIntervalSec"), out n) && n >= 60 ? n : 60;
            }
        }

        public Boolean HighlightVelteVelBrokerNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("HighlightVelteVelBrokerNum", true);
            }
        }

        public Boolean ShowGlobalTradingTimeForRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ShowGlobalTradingTimeForRef", true);
            }
        }

        /// <summary>
        /// The three note texts are read through the generic overload with an emptiness test. Each
        /// language key stands alone, so an empty one is not filled from the others here.
        /// </summary>
        public String OrderInputGlobal5ImportantNoteEng
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting<String>("OrderInputGlobal5ImportantNoteEng", s => String.IsNullOrEmpty(s), s => s);
            }
        }

        public String OrderInputGlobal5ImportantNoteBig5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting<String>("OrderInputGlobal5ImportantNoteBig5", s => String.IsNullOrEmpty(s), s => s);
            }
        }

        public String OrderInputGlobal5ImportantNoteGb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting<String>("OrderInputGlobal5ImportantNoteGb", s => String.IsNullOrEmpty(s), s => s);
            }
        }

        public Boolean DisplayExitBeforeSaveWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisplayExitBeforeSaveWarning", true);
            }
        }

        public Boolean LogNoBuySellAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("LogNoBuySellAction", true);
            }
        }

        public Boolean SkipCalculatingChargeForProQueue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("SkipCalculatingChargeForProQueue", true);
            }
        }

        public Boolean SkipCalculatingChargeForPex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("SkipCalculatingChargeForPex", true);
            }
        }

        public Boolean SkipCalcChargeForAcknowledge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("SkipCalcChargeForAcknowledge", true);
            }
        }

        public Boolean LogAECodeInOrderHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("LogAECodeInOrderHistory", true);
            }
        }

        /// <summary>
        /// The export program settings are plain strings passed through as stored. This getter does
        /// no path or existence check.
        /// </summary>
        public String OrderLogExportProgram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("OrderLogExportProgram");
            }
        }

        public String CaccCrossTradeExportProgram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("CaccCrossTradeExportProgram");
            }
        }

        public Boolean IgnoreAuctionPeriodPriceTrigger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("IgnoreAuctionPeriodPriceTrigger", true);
            }
        }

        /// <summary>
        /// The filter text is returned unchanged, and any syntax it must follow is enforced where
        /// it is consumed.
        /// </summary>
        public String ClientPortfolioSecuritiesFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ClientPortfolioSecuritiesFilter");
            }
        }

        public Boolean UpdateExposuresWhenUpdateOrderStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UpdateExposuresWhenUpdateOrderStatus", true);
            }
        }

        public Boolean CheckShortSellQtyWhenPriceZero
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("CheckShortSellQtyWhenPriceZero", true);
            }
        }

        public Boolean SkipShortSellCheckingWhenPreTrade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("SkipShortSellCheckingWhenPreTrade", true);
            }
        }

        public Boolean EnableStockChartX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableStockChartX", true);
            }
        }

        public Boolean EnableWebSecondPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableWebSecondPassword", true);
            }
        }

        public Boolean WebLoginEmailNotification
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("WebLoginEmailNotification", true);
            }
        }

        public Boolean DisablePriceCheckInSpanCalculator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisablePriceCheckInSpanCalculator", true);
            }
        }

        public Boolean EnableT1SessionOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableT1SessionOrder", true);
            }
        }

        public Boolean EnableGTCTradingBreakNotification
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableGTCTradingBreakNotification", true);
            }
        }

        public Boolean SMSTradingBreakCancelPartialExec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("SMSTradingBreakCancelPartialExec", true);
            }
        }

        public Boolean HKFShortProductGroupCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("HKFShortProductGroupCode", true);
            }
        }

        public Boolean GetCaccClOrderInCaccPortfolio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("GetCaccClOrderInCaccPortfolio", true);
            }
        }

        /// <summary>
        /// Upper client account count with a positive default.
        /// </summary>
        public Int32 MaxGTSXClientAcc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // A value is accepted only if it parses and is greater than zero. Otherwise 2000
                // is returned, so "0" gives 2000, "-10" gives 2000, "abc" gives 2000 and "500"
                // gives 500.
                return Int32.TryParse(this.GetAppsetting("MaxGTSXClientAcc"), out n) && n > 0 ? n : 2000;
            }
        }

        public Boolean ShowExternalCreateUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ShowExternalCreateUser", true);
            }
        }

        public Boolean InitMarginLimitExcludeScaling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("InitMarginLimitExcludeScaling", true);
            }
        }

        /// <summary>
        /// Decimal place count kept within 0 to 8 inclusive.
        /// </summary>
        public Int32 APIPortfolioEnqDecimalPlace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // A value outside 0 to 8, or one that fails to parse, falls back to 5. So "0"
                // gives 0, "8" gives 8, "9" gives 5, "-1" gives 5 and "two" gives 5.
                return Int32.TryParse(this.GetAppsetting("APIPortfolioEnqDecimalPlace"), out n) && (n >= 0 && n <= 8) ? n : 5;
            }
        }

        public Boolean UserGroupDisallowSameOS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UserGroupDisallowSameOS", true);
            }
        }

        public Boolean WebShowPwdComplexityWhenChangePwd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("WebShowPwdComplexityWhenChangePwd", true);
            }
        }

        public Boolean ClientAccTradeAllocShowCaccName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ClientAccTradeAllocShowCaccName", true);
            }
        }

        public Boolean ClientAccTradeAllocShowOrderNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ClientAccTradeAllocShowOrderNo", true);
            }
        }

        public Boolean EnableIPOAppStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableIPOAppStatus", true);
            }
        }

        public Boolean KeepMarginCallLastNotifyTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("KeepMarginCallLastNotifyTime", true);
            }
        }

        /// <summary>
        /// Buffer value restricted to a fixed set.
        /// </summary>
        public Int32 MarginCallBufferForPortfolioUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // Only 0, 10, 15, 20, 25 and 30 are accepted. Anything else that parses, such as
                // "12" or "40", becomes 0, as does text that fails to parse. Because the fallback
                // 0 is also a member of the set, a rejected value cannot be told apart from an
                // explicit 0.
                return Int32.TryParse(this.GetAppsetting("MarginCallBufferForPortfolioUpdate"), out n) && (n == 0 || n == 10 || n == 15 || n == 20 || n == 25 || n == 30) ? n : 0;
            }
        }

        public Boolean EnableMarginCallJournalEmailNotify
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableMarginCallJournalEmailNotify", true);
            }
        }

        public Boolean DisableOrderInputQtyValidation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisableOrderInputQtyValidation", true);
            }
        }

        public Boolean SPSimulation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("SPSimulation", true);
            }
        }

        /// <summary>
        /// The property name and the key differ: this getter reads the key SPLogo, so a
        /// configuration entry named UrlSPLogo is never consulted.
        /// </summary>
        public String UrlSPLogo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The value is returned as the raw string stored under that key.
                return this.GetAppsetting("SPLogo");
            }
        }

        public Boolean ShowRptOrderSheetClientAcctName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("ShowRptOrderSheetClientAcctName", true);
            }
        }

        public Boolean EnableOddLotSpecialLotPrevPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableOddLotSpecialLotPrevPage", true);
            }
        }

        public Boolean TradingGroupShowOSLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("TradingGroupShowOSLimit", true);
            }
        }

        public Boolean EnableDayCutOffTradeRALVONIX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableDayCutOffTradeRALVONIX", true);
            }
        }

        /// <summary>
        /// The cut-off times are raw strings. Their format is not checked here, so a malformed time
        /// reaches callers unchanged.
        /// </summary>
        public String FullDayCutOffTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("FullDayCutOffTime");
            }
        }

        public String HalfDayCutOffTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("HalfDayCutOffTime");
            }
        }

        /// <summary>
        /// The holiday flags for the full-day and half-day cut-offs are independent switches read
        /// from separate keys.
        /// </summary>
        public Boolean FullDayCutOffConsiderHoliday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("FullDayCutOffConsiderHoliday", true);
            }
        }

        public Boolean HalfDayCutOffConsiderHoliday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("HalfDayCutOffConsiderHoliday", true);
            }
        }

        /// <summary>
        /// Force-sell interval restricted to a fixed set.
        /// </summary>
        public Int32 RALVONIXForceSellInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // Only 1, 2, 6 and 10 are accepted. For example, "6" gives 6, but "5", "0" and
                // "abc" all give 1. Since 1 is both a member of the set and the fallback, an
                // invalid entry looks the same to callers as an explicit 1.
                return Int32.TryParse(this.GetAppsetting("RALVONIXForceSellInterval"), out n) && (n == 1 || n == 2 || n == 6 || n == 10) ? n : 1;
            }
        }

        public Boolean EnablePriceDecimalDenom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnablePriceDecimalDenom", true);
            }
        }

        public Boolean EnableUniqueSolaceAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableUniqueSolaceAccount", true);
            }
        }

        /// <summary>
        /// The list of log items is a single raw string. Splitting or parsing it into items is left
        /// to the caller.
        /// </summary>
        public String PlaceOrderDetailLogItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("PlaceOrderDetailLogItems");
            }
        }

        public Boolean EnableIPOInfoFilterManagedCacc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableIPOInfoFilterManagedCacc", true);
            }
        }

        public Boolean APIResetPwdRequireDocID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("APIResetPwdRequireDocID", true);
            }
        }

        /// <summary>
        /// Channel name returned as stored. No check is made here that it names a known channel.
        /// </summary>
        public String APIResetPwdOTPForceChannel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("APIResetPwdOTPForceChannel");
            }
        }

        /// <summary>
        /// This switch and the VelteVelOnly variant are read as two separate keys. The getters do
        /// not combine them, so how one narrows the other is decided by the code that reads both.
        /// </summary>
        public Boolean CalcCommUsingClientAcc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("CalcCommUsingClientAcc", true);
            }
        }

        public Boolean CalcCommUsingClientAccVelteVelOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("CalcCommUsingClientAccVelteVelOnly", true);
            }
        }

        public Boolean OAPICompressGatewayData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("OAPICompressGatewayData", true);
            }
        }

        public Boolean WebDisablePopupTrade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("WebDisablePopupTrade", true);
            }
        }

        public Boolean WebEnableOddLotOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("WebEnableOddLotOrder", true);
            }
        }

        public Boolean TradingGroupShowEmptyAlert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("TradingGroupShowEmptyAlert", true);
            }
        }

        public Boolean CaccCashInfoIncludeAdvCol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("CaccCashInfoIncludeAdvCol", true);
            }
        }

        public Boolean RALVONIXEnableOneToTenTrade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("RALVONIXEnableOneToTenTrade", true);
            }
        }

        public Boolean EnableAPIMarginScaling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableAPIMarginScaling", true);
            }
        }

        public Boolean AllowUserSettingOrderConfirmText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AllowUserSettingOrderConfirmText", true);
            }
        }

        public Boolean EnableSendTodayNewsSelection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableSendTodayNewsSelection", true);
            }
        }

        public Boolean DisableShortSell
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisableShortSell", true);
            }
        }

        /// <summary>
        /// The alert email settings are separate string keys returned as stored. No address format
        /// check happens here, and an unset key does not fall back to another alert address.
        /// </summary>
        public String FundActionAlertEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("FundActionAlertEmail");
            }
        }

        public String FundInternalTransferAlertEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("FundInternalTransferAlertEmail");
            }
        }

        public String AccountInfoChangeAlertEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AccountInfoChangeAlertEmail");
            }
        }

        public String RiskControlAlertEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("RiskControlAlertEmail");
            }
        }

        public Boolean EnableOrderBasedExposureApproval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableOrderBasedExposureApproval", true);
            }
        }

        public Boolean EnableLogLoginSuccessWhenLoginAPI
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableLogLoginSuccessWhenLoginAPI", true);
            }
        }

        /// <summary>
        /// The default user name is returned as the raw setting. This getter does not check that
        /// such a user exists.
        /// </summary>
        public String APIDefaultUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("APIDefaultUser");
            }
        }

        public Boolean EnableOrderInputPriceQtyShortcutShare
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableOrderInputPriceQtyShortcutShare", true);
            }
        }

        public Boolean UseBidAskToMarkToMarket
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("UseBidAskToMarkToMarket", true);
            }
        }

        public Boolean FastRefreshOrderJournal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("FastRefreshOrderJournal", true);
            }
        }

        public Boolean DisableHoldReleaseOrderAlert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisableHoldReleaseOrderAlert", true);
            }
        }

        public Boolean EnableBetterPriceWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableBetterPriceWarning", true);
            }
        }

        public Boolean EnableClientAuthorizedPerson
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableClientAuthorizedPerson", true);
            }
        }

        public Boolean EnableClientPayee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableClientPayee", true);
            }
        }

        public Boolean EnableClientInvestorId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableClientInvestorId", true);
            }
        }

        public Boolean DisableInputFocusRTQuote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisableInputFocusRTQuote", true);
            }
        }

        public Boolean EnableProductPositionSummaryTotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableProductPositionSummaryTotal", true);
            }
        }

        /// <summary>
        /// Channel text returned as stored, like the other channel settings in this file.
        /// </summary>
        public String APIWaiveWebChargeChannel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("APIWaiveWebChargeChannel");
            }
        }

        public Boolean EnableClientOrderGroupPosManualInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableClientOrderGroupPosManualInput", true);
            }
        }

        /// <summary>
        /// A String even though the name reads like a yes/no switch. Callers receive the raw text
        /// and interpret it.
        /// </summary>
        public String PurchaseLimitIncludeCharge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("PurchaseLimitIncludeCharge");
            }
        }

        public Boolean OrderInputClearButtonOverrideRetain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("OrderInputClearButtonOverrideRetain", true);
            }
        }

        public Boolean EnablePriceQuotePatsImpliedValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnablePriceQuotePatsImpliedValue", true);
            }
        }

        /// <summary>
        /// The notification address is returned unchanged, with no parsing or validation in this
        /// getter.
        /// </summary>
        public String OAPIDisconnectNotificationEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("OAPIDisconnectNotificationEmail");
            }
        }

        public Boolean EnableOrderInputShortcutBestPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableOrderInputShortcutBestPrice", true);
            }
        }

        public Boolean HandleInactiveGTOrderRecovery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("HandleInactiveGTOrderRecovery", true);
            }
        }

        /// <summary>
        /// The on/off switch and its channel list are read from separate keys. This code does not
        /// require the list to be set when the switch is on, so any combined rule lives in the
        /// caller.
        /// </summary>
        public Boolean AllowInternalOddLotOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AllowInternalOddLotOrder", true);
            }
        }

        /// <summary>
        /// The channel list is one raw string, and how entries inside it are separated is up to the
        /// consumer.
        /// </summary>
        public String AllowInternalOddLotOrderChannels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("AllowInternalOddLotOrderChannels");
            }
        }

        /// <summary>
        /// File size limit with a positive default.
        /// </summary>
        public Int32 MaxFileSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 n;
                // Only parsed values greater than zero are kept. "0", "-5", "abc" and overflowing
                // text all give 10485760, while "2048" gives 2048. The unit of the value is
                // whatever the caller compares it against.
                return Int32.TryParse(this.GetAppsetting("MaxFileSize"), out n) && n > 0 ? n : 10485760;
            }
        }

        public Boolean EnableClientOrderGroupSettleAll
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableClientOrderGroupSettleAll", true);
            }
        }

        public Boolean EnableIDCProductCodeMapping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableIDCProductCodeMapping", true);
            }
        }

        public Boolean DisableOrderJournalDefaultShortcut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("DisableOrderJournalDefaultShortcut", true);
            }
        }

        /// <summary>
        /// Like every Boolean switch in this file, this one reads its own key through the
        /// two-argument overload with true and keeps no cached copy, so a changed setting is seen
        /// on the next read if GetAppsetting reflects the change.
        /// </summary>
        public Boolean EnableAlgoTradingVWAP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAppsetting("EnableAlgoTradingVWAP", true);
            }
        }
    }
}
