/*
 * Computes purchasing power for an account from a dictionary of per-currency cash models keyed by
 * currency code. The public entry points route HKD, USD, SGD, JPY, GBP and RMB, or BTC, to
 * CalculatePPV5. That method adds remaining cash and add-on cash and subtracts hold cash; each of
 * these is gathered by walking a fixed currency list and skipping absent currencies or those whose
 * getLvCcy level is 1. The total level, the total USD/USDT cash and the BTC total are computed on
 * first request and kept in nullable fields. Other members build XML snapshots of these figures,
 * fill transaction fields and pick a last-action currency.
 */
using lib.common;
using lib.data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;

namespace obmeno.calculator.daldalin
{
    public partial class PPCalculatorDaldalin
    {
        /// <summary>
        /// The dictionary passed to the constructor is held by reference, so changes made by the
        /// caller are seen by later calls. Totals that are already cached are returned as they
        /// stand.
        /// </summary>
        private Dictionary<string, CashModelDaldalin> _cash_list;
        //MARK: move cash to CalcPPDaldalin
        private decimal? totalCash = null;
        /// <summary>
        /// A null value means the total has not been computed yet. The first getter call stores it,
        /// and later calls return that stored value.
        /// </summary>
        private decimal? totalLv = null;
        private decimal? totalCashBtc = null;
        public Dictionary<string, CashModelDaldalin> cashList
        {
            get => _cash_list;
            private set => _cash_list = value;
        }

        /// <summary>
        /// No null check is made here. A null dictionary makes the first lookup or enumeration
        /// throw.
        /// </summary>
        public PPCalculatorDaldalin(Dictionary<string, CashModelDaldalin> a_cashList)
        {
            cashList = a_cashList;
        }

        /// <summary>
        /// refer to env15.5_PP(v1.0).doc...
        /// also output cross consolidate....
        /// </summary>
        /// <returns></returns>
        public decimal Calculate(string a_ccy, string a_last_action_ccy, bool a_e_channel = false)
        {
            //no btc/usd....
            return CalculatePPV4(a_ccy, a_e_channel);
        }

        /// <summary>
        /// refer to env15.5_PP(v1.0).doc...
        /// </summary>
        /// <returns></returns>
        public decimal CalculatePPV4(string a_ccy, bool a_e_channel = false)
        {
            //no btc/usd....
            if (a_ccy == "HKD" || a_ccy == "USD" || a_ccy == "SGD" || a_ccy == "JPY" || a_ccy == "GBP" || a_ccy == "RMB")
                return CalculatePPV5(a_ccy, a_e_channel, false);
            else if (a_ccy == "BTC")
                return CalculatePPV5(a_ccy, a_e_channel, true);
            else return -1;
        }


        /// <summary>
        /// v5 daldalin HK version... all consolidate....
        /// actually total PP (Consolidate PP) is the only output, for no agency, so always lv2
        /// </summary>
        /// <param name="a_ccy"></param>
        /// <param name="a_e_channel"></param>
        /// <returns></returns>
        public decimal CalculateConsolidatePP(string a_ccy, bool a_e_channel = false)
        {
             // The comparison is case-sensitive, so "hkd" returns -1 here even though
             // CalculatePPV5 upper-cases its input. -1 marks an unsupported currency.
             if (a_ccy == "HKD" || a_ccy == "USD" || a_ccy == "SGD" || a_ccy == "JPY" || a_ccy == "GBP" || a_ccy == "RMB")
                return CalculatePPV5(a_ccy, a_e_channel, false);
            else if (a_ccy == "BTC")
                return CalculatePPV5(a_ccy, a_e_channel, true);
            else return -1;
        }

