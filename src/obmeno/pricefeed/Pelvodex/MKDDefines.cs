/*
 * Defines numeric codes for the price feed: field identifiers, narrower field sets, instrument
 * kinds, bit flags, a special price value and queue priority slots. MKDField holds the full set of
 * field numbers. MKDFieldList, MKDFeedField and MKDFeedFieldList reuse the same numbers for their
 * subsets, so a value cast from one of these enums to another keeps its meaning. ChinaConnectFlag
 * and TradingDefinition use powers of two and combine bitwise. None of these types holds state;
 * they only name integers.
 */
using System;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// Members are not listed in numeric order (day_turn 4 comes before day_vol 3), so find a field
    /// by its number, not its position. No member is 0, so default(MKDField) is an unnamed value
    /// and Enum.IsDefined returns false for it.
    /// </summary>
    public enum MKDField
    {
        nominal = 1,
        day_turn = 4,
        day_vol = 3,
        TT_sum = 2,
        ordBk_bid = 7,
        ordBk_ask = 8,
        prod_code = 65,
        up_limit = 165,
        low_limit = 166,
        accrued_int = 170,
        AM_buy = 67,
        AM_others = 69,
        AM_sell = 68,
        ask = 11,
        ask_vol = 13,
        avail_t_day = 57,
        bar_chart_10 = 102,
        bar_chart_5 = 97,
        bar_chart_6 = 98,
        bar_chart_7 = 99,
        bar_chart_8 = 100,
        bar_chart_9 = 101,
        bid = 10,
        bid_vol = 12,
        brkQ_ask = 6,
        brkQ_bid = 5,
        call_price = 45,
        ccy_unit = 146,
        chg = 14,
        chg_pct = 15,
        chi_name = 25,
        cn_connect_flag = 76,
        const_link = 125,
        contract = 135,
        cool_off_cntr = 148,
        cp_flag = 40,
        curr_int_ff = 208,
        currency = 145,
        data_perm = 201,
        data_tstamp = 203,
        date_label_2 = 111,
        date_label_3 = 112,
        date_label_4 = 113,
        day_high = 22,
        day_low = 23,
        day_open = 21,
        decimals = 147,
        delta = 51,
        dps = 29,
        drop_info = 202,
        dual_list_link = 127,
        eff_gear = 47,
        eng_name = 24,
        ent_ratio = 41,
        eps = 28,
        est_flag = 140,
        estimate = 139,
        exch_code = 63,
        exch_listed = 232,
        exch_prod_type = 231,
        exp_date = 42,
        five_min_chart = 88,
        five_min_ff_chart = 93,
        five_min_ff_lbl = 119,
        five_min_label = 104,
        five_min_price_lbl = 123,
        fkd_high_14_9 = 185,
        fkd_low_14_9 = 186,
        fluc = 32,
        free_text = 36,
        free_text_2 = 167,
        free_text_3 = 168,
        fund_flow = 73,
        gamma = 53,
        high_52w = 159,
        iep = 61,
        iep_flag = 211,
        iev = 62,
        imb_qty = 58,
        imb_side = 59,
        ins_link = 124,
        ins_status = 60,
        ins_style = 39,
        ins_sub_type = 38,
        ins_type = 37,
        isin = 169,
        issuer = 74,
        IV = 50,
        IV_bid = 235,
        IV_ask = 236,
        last_1min_chart = 225,
        last_1min_t = 226,
        last_5min_chart = 227,
        last_5min_t = 228,
        last_int_ff = 209,
        last_l_date = 55,
        last_t_date = 56,
        line_chart_3 = 89,
        line_chart_4 = 90,
        line_chart_5 = 91,
        line_chart_6 = 92,
        link_6 = 129,
        link_7 = 130,
        list_date = 54,
        lot_size = 26,
        low_52w = 160,
        lp_broker = 164,
        lp_buy = 162,
        lp_sell = 163,
        ma10 = 155,
        ma50 = 156,
        macd_ema9_12_26 = 191,
        minute_label_4 = 106,
        minute_label_5 = 107,
        minute_label_6 = 108,
        minute_label_7 = 109,
        mkt_cap = 31,
        mkt_status = 154,
        mth_high = 157,
        mth_low = 158,
        nav = 27,
        news = 131,
        num_trades = 141,
        OI = 136,
        olordBk_ask = 239,
        olordBk_bid = 238,
        omv = 161,
        omv_chart = 96,
        one_min_chart = 87,
        one_min_label = 103,
        one_min_label_night = 105,
        one_min_price_lbl = 114,
        ordBk_ask_A = 221,
        ordBk_bid_P = 220,
        pb = 134,
        pe = 133,
        PM_buy = 70,
        PM_others = 72,
        PM_sell = 71,
        pos_up_limit = 229,
        pos_low_limit = 230,
        prem = 46,
        prev_cls = 66,
        prev_cls_date = 193,
        prev_cnom = 224,
        prev_ema10 = 177,
        prev_ema12 = 189,
        prev_ema20 = 178,
        prev_ema250 = 180,
        prev_ema26 = 190,
        prev_ema50 = 179,
        prev_IV = 49,
        prev_OI = 137,
        prev_rsi14 = 138,
        prev_vol = 142,
        rank_cbbc_to = 205,
        rank_rstk_to = 206,
        rank_wrt_to = 204,
        ranking = 128,
        rebuild_ind = 207,
        recalled_cbbc = 240,
        recall_flag = 200,
        ref_price = 143,
        ref_price_flag = 144,
        rel_stk_txt = 216,
        rel_wrt_txt = 217,
        rel_cbbc_txt = 218,
        related_cbbc = 199,
        related_stk = 197,
        related_wrt = 198,
        rsi14_gain = 171,
        rsi14_loss = 172,
        s_factor = 212,
        s_factor_1 = 213,
        schi_name = 233,
        shares = 30,
        sort_link = 126,
        sprd_down = 34,
        sprd_up = 33,
        sprd_tbl_code = 210,
        ss_date = 152,
        ss_flag = 149,
        ss_price_lbl = 116,
        ss_ratio = 153,
        ss_value = 151,
        ss_value_1 = 214,
        ss_vol = 150,
        stlmt_price = 234,
        strike = 43,
        strike2 = 44,
        sub_ind = 35,
        sub_mkt_code = 64,
        sum_19d = 174,
        sum_249d = 176,
        sum_49d = 175,
        sum_9d = 173,
        sum_d_14_9 = 188,
        sum_k_14_9 = 187,
        table_1 = 77,
        table_10 = 86,
        table_2 = 78,
        table_3 = 79,
        table_4 = 80,
        table_5 = 81,
        table_6 = 82,
        table_7 = 83,
        table_8 = 84,
        table_9 = 85,
        theo_chg = 48,
        theta = 52,
        thirty_day_chart = 94,
        thirty_day_ff_chart = 95,
        thirty_day_ff_lbl = 120,
        thirty_day_iv_lbl = 117,
        thirty_day_label = 110,
        thirty_day_lpv_lbl = 121,
        thirty_day_omv_lbl = 122,
        thirty_day_price_lbl = 115,
        thirty_day_tover_lbl = 118,
        trade_date = 194,
        trade_session = 195,
        trading_flag = 75,
        TT_last = 16,
        TT_seq = 20,
        TT_time = 18,
        TT_type = 19,
        TT_vol = 17,
        update_type = 196,
        variation = 215,
        vcm_margin = 222,
        vcm_trigger = 223,
        vega = 237,
        vwap = 9,
        weight_avg = 192,
        wsum_19d = 182,
        wsum_249d = 184,
        wsum_49d = 183,
        wsum_9d = 181,
        /// <summary>
        /// The @ only escapes the identifier; ToString and Enum.Parse see this member's name as
        /// yield.
        /// </summary>
        @yield = 132,
        price_tracer = 219,
        /// <summary>
        /// These delta fields use 250 to 254, which is why the reserved run below jumps from 249 to
        /// 255.
        /// </summary>
        one_min_chart_delta = 250,
        five_min_ff_chart_delta = 251,
        ordBk_bid_delta = 252,
        ordBk_ask_delta = 253,
        TT_sum_delta = 254,
        day_turn_avg_5d = 241,
        /// <summary>
        /// Named placeholders for 242 to 249 and 255 to 300; because they are defined, Enum.GetName
        /// and Enum.IsDefined succeed for those numbers.
        /// </summary>
        reserved_242 = 242,
        reserved_243 = 243,
        reserved_244 = 244,
        reserved_245 = 245,
        reserved_246 = 246,
        reserved_247 = 247,
        reserved_248 = 248,
        reserved_249 = 249,
        reserved_255 = 255,
        reserved_256 = 256,
        reserved_257 = 257,
        reserved_258 = 258,
        reserved_259 = 259,
        reserved_260 = 260,
        reserved_261 = 261,
        reserved_262 = 262,
        reserved_263 = 263,
        reserved_264 = 264,
        reserved_265 = 265,
        reserved_266 = 266,
        reserved_267 = 267,
        reserved_268 = 268,
        reserved_269 = 269,
        reserved_270 = 270,
        reserved_271 = 271,
        reserved_272 = 272,
        reserved_273 = 273,
        reserved_274 = 274,
        reserved_275 = 275,
        reserved_276 = 276,
        reserved_277 = 277,
        reserved_278 = 278,
        reserved_279 = 279,
        reserved_280 = 280,
        reserved_281 = 281,
        reserved_282 = 282,
        reserved_283 = 283,
        reserved_284 = 284,
        reserved_285 = 285,
        reserved_286 = 286,
        reserved_287 = 287,
        reserved_288 = 288,
        reserved_289 = 289,
        reserved_290 = 290,
        reserved_291 = 291,
        reserved_292 = 292,
        reserved_293 = 293,
        reserved_294 = 294,
        reserved_295 = 295,
        reserved_296 = 296,
        reserved_297 = 297,
        reserved_298 = 298,
        reserved_299 = 299,
        reserved_300 = 300,
        /// <summary>
        /// ttl_field is the highest explicit number, so MidPrice, which has no initializer, takes
        /// the next value, 302. Renumbering ttl_field or inserting an unnumbered member after it
        /// changes MidPrice's value.
        /// </summary>
        ttl_field = 301,
        /// <summary>
        /// Not a wire field: the mid of bid and ask, which the agent's price queries default to.
        /// </summary>
        MidPrice
    }

    /// <summary>
    /// Every member except none has the same number as its MKDField namesake (TT_sum 2, brkQ_bid 5,
    /// brkQ_ask 6, ordBk_bid 7, ordBk_ask 8), so (MKDField)MKDFieldList.ordBk_bid equals
    /// MKDField.ordBk_bid. none is 0, and MKDField has no member with that number.
    /// </summary>
    public enum MKDFieldList
    {
        none = 0,
        TT_sum = 2,
        brkQ_bid = 5,
        brkQ_ask = 6,
        ordBk_bid = 7,
        ordBk_ask = 8
    }

    /// <summary>
    /// Each member, checked one by one, has the same number as its MKDField namesake, so a cast
    /// maps it to the field of the same name. Casting back an MKDField outside this set, such as
    /// vwap 9, gives an unnamed MKDFeedField value.
    /// </summary>
    public enum MKDFeedField
    {
        ask = 11,
        ask_vol = 13,
        bid = 10,
        bid_vol = 12,
        chi_name = 25,
        currency = 145,
        day_high = 22,
        day_low = 23,
        day_open = 21,
        day_turn = 4,
        day_vol = 3,
        decimals = 147,
        eng_name = 24,
        exch_prod_type = 231,
        ins_status = 60,
        lot_size = 26,
        low_limit = 166,
        mkt_status = 154,
        nominal = 1,
        ordBk_ask = 8,
        ordBk_bid = 7,
        pos_low_limit = 230,
        pos_up_limit = 229,
        prev_cls = 66,
        prod_code = 65,
        ref_price = 143,
        schi_name = 233,
        sprd_tbl_code = 210,
        trading_flag = 75,
        TT_sum = 2,
        up_limit = 165,
        exch_code = 63,
        rebuild_ind = 207,
        sub_mkt_code = 64,
        free_text = 36,
        free_text_2 = 167,
        TT_last = 16,
        TT_vol = 17,
        TT_time = 18,
        olordBk_bid = 238,
        olordBk_ask = 239
    }

    /// <summary>
    /// This is MKDFieldList without brkQ_bid 5 and brkQ_ask 6; none, TT_sum, ordBk_bid and
    /// ordBk_ask keep the same numbers in both.
    /// </summary>
    public enum MKDFeedFieldList
    {
        none = 0,
        TT_sum = 2,
        ordBk_bid = 7,
        ordBk_ask = 8
    }

    /// <summary>
    /// Values fall in two bands, 1 to 9 and 101 to 108, so any value above 100 belongs to the
    /// second band. Numbers 10 to 100 and 0 are undefined, so a default value is unnamed.
    /// </summary>
    public enum MKDInstType
    {
        Equity = 1,
        Warrant = 2,
        CBBC = 3,
        Index = 4,
        Bond = 5,
        Trust = 6,
        Futures = 7,
        Options = 8,
        Forex = 9,
        TextPage = 101,
        Table = 102,
        MinChart = 103,
        HistChart = 104,
        Ranking = 105,
        Sector = 106,
        List = 107,
        System = 108
    }

    /// <summary>
    /// Values are powers of two and can be ORed, so SSE | SZSE is 5. Without a [Flags] attribute,
    /// ToString of 5 prints "5"; test a single bit with (value &amp; SZSE) != 0.
    /// </summary>
    public enum ChinaConnectFlag
    {
        SSE = 1,//沪股通
        SSE_SellOnly = 2, //沪股通(仅限卖出)
        SZSE = 4  //深股通
    }

    /// <summary>
    /// Each member is a single bit from 1 to 64, so one security can carry several at once:
    /// StampDuty | CCASS is 6 and VCM | POS is 80. Without [Flags], ToString of such a combination
    /// prints the bare number.
    /// </summary>
    public enum TradingDefinition  //hk security definition
    {
        ShotSell = 1,
        StampDuty = 2,			//Stamp duty will be expected
        CCASS = 4,			//Stocks is a part of CCASS system
        DummySecurity = 8,		//Don't actual instrument of issuer
        VCM = 16,		//vcm margin - alert for VCM
        CAS = 32,		//Trade on CAS
        POS = 64,		//Integrated POS
    }

    public enum SpcialPriceValue
    {
        /// <summary>
        /// AO is -268435455, the lowest value of the SINT working range noted at MsgDataType.SINT.
        /// </summary>
        AO = -268435455
    }

    /// <summary>
    /// Members take implicit values 0 to 6 in declaration order: BandwidthBuffer is 0,
    /// RealtimeLevelOne is 1 and Delay is 5. Total, at 6, equals the number of members before it,
    /// so it can size an array with one slot per priority. A new priority must go before Total, or
    /// that count is wrong.
    /// </summary>
    public enum MarketDataQueuePriority
    {
        BandwidthBuffer,
        RealtimeLevelOne,
        RealtimeLevelTwo,
        RealtimeLevelThree,
        RealtimeLevelFour,
        Delay,
        Total        //Total number of priority
    };

}
