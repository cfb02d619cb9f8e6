using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace obmeno.info
{
    public partial class MTSSystemFeature
    {
        /// <summary>
        /// 在 ViewAllotAvlPurMaster 檢查未結算交收股票計算便存可用時，使用的子公式名稱，預留供批戶口做檢查開關
        /// </summary>
        public string ViewAllotAvlPurMasterChkSubFormula
        {
            // The getter carries NoInlining, so the JIT makes a real call on every read instead of
            // folding the value into the caller. This holds for every getter in this class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Get-only auto-property with no initializer here. It can only be set by a constructor of
        /// this partial class; otherwise it reads as null.
        /// </summary>
        public string MarketOrderDisallowOrderTypes
        {
            // A null value here differs from an empty string. Callers that split or compare this
            // text must handle null before using it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// [預留未開發功能] 當 PLOutput 向 CSPBridge 查詢交易所交收表時，必須要求到表面價值的交易所交收編號List
        /// </summary>
        public string SouthboundEpList
        {
            // Get-only with no initializer, so the value is null unless a constructor assigns it.
            // Any list parsing must accept null and treat it as no entries.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// 市況接收快照週期設定 (ms) - default: 1000ms
        /// </summary>
        public int MarketDataSnapshotInterval
        {
            // An int auto-property defaults to 0 when nothing assigns it. Callers must not divide
            // by this interval or use it directly as a timer period without handling 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 當日買入在這時間之後輸入, 將會拒絕客戶交易 =>   null --> "15:30:00.000"
        /// </summary>
        public string NoBuyCutOffTime
        {
            // A cut-off time held as text, not as a TimeSpan. Parsing, and any fallback for null,
            // is left to the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 當日賣出在這時間之後輸入, 將會拒絕客戶交易 => null --> "15:30:00.000"
        /// </summary>
        public string NoSellCutOffTime
        {
            // Same form as NoBuyCutOffTime. Keep both in the same time format so callers can
            // compare them with one parser.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 當 joe0_tac.threshold_after_cut_off = 0 時，賣出必須小於 NoBuyCutOffTime，否則拒絕客戶交易 => null --> ""
        /// </summary>
        public string NoBuyAccList
        {
            // Account list held as one string. The delimiter is decided by the caller; a null
            // value must read as no accounts.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 當 joe0_tac.threshold_after_cut_off = 0 時，買入必須小於 NoSellCutOffTime，否則拒絕客戶交易 => null --> ""
        /// </summary>
        public string NoSellAccList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 允許市況報價為負值的交易所 => null --> "H_HK;H_SZ"
        /// </summary>
        public string ExchangesAllowNegativePrice
        {
            // Exchange codes are held as one string, and the existing example separates them with
            // semicolons. Keep that separator if a value is ever assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// 市況收最新封包的最大線程數目 => 0 --> 1
        /// </summary>
        public int MarketDataNewPacketMaxThread
        {
            // Thread counts default to 0 when unassigned. Callers must clamp to at least 1 before
            // building workers, or no thread would start.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 市況後台計算價格的最大線程數目 => 0 --> 1
        /// </summary>
        public int MarketDataProcessPacketMaxThread
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 市況後台分配數據的最大線程數目 => 0 --> 1
        /// </summary>
        public int MarketDataDistributeDataMaxThread
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 市況向UIMessage發送數據的最大線程數目 => 0 --> 1
        /// </summary>
        public int MarketDataSendMaxThread
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Forward Host 的開放關鍵字 => null --> { mts.common.connect.FWDKW_TEST, mts.common.connect.FWDKW_UAT_TEST }
        /// </summary>
        public string[] ConnectForwardKey
        {
            // A string array property exposes its array reference, so callers can change its
            // elements. It is null unless a constructor sets it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Forward Host 被稱呼的Prefix => null --> mts.common.connect.FWHOST
        /// </summary>
        public string ConnectForwardHostPrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// UI Provider 處理Message的線程數目 => 0 --> 10
        /// </summary>
        public int MarketDataUIProcessMsgThreadNo
        {
            // The default int value 0 is not a usable thread count. The caller has to substitute a
            // positive number before use.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// UI Provider 分發數據的線程數目 => 0 --> 10
        /// </summary>
        public int MarketDataUIDistributeThreadNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 市況Agent Snapshot報價的最大線程數目 => 0 --> 10
        /// </summary>
        public int MarketDataAgentSnapshotThreadNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 市況Agent Snapshot報價週期設定 (ms) => 0 --> 1000 ms
        /// </summary>
        public int MarketDataAgentSnapshotInterval
        {
            // Interval in milliseconds; 0 when unassigned. Guard it before passing it to a timer
            // or a sleep.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Pelvodex 遠端報價 => null --> ""
        /// </summary>
        public string UrlPelvodexRTQuote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// JOB - 套數 email 是否開放基於帳戶類型作為發送的基準 => false --> true
        /// </summary>
        public bool EnableSendMarginCallEmailByAccType
        {
            // The getter returns the constant true, so this switch can never read as false.
            // Turning it off means changing this literal.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 買賣盤FIX ExecRprt 手動/自動反映與CD Order Lite版Accept Status的互動
        /// </summary>
        public bool CDOrderFIXResponseManualMode
        {
            // Constant true: every caller always takes the enabled branch.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// CD Order 市價訂單代入市價API提價入去TACJ的提價類型設定
        /// </summary>
        public string CDOrderMarketAutoFillPrice
        {
            // Text setting with no initializer; null unless a constructor sets it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 市况Agent Old UI报价的最大线程数 => 0 ==> 10
        /// </summary>
        public int MarketDataAgentOldUIThreadNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 允許IPOStatus API取得Aplication Data
        /// </summary>
        public bool AddIPOStatusAPI
        {
            // Constant true; there is no way to disable this at run time.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// IPO數據自動刪除 => 0天 ==> 30天
        /// </summary>
        public int PurgeIPODataDays
        {
            // Day count defaults to 0. Callers must map 0 to a positive retention period before
            // purging, or the purge window would be empty.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// API CashMoveIn提供CheckOnly功能
        /// </summary>
        public bool EnableOrderActionSim
        {
            // Constant true, so callers always see this feature enabled.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// PLService內單隻股票的gts_value計算
        /// </summary>
        public bool PLServiceUseGTSNominal
        {
            // Constant true. Any branch guarded by the false value is never reached through this
            // getter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 在Intraday計算時，如遇到有nominal value是0的股票，使用昨市價來計算 => 設定為true，則行為不變，false 則不同
        /// </summary>
        public bool PLServiceAvoidGTSZeroNominal
        {
            // Constant true. Per its own summary, true keeps the existing behaviour, so the other
            // path cannot be selected here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// PLService內Market Value是否使用昨市價計算
        /// </summary>
        public bool UsePrevCloseBeforeCut
        {
            // Constant true.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Undocumented switch that always returns true.
        /// </summary>
        public bool EnableCaccIPO
        {
            // Because the getter is a literal, any setting stored elsewhere has no effect on what
            // this returns.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API Trade額外返回Self Matching Prevention
        /// </summary>
        public bool EnableSelfMatchPreventionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API IPOMasterEnq額外返回Lot_Size_Cd & Share_Right_Cd
        /// </summary>
        public string AdditionalApiFieldsForIPOMasterEnq
        {
            // Field list as one string; null unless assigned. Callers adding fields must treat
            // null as "no extra fields".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// API PortfolioEnq 返回新欄位（包含可在IPO Session Period 內，賣出/買入的量/金額，即使要走IPO Session Period 的交易）
        /// </summary>
        public bool ApiFieldClientPortfolioEnq_PreIpo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 訂單 Routing Group 可用於權限管理
        /// </summary>
        public bool ExtendTradeByRoutingGrp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Pelvodex Delay報價帳戶的密碼
        /// </summary>
        public string PelvodexDelayPriceQuoteAccPw
        {
            // Credential text held as a plain string property. It is null unless a constructor
            // assigns it, so callers must check before building a login.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// CashMoveIn / CashMoveOut 是否需要以 CACC-STK = 110 作為控制
        /// </summary>
        public bool AllowCaccCashInOutControl
        {
            // Constant true.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API PortfolioStreamEnq 使用 ipo_waive_amt 表示免佣上限 (取代 hk_ipo_dis)
        /// </summary>
        public bool ApiFieldPortfolioStreamEnq_IpoWaiveAmt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API OrderNotification 額外返回 joe3_order_routing 內的欄位
        /// </summary>
        public bool ApiFieldOrderNotification_RoutingInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// IPO每天重置免佣額的時間
        /// </summary>
        public string PostIpoWaiveAmtResetTime
        {
            // Reset time held as text. It is null unless assigned, so the caller decides what
            // happens when no time is set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 啟用交易所每個渠道 (routing_grp) 的最大落盤量限制
        /// </summary>
        public bool EnableExchangeChannelMaxOrderQty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 啟用交易所業務收費按照entity_cd + channel的組合進行收費
        /// </summary>
        public bool EnableExchangeChargeExcludeChannel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API 啟用功能： Allow Dormant Client Sell Trade
        /// </summary>
        public bool AllowDormantClientSellTrade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API OrderEnq 內的 alloc_qty_details 現在顯示分配紀錄及其明細
        /// </summary>
        public bool ShowAllocInfoInOrderEnq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// SMF 入金檢查中可采用 AcctMasterLoanBulkUpdateCheck 內的 JN_MIN_TFR_AMOUNT 作為替代
        /// </summary>
        public bool UseMinTransferAmtInSMFChecking
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// api_ipo_enq 返回預計認購金額
        /// </summary>
        public bool ApiFieldIPOEnq_IpoSubAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// api_ipo_enq 額外返回實際使用免佣金額
        /// </summary>
        public bool ApiFieldIPOEnq_IpoCharges
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// APIIPOEnq_ApiTranId
        /// </summary>
        public bool ApiFieldIPOEnq_ApiTranId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// BDB/BDP產品類型 ：每個自選內產品最大產品價錢 (此選項已棄用)
        /// </summary>
        public int MaxProductPerStockWatchlist
        {
            // Int defaults to 0. A caller that treats this as a maximum must decide whether 0
            // means no limit or no products.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// APIProductMasterEnq 額外回傳欄位： qr_limit_roundlot / pt_qty_per_order / pt_input_limit
        /// </summary>
        public bool EnableAPIProductMasterPIPOInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API 配倉允許客戶設定配倉量
        /// </summary>
        public bool AllowApiTradeAllocationAddMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 啟用api_clientaccrouting_update 作為對外使用的AcctMasterANCUpdate
        /// </summary>
        public bool EnableClientAccRoutingUpdateExternal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 啟用RptOrderApproval 帶出UseOverLimitFlag
        /// </summary>
        public bool RptOrderApprovalUseOverLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// JN的借貸計算當LnType字段為3時（BUY ODI），chrg_loan_amt以及chrg_loan_chrg_date不做更新
        /// </summary>
        public bool SetChrgLoanInfoZeroBRINOVIO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 用戶代碼長度要設為16位
        /// </summary>
        public bool AddUserCodeLengthIXTENIA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// mtsapi顯示３個欄位 resp tran_id
        /// </summary>
        public bool ApiCashInOut_RespTranId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// mtsapi顯示３個欄位 resp api tran_id
        /// </summary>
        public bool ApiCashInOut_RespAPITranId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// mtsapi顯示３個欄位 resp api status
        /// </summary>
        public bool ApiCashInOut_RespAPIStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// ProductInOut增加下列字段：joe0_product_mv.tran_type => resp_tran_type
        /// </summary>
        public bool ApiProductInOut_RespAPITranType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// ProductInOut增加下列字段：joe0_product_mv.tran_status => resp_tran_status
        /// </summary>
        public bool ApiProductInOut_RespAPITranStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// ProductInOut增加下列字段：joe0_product_mv.api_tran_id => resp_api_tran_id
        /// </summary>
        public bool ApiProductInOut_RespAPITranId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// PIPO抓取個人延期參考價
        /// </summary>
        public bool PIPOIndividualCommission
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 新提款檢查公式
        /// </summary>
        public string UseNewFundWithdrawnCheckFormula
        {
            // Despite the Use prefix this is a string, not a bool. It is null unless assigned, so
            // callers must not test it as a flag.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 沙島的報價ＡＰＩＫＥＹ
        /// </summary>
        public string PelvodexPriceQuoteToken
        {
            // Token string; null unless a constructor assigns it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 設定和提款流程中預記提款項目及預記錄被扣減的現金存入語句所需日期間隔
        /// </summary>
        public bool SetHoldFundTimeLimitationMELVEVIO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 存储ipo产品sync移仓信息
        /// </summary>
        public bool StoreSyncIPOProdMoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 用於搜TWS SyncTradingData SyncIPOCashMove 移倉邏輯專用
        /// </summary>
        public bool StoreSyncIPOCashMoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 把當日PIPO買回盈虧數填到PLC中做紀錄以供Gem計算
        /// </summary>
        public bool ApiCashPL_CompensatePIPOTodayPL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 自定義開關，是否在ApiCashPLEnq屏蔽交易難度【當日盈虧】欄位，以方便校對雲商
        /// </summary>
        public bool ApiCashPL_DubugTodayPL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 現金PL計算需要同實時WS一致，不能為負值
        /// </summary>
        public bool APIReturnNonNegativeValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 現金計劃移倉是否停用
        /// </summary>
        public string DisableCashProdMoveStatus
        {
            // String, not bool, despite the Disable prefix. Callers compare its text, and null
            // must read as no status.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 應用Short Sell Uptick Rule在下單檢查中
        /// </summary>
        public string EnableShortSellUptickRule
        {
            // String, not bool, despite the Enable prefix. Null must be handled before any
            // comparison.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// API 是否允許配倉時輸入指定價錢（Lock Alloc）
        /// </summary>
        public bool AllowApiTradeAllocationPriceInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 用於取得bank list. SMF入金需要payee_acc是否啟用, [MTS-PayeeAccount]的ini裡的UseMTSPayeeAcc屬性判斷是否提交payee_acc==true時才是被啟用
        /// </summary>
        public bool EnablePayeeAccWhenCashWithdraw
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 延長device_id發去服務器的有效時間
        /// </summary>
        public int HSAPIDeviceIDLivePeriod
        {
            // Period defaults to 0. Callers must map 0 to a usable lifetime, or device ids would
            // expire at once.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// JOE每日未交收下重算孖展檢查中,跳過計算的當日未造帳賣盤賣後應收(電子打印16200)，啟用時，不會取Entity class。blogID: 41853
        /// </summary>
        public bool PP_Loan_CheckerSkipUnclearedCashBal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 允許批IPO以外Apps客戶
        /// </summary>
        public bool EnableIPONonPelvodexApps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 當API_Trade時，此功能要設為true
        /// </summary>
        public bool usePIPOSendFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 需要加上IPO客戶每日數量(和獲配數)的檢查次數(1次, 2次)
        /// </summary>
        public string ApplyIPORestrictionRule
        {
            // The summary speaks of a count of 1 or 2 checks, but the value is text. Callers must
            // parse it and handle null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// PLService ECOrderJournal 資料【擺盤、買賣盤】下載週期 (秒) - default: 3秒
        /// </summary>
        public int BRARAVEXOrderJournalRefreshInterval
        {
            // Refresh interval in seconds defaults to 0. Substitute the documented default before
            // using it as a period.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// PLService ECMarginCallJournal 資料【未補金、套倉】下載週期 (秒) - default: 20秒
        /// </summary>
        public int BRARAVEXMarginCallJournalRefreshInterval
        {
            // Same as the order journal interval; 0 when unassigned, and the unit is seconds, not
            // milliseconds.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 增加設定批量上傳IPO時是否略過該客戶是否HOLD檢查(1：略過，0或NULL： 不略過)
        /// </summary>
        public bool EnableBatchUploadIPOSkipCheckHold
        {
            // Constant true, so the hold check is always skipped through this getter, whatever the
            // summary says about 0 or NULL.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// api提款顯示resp_msg的前3位給crm的remark1看
        /// </summary>
        public bool ApiCashInOut_RespMsgNumToRemark1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// C76交易所交收打印時，如果客戶有敏感指示時，打印前20條記錄的交收紀錄
        /// </summary>
        public bool MarginCallJournalIgnoreDisableNotifyFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// OCG Login OAuth 在決定Authen code send by SMS 做法
        /// </summary>
        public bool SendAuthCodeInSMSmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// OCG Login OAuth 在決定Authen code send by Email 做法
        /// </summary>
        public bool SendAuthCodeInEmailmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// OCG Login OAuth 在決定Authen code send by SMSEmail 做法
        /// </summary>
        public bool SendAuthCodeInSMSEmailmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// OCG 主要用於糧油概念，在POS開盤後收到Non-POS交易指示時提交交易所試驗內部閉環
        /// </summary>
        public bool OCGSubmitNonPOSProductInPOSPeriod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 是否開啟按沽空盤類型收取印花費
        /// </summary>
        public bool EnableCalcChargesByExec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// RFC中的「PortfolioEnq_H_SHARE」
        /// </summary>
        public bool EnableClientPortfolioHShareRFC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// 使用CMOL Master Timing Table,設定是否要忽略提示這訊息的拒落注單 
        /// </summary>
        public bool APIBuyQtyEnq_BypassAlertLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// H股東貨量監控畫面中查轉股數據圖表Session過期秒數，default=60
        /// </summary>
        public double HSharesInvestorMonitorRefreshInterval
        {
            // Double property defaulting to 0.0. Callers must replace it with a positive number of
            // seconds before timing a session with it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// 啟用颱風下單風控
        /// </summary>
        public bool EnableTyphoonBlackRainControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// List property with no initializer. It is null unless a constructor creates the list, so
        /// callers calling Contains must check for null first.
        /// </summary>
        public List<string> HSharesOrderCreateUser
        {
            // Only the reference is read-only. Callers holding the list can still add or remove
            // items.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// 啟用OIF假期下單風控
        /// </summary>
        public bool HSharesHolidayOIBlocking
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// 啟用HK提前收市下單風控
        /// </summary>
        public string HSharesHalfDayTradeBlockingTime
        {
            // Blocking time as text; null unless assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// braravex OCG啟用HK提前收市下單風控
        /// </summary>
        public bool HSharesOrderFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// 强制在市况Server验证MTS Client的实时数据
        /// </summary>
        public string EnableClientSessionAuth
        {
            // String, not bool, despite the Enable prefix.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 處理掛盤上傳Order_Class
        /// </summary>
        public bool ExecutedTradeUploadSupportOrderClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API IDC取價使用產品加入Debug測試
        /// </summary>
        public string IDCPriceConnectorDebugProduct
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// API IDC取價使用等待間
        /// </summary>
        public int IDCPriceConnectorDebugInterval
        {
            // Wait interval defaults to 0. A 0 wait must be acceptable to the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 大量配倉處理IPO掛單順序
        /// </summary>
        public string IPOMassAllocationMethod
        {
            // Method name as text; null unless assigned, so callers need a default ordering.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// FundEngine在訂單處理
        /// </summary>
        public bool CheckFundEngineDuplicateOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Fund API的利息會被回傳為比例小數點，例如0.05表示需要計利息的把相關兩個數字直接相乘即可
        /// </summary>
        public bool EnableFundAPIRateReturnAsDecimal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 每日成交量預測提示的條件
        /// 例如：>=10，代表輸入的時間小於等於15:00時，如果<10顯示提示
        ///      輸入的時間大於等於16:00時，如果>=10顯示提示
        /// 顯示提示條件之間的關係是【或者】，例如:<8或者>=10
        /// 每日成交量超出此條件時，提示對應時間內客戶執行經理
        /// </summary>
        public string DailyTurnoverMonitorAlertCondition
        {
            // Condition text with the grammar shown above, such as ">=10" or "<8", with
            // alternatives joined as "or". Null must mean no condition.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 每日成交量預測提示的條件
        /// 例如：>=10，代表輸入的時間小於等於15:00時，如果<10顯示提示
        ///      輸入的時間大於等於16:00時，如果>=10顯示提示
        /// 顯示提示條件之間的關係是【或者】，例如:<8或者>=10
        /// 每日成交量超出此條件時，提示對應時間內驗證員
        /// </summary>
        public string DailyTurnoverNormalAlertCondition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 每日網絡成交量監測對應提示時間點
        /// 例如：15:00-16:00，代表輸入的時間小於等於15:00時，通知類型為監測
        ///      16:01-17:00，輸入的時間大於等於16:01時，顯示當時的時間段，並通知類型為驗證，直到結算前的第30分鍾
        /// </summary>
        public string DailyTurnoverMonitorAlertTimes
        {
            // Time ranges as text, such as "15:00-16:00". The caller parses them; null must mean
            // no alert times.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 每日網絡成交量驗證對應提示時間點
        /// 例如：09:15-16:00，代表輸入的時間小於等於15:00時，通知類型為監測
        ///      16:01-16:45，輸入的時間大於等於16:01時，顯示當時的時間段，並通知類型為驗證，直到結算前的第30分鍾
        /// </summary>
        public string DailyTurnoverNormalAlertTimes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 每日網絡成交量監測IM提示信息格式化
        /// {0}:用戶ID
        /// {1}:通知類型
        /// {2}:成交額預估下限
        /// {3}:成交額預估上限
        /// {4}:當前時間段
        /// {5}:客戶編號/CCID
        /// {6}:以萬元為單位的一天內成交總成本
        /// {7}:當完成集合競價時，返回R, 未完成集合競價時，返回*
        /// 例如{0}請在十五分鐘內檢查{1}帳戶。成交額近日交易情況如下：客戶標識{5}當前已經達到{2}-{3}/萬，是{4}的主要成交。
        /// </summary>
        public string DailyTurnoverMonitorAlertMsgFormula
        {
            // Composite format string with placeholders {0} to {7}. Passing fewer arguments than
            // the highest index makes string.Format throw FormatException.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 每日網絡成交量驗證IM提示信息格式化
        /// {0}:驗證員
        /// {1}:通知類型
        /// {2}:成交額預估下限
        /// {3}:成交額預估上限
        /// {4}:當前時間段
        /// {5}:以萬元為單位的一天內成交總成本
        /// {6}:當完成集合競價時，返回R, 未完成集合競價時，返回*
        /// 例如{0}請在十五分鐘內檢查{1}帳戶。成交額近日交易情況如下：客戶標識{5}當前已經達到{2}-{3}/萬，是{4}的主要成交。
        /// </summary>
        public string DailyTurnoverNormalAlertMsgFormula
        {
            // Placeholders here stop at {6}, one fewer than the monitor format, so the two cannot
            // share an argument array safely.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// 需要接收每日網絡成交量迯每日網絡成交量監測的IM用戶IDs, IDs之間以逗號隔開
        /// </summary>
        public string DailyTurnoverAlertUsers
        {
            // IDs separated by commas, per the summary. Null must be treated as no recipients.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Undocumented text setting; null unless a constructor assigns it.
        /// </summary>
        public string ViewClientPositionBase_IPOGridColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// 服務器和FIX Engine失去聯系時需要進行郵件提示的郵箱地址，使用英文[,]號分隔
        /// </summary>
        public string FixInDisconnectionAlertEmail
        {
            // Addresses are separated with an ASCII comma, per the summary. Null means nobody is
            // notified.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// 銀行開發的專用郵件，當新戶口建立1分鐘後發的郵件(用於首次入金QR模式) (優先郵箱地址，缺少的話從app2nd找)
        /// </summary>
        public string SendLettersWhen1MinCreateAcc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// Undocumented switch that always returns true.
        /// </summary>
        public bool EnableLoanLogicLvVsLoan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Always true, so callers always take the simplified notification path.
        /// </summary>
        public bool IsTradeAllocationNotificationSimplified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool IsTradeAllocationNotificationForNonOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// STEP FIX 数据自动删除 => 0天 ==> 30天
        /// </summary>
        public int PurgeSTEPFIXData
        {
            // Day count defaults to 0. As with PurgeIPODataDays, callers must substitute a
            // positive retention period.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// Bloom BurEasy CD PID API下單時, 假設訂單需要客戶/助理 再權限驗證後才打到交易所
        /// </summary>
        public bool BloomBergCDOrderNeedAccept
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// CDOrder IM: 只發給BookedByUser => joe0_cd_order.book_by(CorpEmp of AuthenUser)
        /// </summary>
        public bool CDOrderOnlyNotifyAssignedUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// 開啟后，执行经理下单界面的数量列只允许在订单状态为PENDING、WAITING授权时修改
        /// </summary>
        public bool DisableExecOrdInputWhenStatusCAN
        {
            // Constant true, so the quantity-edit restriction is always on.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// 是否启用激活机器功能
        /// </summary>
        public bool UserDeviceIsEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        #region 恆生協議版本

        /// <summary>
        /// Lite Clnet EUL 六唔掂｜Big5
        /// </summary>
        public string UrlHundsunDisclaimerEULBig5
        {
            // Disclaimer URL text; null unless assigned. Callers choosing by language must handle
            // a missing entry.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 六唔掂｜GB
        /// </summary>
        public string UrlHundsunDisclaimerEULGB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 六唔掂｜En
        /// </summary>
        public string UrlHundsunDisclaimerEULEn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台即時｜Big5
        /// </summary>
        public string UrlHundsunDisclaimerIVStreamBig5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台即時｜GB
        /// </summary>
        public string UrlHundsunDisclaimerIVStreamGB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台即時｜En
        /// </summary>
        public string UrlHundsunDisclaimerIVStreamEn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台快照｜Big5
        /// </summary>
        public string UrlHundsunDisclaimerSnapshotBig5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台快照｜GB
        /// </summary>
        public string UrlHundsunDisclaimerSnapshotGB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台快照｜En
        /// </summary>
        public string UrlHundsunDisclaimerSnapshotEn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台延遲网址｜Big5
        /// </summary>
        public string UrlHundsunDisclaimerDelayBig5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台延遲网址｜GB
        /// </summary>
        public string UrlHundsunDisclaimerDelayGB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Lite Clnet EUL 他台延遲网址｜En
        /// </summary>
        public string UrlHundsunDisclaimerDelayEn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Undocumented switch that always returns true. It always selects the URL-based
        /// disclaimers, even though every URL property above may be null.
        /// </summary>
        public bool LiteClientUseURLHundsunDisclaimer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        #endregion 恆生協議版本

        /// <summary>
        /// Undocumented switch that always returns true.
        /// </summary>
        public bool EnableDefaultOrderInputCDOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Undocumented switch that always returns true.
        /// </summary>
        public bool EnableIPOAppRecheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// IPOAppDataForm中是否需要配額，新股額，予更新金額欄位外觀
        /// </summary>
        public bool getLimitFromCACCLimits
        {
            // The name starts lowercase but is a bool property that always returns true.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Host URL text; null unless a constructor assigns it.
        /// </summary>
        public string UrlPelvodexAPIHostByVPN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        /// <summary>
        /// String, not bool, despite the Use prefix. Null must be handled before comparing.
        /// </summary>
        public string UseStraightThroughFeedData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// USMO VA and GTS allow login / logout with bundled session
        /// </summary>
        public bool AllowBundleLogoutVAGTS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// API IPOMasterEnq回傳【借腳息金額】及【未扣息金額】 ，名稱與O相反。IPOSubmitFullApplyCheck 額外帶出【認購金額由獲配額+額外限額】
        /// </summary>
        public bool IPOApiShowLoanInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Price Quote 無價帳戶只允許灰不用上架股票 (包含灰市GTC)
        /// </summary>
        public string GreyMktOnlyPriceQuoteUINameLike
        {
            // A pattern for matching UI names. The caller applies it; null must mean no
            // restriction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Price Quote 無價帳戶只允許非灰GTC訂單 (正式市）
        /// </summary>
        public string NonGreyMktOnlyPriceQuoteUINameLike
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// CD Order更新自動裝訂合約說明，fpp/bb PID可立刻確認訂單
        /// </summary>
        public bool CDorderAutoAcknowledge
        {
            // Constant true, so orders can always be confirmed at once through this getter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
    }
}