        /// <summary>
        /// Starts at level 1 and changes to 3 only when it meets a model of level 3 with a negative
        /// LoanValue. Only 1 or 3 can result.
        /// </summary>
        public decimal GetTotalLv()
        {
            if (totalLv == null)
            {
                decimal l_result = 1;
                Dictionary<string, CashModelDaldalin>.Enumerator l_enumerator = _cash_list.GetEnumerator();
                while (l_enumerator.MoveNext())
                {
                    KeyValuePair<string, CashModelDaldalin> l_kvp_cash = l_enumerator.Current;
                    CashModelDaldalin l_cash = l_kvp_cash.Value;

                    //21-06-2018 critical!!! only lv3 is accept the loan base else base lv2, because not all the current product will deal with loan....
                    //21-08-2018 only Lv3 can have part of loan...
                    if ((l_cash.AccType.Substring(2, 1).ToALng() == 3) && l_cash.LoanValue < 0)
                    //20-08-2018 and use usdt/update if LV3...
                    {
                        // Example: USD at level 3 with LoanValue -500 ends the scan with 3. The
                        // same model with LoanValue 0 does not count.
                        l_result = 3;
                        break;
                    }
                    // Meeting a level-4 model ends the scan with the value found so far. Which
                    // model comes first depends on dictionary enumeration order, so a level-4
                    // entry met before a qualifying level-3 entry leaves the result at 1.
                    if (l_cash.AccType.Substring(2, 1).ToALng() == 4)
                    {
                        break;
                    }
                }

                totalLv = l_result;
            }
            return totalLv.Value;
        }

        /// <summary>
        /// Sums OpenCash plus NetBuySell for USD and USDT only, skipping any whose getAllLv is 0.
        /// Example: USD OpenCash 1000, TodayBuy 200, TodaySell 50 gives 1150, and a level-0 USDT
        /// adds nothing.
        /// </summary>
        public decimal GetTotalCash()
        {
            if (totalCash == null)
            {
                decimal l_result = 0;
                foreach (string ccy in new List<string> { "USD", "USDT" })
                {
                    if (_cash_list.ContainsKey(ccy))
                        l_result += _cash_list[ccy].getAllLv() == 0 ? 0 : 
                            this._cash_list[ccy].OpenCash + this._cash_list[ccy].NetBuySell;
                }

                totalCash = l_result;
            }
            return totalCash.Value;
        }

        /// <summary>
        /// The first call's last-action currency and e-channel flag fix the cached value, and later
        /// arguments are ignored. Without a BTC model the value is 0.
        /// </summary>
        public decimal getTotalCashBTC(string a_last_action_ccy, bool a_e_channel)
        {
            if (totalCashBtc == null)
            {
                decimal l_hkd_special_cash_amt = _cash_list.ContainsKey("BTC") ? getAddOnCash("BTC", a_last_action_ccy, a_e_channel) : 0;
                decimal l_hkd_cash_display = l_hkd_special_cash_amt;
                totalCashBtc = l_hkd_cash_display;
            }
            return totalCashBtc.Value;
        }

        /// <summary>
        /// MARK: move cash from PP V2.5 DALDALIN
        /// </summary>
        [Conditional("DEBUG")]
        public void SerializeCashModel()
        {
            // The Conditional attribute removes calls to this method unless DEBUG is defined. Any
            // exception from building, parsing or output is caught and discarded.
            try
            {
                lib.data.XmlTable l_xml_table = new lib.data.XmlTable();

                Dictionary<string, CashModelDaldalin>.Enumerator l_enumerator = _cash_list.GetEnumerator();
                while (l_enumerator.MoveNext())
                {
                    KeyValuePair<string, CashModelDaldalin> l_iterator = l_enumerator.Current;
                    CashModelDaldalin l_cash = l_iterator.Value;
                    XmlRow l_row = new XmlRow();
                    l_row.Add("acc_type", l_cash.AccType);
                    l_row.Add("ccy", l_cash.Ccy);
                    l_row.Add("rate", l_cash.Rate);
                    l_row.Add("net_balance", l_cash.NetBalance);
                    l_row.Add("trading_limit", l_cash.TradingLimit);
                    l_row.Add("loan_limit", l_cash.LoanLimit);
                    l_row.Add("trading_limit_e_channel", l_cash.TradingLimitEChannel);
                    l_row.Add("loan_limit_e_channel", l_cash.LoanLimitEChannel);
                    l_row.Add("loan_value", l_cash.LoanValue);
                    l_row.Add("outstanding_buy", l_cash.OutstandingBuy);
                    l_row.Add("outstanding_charge", l_cash.OutstandingCharge);
                    l_row.Add("outstanding_buy_loan_value", l_cash.OutstandingBuyLoanValue);
                    l_row.Add("margin_ratio", l_cash.MarginRatio);
                    l_row.Add("current_order_loan_value", l_cash.CurrentOrderLoanValue);
                    l_row.Add("short_sell_hold", l_cash.ShortSellHold);
                    l_row.Add("usop_im", l_cash.UsopIM);
                    l_row.Add("prev_hold_cash", l_cash.PrevHoldCash);
                    l_row.Add("prev_lend_cash", l_cash.PrevLendCash);
                    l_row.Add("prev_remain_cash", l_cash.PrevRemainCash);
                    l_row.Add("open_cash", l_cash.OpenCash);
                    l_row.Add("today_buy", l_cash.TodayBuy);
                    l_row.Add("today_sell", l_cash.TodaySell);
                    //20-07-2018 also add last_action_ccy....
                    l_row.Add("last_action_ccy", l_cash.LastActionCcy);

                    l_xml_table.AddRow(l_row);
                }

                // The XML declaration is prepended to the table output and the result is parsed,
                // so malformed output fails at LoadXml inside the try.
                string l_xml = @"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""yes""?>" + l_xml_table.outputXml();
                XmlDocument l_xml_doc = new XmlDocument();
                l_xml_doc.LoadXml(l_xml);

                // The parsed document goes to l_pub.commonFunc.allDebug.
                l_pub.commonFunc.allDebug(l_xml_doc);
            }
            catch { }
        }

        /// <summary>
        /// For the fiat codes, only the last-action currency and the e-channel flag reach
        /// getLendCash, so a_ccy just picks the branch. USDT and unknown codes return 0.
        /// </summary>
        public decimal getLendCashCcy(string a_ccy, string a_last_action_ccy, bool a_e_channel)
        {
            return (a_ccy == "HKD" || a_ccy == "USD" || a_ccy == "SGD" || a_ccy == "JPY" || a_ccy == "GBP" || a_ccy == "RMB") ? getLendCash(a_last_action_ccy, a_e_channel)
                : (a_ccy == "BTC" ? getLendCashBTC(a_last_action_ccy, a_e_channel) : 0);
        }
        /// <summary>
        /// Walks HKD, USDT, USD, SGD, JPY, GBP and RMB, then BTC. Each present currency whose
        /// getLvCcy level is not 1 contributes either lend cash or NetCash minus UsopIM. The total
        /// is floored at 0.
        /// </summary>
        public decimal getRemainCash(string a_last_action_ccy, bool a_e_channel)
        {
            String[] l_cash_list = new String[] { "HKD", "USDT", "USD", "SGD", "JPY", "GBP", "RMB" };

            decimal l_remain_cash = 0;
            bool l_lend_added = false;
            for (int l_i = 0; l_i < l_cash_list.Length; l_i++)
            {
                // getLvCcy and CashModelDaldalin.getAllLv read AccType differently. The skip uses
                // the first, while the loan branch below uses the second.
                if (_cash_list.ContainsKey(l_cash_list[l_i]) && getLvCcy(l_cash_list[l_i]) != 1)
                {
                    CashModelDaldalin l_cash_model;
                    _cash_list.TryGetValue(l_cash_list[l_i], out l_cash_model);
                    if (l_cash_model.getAllLv() == 2 && l_cash_model.LoanValue < 0)
                    { //critical 03-07-2018 if is 2, to let all LV calculator work for loan part...
                        // getLendCashCcy ignores the loop currency for fiat codes, so the overall
                        // lend cash is added once only; USDT falls to 0.
                        if (!l_lend_added)
                            l_remain_cash += getLendCashCcy(l_cash_list[l_i], a_last_action_ccy, a_e_channel);
                        // Example: if USDT and then USD both qualify, USDT adds 0 and leaves the
                        // flag false, and USD then adds the lend cash and sets it. If HKD
                        // qualified first, USD would add nothing.
                        l_lend_added = l_lend_added || l_cash_list[l_i] != "USDT";
                    }
                    else
                    {
                        // Example: SGD with NetCash 300 and UsopIM 50 adds 250.
                        l_remain_cash += (l_cash_model.NetCash - l_cash_model.UsopIM);
                    }
                }
            }

            // BTC never takes the lend-cash branch here and always contributes NetCash minus
            // UsopIM.
            if (_cash_list.ContainsKey("BTC") && getLvCcy("BTC") != 1)
                l_remain_cash += (_cash_list["BTC"].NetCash - _cash_list["BTC"].UsopIM);  //all not using lend cash... btc always lv1...

            // Example: contributions of 400 and -600 give -200, which is returned as 0.
            return ((l_remain_cash >= 0) ? l_remain_cash : 0);
        }

        /// <summary>
        /// IMPORTANT!!!! should be also consider retlCcy!!!!
        /// </summary>
        /// <param name="a_last_action_ccy"></param>
        /// <param name="a_e_channel"></param>
        /// <returns></returns>
        public decimal getAddOnCash(string a_ccy, string a_last_action_ccy, bool a_e_channel)
        {
            // Routes fiat codes to the currency-independent getAddOnCash overload and BTC to
            // getAddOnCashBTC. Anything else gives 0.
            return (a_ccy == "HKD" || a_ccy == "USD" || a_ccy == "SGD" || a_ccy == "JPY" || a_ccy == "GBP" || a_ccy == "RMB") ? getAddOnCash(a_last_action_ccy, a_e_channel)
                : (a_ccy == "BTC" ? getAddOnCashBTC(a_last_action_ccy, a_e_channel) : 0);
        }
        /// <summary>
        /// Mirrors getRemainCash, but only level-2 currencies with a negative LoanValue contribute,
        /// once across the fiat codes. Other currencies add nothing, BTC adds getHoldCashBTC when
        /// its level is not 1, and the result is floored at 0.
        /// </summary>
        public decimal getHoldCashAll(string a_last_action_ccy, bool a_e_channel)
        {
            String[] l_cash_list = new String[] { "HKD", "USDT", "USD", "SGD", "JPY", "GBP", "RMB" };

            //critical system BTC always in minus balance, even no use may also in 100m+...

            decimal l_hold_cash = 0;
            bool l_hold_added = false;
            for (int l_i = 0; l_i < l_cash_list.Length; l_i++)
            {
                if (_cash_list.ContainsKey(l_cash_list[l_i]) && getLvCcy(l_cash_list[l_i]) != 1)
                {
                    CashModelDaldalin l_cash_model;
                    _cash_list.TryGetValue(l_cash_list[l_i], out l_cash_model);
                    if (l_cash_model.getAllLv() == 2 && l_cash_model.LoanValue < 0)
                    { //critical 03-07-2018 if is 2, to let all LV calculator work for loan part...
                        if (!l_hold_added)
                            l_hold_cash += getHoldCashCcy(l_cash_list[l_i], a_last_action_ccy, a_e_channel);
                        // As in getRemainCash, a USDT hit adds 0 from getHoldCashCcy and leaves
                        // the next fiat currency free to add the hold cash.
                        l_hold_added = l_hold_added || l_cash_list[l_i] != "USDT";
                    }
                }
            }

            if (_cash_list.ContainsKey("BTC") && getLvCcy("BTC") != 1)
                l_hold_cash += getHoldCashBTC(a_last_action_ccy, a_e_channel);

            return (l_hold_cash >= 0) ? l_hold_cash : 0;
        }
        public decimal getHoldCashCcy(string a_ccy, string a_last_action_ccy, bool a_e_channel)
        {
            // Fiat codes share getHoldCash, BTC uses getHoldCashBTC, and any other code returns 0.
            return (a_ccy == "HKD" || a_ccy == "USD" || a_ccy == "SGD" || a_ccy == "JPY" || a_ccy == "GBP" || a_ccy == "RMB") ? getHoldCash(a_last_action_ccy, a_e_channel)
                : (a_ccy == "BTC" ? getHoldCashBTC(a_last_action_ccy, a_e_channel) : 0);
        }
        /// <summary>
        /// Returns a one-row XML table of display, outstanding, lend, hold and remain amounts for
        /// the requested currency.
        /// </summary>
        public System.Xml.XmlDocument getDaldalinCashXml(string a_client_acc_id, string a_req_ccy, string a_last_action_ccy, bool a_e_channel)
        {
            // A USDT last-action currency is treated as USD for every figure below.
            if (a_last_action_ccy == "USDT")
                a_last_action_ccy = "USD"; // default!... just temp for daldalin...
            XmlTable l_dt_table = new XmlTable();

            // HKD uses the base methods, USD the USD variants, and any other requested code falls
            // to the BTC variants.
            decimal l_cash_amt = a_req_ccy == "HKD" ? getAddOnCash(a_last_action_ccy, a_e_channel) : (a_req_ccy == "USD" ? getAddOnCashUSD(a_last_action_ccy, a_e_channel) : getAddOnCashBTC(a_last_action_ccy, a_e_channel));
            decimal l_outstanding_buy = a_req_ccy == "HKD" ? getOutstandingBuy(a_e_channel) : (a_req_ccy == "USD" ? getOutstandingBuyUSD(a_e_channel) : getOutstandingBuyBTC(a_e_channel));
            decimal l_outstanding_charge = a_req_ccy == "HKD" ? getOutstandingCharge(a_last_action_ccy, a_e_channel) : (a_req_ccy == "USD" ? getOutstandingChargeUSD(a_last_action_ccy, a_e_channel) : getOutstandingChargeBTC(a_last_action_ccy, a_e_channel));
            decimal l_lend_cash = a_req_ccy == "HKD" ? getLendCash(a_last_action_ccy, a_e_channel) : (a_req_ccy == "USD" ? getLendCashUSD(a_last_action_ccy, a_e_channel) : getLendCashBTC(a_last_action_ccy, a_e_channel));
            decimal l_remain_cash = a_req_ccy == "HKD" ? getRemainCash(a_last_action_ccy, a_e_channel) : (a_req_ccy == "USD" ? getRemainCashUSD(a_last_action_ccy, a_e_channel) : getRemainCashBTC(a_last_action_ccy, a_e_channel));
            //hold_cash old PP... still last_action_ccy...
            decimal l_hold_cash = a_req_ccy == "HKD" ? getHoldCash(a_last_action_ccy, a_e_channel) : (a_req_ccy == "USD" ? getHoldCashUSD(a_last_action_ccy, a_e_channel) : getHoldCashBTC(a_last_action_ccy, a_e_channel));

            XmlRow l_dt_row_1 = new XmlRow();
            l_dt_row_1.Add("hkd_cash_display", l_cash_amt);  //hkd_cash_display
            l_dt_row_1.Add("outstanding_buy", l_outstanding_buy);  //outstanding_buy
            // The outstanding_sell_value column carries the outstanding charge figure.
            l_dt_row_1.Add("outstanding_sell_value", l_outstanding_charge);  //outstanding_sell_value
            l_dt_row_1.Add("lend_cash", l_lend_cash);  //lend_cash
            l_dt_row_1.Add("hold_cash", l_hold_cash);  //hold_cash
            l_dt_row_1.Add("remain_cash", l_remain_cash);  //remain_cash

            l_dt_table.AddRow(l_dt_row_1);

            return l_dt_table.outputXmlDoc();
        }

        #region PRIVATE
        /// <summary>
        /// Validates the currency, resolves the last-action currency, and returns remaining cash
        /// plus add-on cash minus hold cash. Example: remain 800, add-on 300, hold 100 gives 1000.
        /// _cash_list must contain a_ccy, because it is indexed directly.
        /// </summary>
        private decimal CalculatePPV5(string a_ccy, bool a_e_channel = false, bool cross_ccy = false)
        {
            // The currency check upper-cases first, so lower-case codes pass here.
            if (!a_ccy.ToUpper().in2(new String[] { "HKD", "USD", "SGD", "JPY", "GBP", "BTC", "RMB" }))
                return -1;
            // Cross-currency mode is accepted only for BTC.
            if (cross_ccy && !a_ccy.ToUpper().in2(new String[] { "BTC" }))
                return -1;

            decimal l_add_on_cash = 0;
            decimal l_remain_cash = 0;
            decimal l_hold_cash = 0;

            //20-08-2018 and use usdt/update if LV3      //cannot else either usdt or usd only...
            decimal l_total_lv = GetTotalLv();
            decimal l_total_cash = GetTotalCash();
            decimal l_hkd_cash_display = a_ccy == "BTC" ? this.getTotalCashBTC(_cash_list[a_ccy].LastActionCcy, a_e_channel) : (l_total_lv == 2 ? _cash_list[a_ccy].NetCash : l_total_cash);

            // When the system parameter CalcPPEnableRiskUpdateLend, upper-cased, matches "Y", the
            // order-cash currency from common data replaces the model's LastActionCcy.
            bool daldalinEfund = l_pub.commonData.sysDParamGet("CalcPPEnableRiskUpdateLend").ToUpper().in2("Y");
            //52.2.6.0 solved calc ppd in eFund (also get cash cr from update_client's cr before PP cr)
            String lastActCurrncy = daldalinEfund ? l_pub.commonData.getOrdCashCurrency(a_ccy) : _cash_list[a_ccy].LastActionCcy;

            // Cross mode takes only the BTC add-on. Otherwise the overload walks all fiat
            // currencies and adds BTC when its level allows.
            l_add_on_cash = cross_ccy ? getAddOnCashBTC(lastActCurrncy, a_e_channel) : getAddOnCash(lastActCurrncy, a_e_channel);

            // For a fiat request, hold cash comes from getHoldCashAll, which already includes BTC
            // when its level is not 1.
            l_hold_cash = cross_ccy ? getHoldCashBTC(lastActCurrncy, a_e_channel) : (a_ccy == "BTC" ? getHoldCash(lastActCurrncy, a_e_channel) : this.getHoldCashAll(lastActCurrncy, a_e_channel));

            // In cross mode a level-1 currency gets no remaining cash. For a fiat request
            // getRemainCash always runs, and it does its own per-currency level filtering.
            l_remain_cash = cross_ccy ? getLvCcy(a_ccy) != 1 ? getRemainCashBTC(lastActCurrncy, a_e_channel) : 0 :
                (a_ccy == "BTC" ? getLvCcy(a_ccy) != 1 ? getRemainCash(lastActCurrncy, a_e_channel) : 0 : getRemainCash(lastActCurrncy, a_e_channel));

            return l_remain_cash + l_add_on_cash - l_hold_cash;
        }

        /// <summary>
        /// MARK: move cash from PP V2.5 DALDALIN
        /// </summary>
 
        private decimal getLvCcy(string l_cash)
        {
            // Returns 1 when the currency is absent. Otherwise it reads the level from AccType:
            // the third character when it parses as a decimal, else a fallback that depends on
            // whether the type starts with "A".
            decimal l_lv = 1;
            if (_cash_list.ContainsKey(l_cash))
            {
                //20/08/2018 somehow will have .0 inside lv 2.0 or 3.0?! load_cash_low!
                decimal lvValue = 1;
                // A third character that parses, such as 2 or 3, is used as the level directly.
                if (_cash_list[l_cash].AccType.Substring(2, 1).TryDecimal(out lvValue))
                {
                    l_lv = lvValue;
                }
                else
                {
                    //single data is like a 8
                    if (_cash_list[l_cash].AccType.StartsWith("A"))
                    {
                        // For types starting with "A", the same third character is converted with
                        // ToD instead of TryDecimal.
                        lvValue = _cash_list[l_cash].AccType.Substring(2, 1).ToD();
                        l_lv = lvValue;
                    }
                    else
                    {
                        //double lv, second one must be less, and take the less one as lv
                        decimal lv1 = 1, lv2 = 0;

                        if (_cash_list[l_cash].AccType.Substring(2, 1).TryDecimal(out lv1))
                            l_lv = lv1;

                        // For other types, a sixth character that parses to a positive value below
                        // the current level replaces it, so the smaller of the two wins. Such
                        // types must have at least six characters, or Substring throws.
                        if (_cash_list[l_cash].AccType.Substring(5, 1).TryDecimal(out lv2))
                        {
                            if (lv2 > 0 && lv2 < l_lv)
                                l_lv = lv2;
                        }
                    }
                }
            }
            return l_lv;
        }

        //MARK: move out from calcPPDaldalin
        private decimal getRemainCashBTC(string a_last_action_ccy, bool a_e_channel)
        {
            // BTC contributes NetCash minus UsopIM plus its lend cash, but only when present and
            // not at level 1. Any negative sum is returned as 0.
            decimal l_remain_cash = 0;
            if (_cash_list.ContainsKey("BTC") && getLvCcy("BTC") != 1)
                l_remain_cash = (_cash_list["BTC"].NetCash - _cash_list["BTC"].UsopIM) + getLendCashBTC(a_last_action_ccy, a_e_channel);
            return (l_remain_cash >= 0) ? l_remain_cash : 0;
        }

        //20-07-2018 double ccy solve by param - last action ccy....
        private decimal getAddOnCash(string a_last_action_ccy, bool a_e_channel)
        {
            // An empty cash list returns 0 before any level lookups are made.
            String[] l_cash_list = new String[] { "HKD", "USDT", "USD", "SGD", "JPY", "GBP", "RMB" };
            //to prevent bug only output....
            if (_cash_list.Count == 0)
                return 0;

            decimal l_add_on_cash = 0;
            for (int l_i = 0; l_i < l_cash_list.Length; l_i++)
            {
                if (_cash_list.ContainsKey(l_cash_list[l_i]) && getLvCcy(l_cash_list[l_i]) != 1)
                {
                    CashModelDaldalin l_cash_model;
                    _cash_list.TryGetValue(l_cash_list[l_i], out l_cash_model);
                    // Unlike the remain and hold totals, there is no once-only guard here. Every
                    // qualifying level-2 currency with a negative LoanValue adds its own
                    // getAddOnCashCcy amount.
                    if (l_cash_model.getAllLv() == 2 && l_cash_model.LoanValue < 0)
                        l_add_on_cash += getAddOnCashCcy(l_cash_list[l_i], a_last_action_ccy, a_e_channel);
                    else
                        l_add_on_cash += l_cash_model.NetCash - l_cash_model.PrevHoldCash - l_cash_model.UsopIM;
                }
            }

            if (_cash_list.ContainsKey("BTC") && getLvCcy("BTC") != 1)
                l_add_on_cash += getAddOnCashBTC(a_last_action_ccy, a_e_channel);

            // This total is not floored at 0, so the add-on part of PP can be negative.
            return l_add_on_cash;
        }
        #endregion

        #region MARK: move from PIPP2 UTIL
        //--- PP2_util
        public lib.data.Transaction setInsertTransaction(lib.data.Transaction a_tran, string a_client_acc_id, string a_action_ccy, bool a_e_channel, string a_tran_id, string a_action_type)
        {
            // Fills the transaction's data setter and blanks the message number, remark and date
            // fields. The same transaction instance is returned, so calls can be chained.
            lib.data.TransactionDataSetter l_tran_data = a_tran.data();
            l_tran_data.clientAccId(a_client_acc_id);
            l_tran_data.actionCcy(a_action_ccy);
            l_tran_data.eChannel(a_e_channel);
            l_tran_data.tranId(a_tran_id);
            l_tran_data.messageNum("");
            l_tran_data.remark("");
            l_tran_data.actionType(a_action_type);
            l_tran_data.insertDate("");
            l_tran_data.ioDate("");
            l_tran_data.ioTime("");
            l_tran_data.tradingDate("");
            return a_tran;
        }
        /// <summary>
        /// Among the listed codes that exist in l_l2t and have a cash model, this picks the one
        /// with the smallest Seq and returns its "type" field. If none qualify, it returns an empty
        /// string.
        /// </summary>
        public string getLastActionCcy()
        {
            String[] l_cash_list = new String[] { "usd", "usdt", "hkd", "sgd", "jpy", "gbp", "rmb" };
            String l_ccy = "";
            int l_seq = 0;
            String l_action_ccy = "";
            for (int l_i = 0; l_i < l_cash_list.Length; l_i++)
            {
                if (l_l2t.exist(l_cash_list[l_i]))
                {
                    // The first three letters are upper-cased, so "usdt" looks up the USD model.
                    l_ccy = l_cash_list[l_i].ToUpper().left(3);
                    if (_cash_list.ContainsKey(l_ccy))
                    {
                        CashModelDaldalin l_cash_model;
                        _cash_list.TryGetValue(l_ccy, out l_cash_model);

                        if (l_cash_model == null) continue;

                        // Models of type A008 or A008x3 are skipped.
                        String acc_type = l_cash_model.AccType;
                        //IMPORTANT!! here should ONLY consider lv3... but so far still need lv2 cash(due to PP)

                        if (acc_type == "A008" || acc_type == "A008x3")
                            continue;

                        int l_seq_n = l_l2t.Seq(l_cash_list[l_i]);
                        // The first qualifying entry is always taken, and a later one replaces it
                        // only with a strictly smaller Seq, so ties keep the earlier code in list
                        // order.
                        if (l_seq == 0 || l_seq_n < l_seq)
                        {
                            l_seq = l_seq_n;
                            l_action_ccy = l_l2t.CField("type", l_cash_list[l_i]);
                        }
                    }
                }
            }
            return l_action_ccy;
        }
        //---
        #endregion
    }
}
