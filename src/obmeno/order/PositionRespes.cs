/*
 * Serializable response graph: PositionRespes carries request_id, error_no and error_info as
 * strings, and a list of PositionResp. Each PositionResp is keyed by client_acc_id, holds stock
 * and usop result lists, and adds account-level decimals ending in _usd. StockPositionResp repeats
 * exchange_code, product_id and qty from StockPositionReq and adds mv, im, mc and mm. Lists start
 * null and decimals start at 0, with no checks.
 */
using System.Collections.Generic;
using System;
namespace obmeno.order
{


    [Serializable]

    public class PositionRespes
    {
        private string _request_id;
        /// <summary>
        /// Error fields are strings, not numbers or enums, so any comparison on them is a text
        /// comparison.
        /// </summary>
        private string _error_no;
        private string _error_info;
        /// <summary>
        /// Nothing here requires result_list to be set, with or without error fields, so it may be
        /// null when read.
        /// </summary>
        private List<PositionResp> _result_list;

        public string request_id { get => _request_id; set => _request_id = value; }

        public string error_no { get => _error_no; set => _error_no = value; }

        public string error_info { get => _error_info; set => _error_info = value; }

        public List<PositionResp> result_list { get => _result_list; set => _result_list = value; }
    }

    [Serializable]
    public class PositionResp
    {
        private string _client_acc_id;
        private List<StockPositionResp> _stock_result_list;
        private List<UsopPositionResp> _usop_result_list;
        /// <summary>
        /// Account-level figures, set directly rather than computed from the result lists here.
        /// </summary>
        private decimal _long_usop_im_usd;
        private decimal _short_usop_im_usd;
        private decimal _mv_usd;
        private decimal _im_usd;
        private decimal _mc_usd;
        private decimal _mm_usd;

        public string client_acc_id { get => _client_acc_id; set => _client_acc_id = value; }

        public List<StockPositionResp> stock_result_list { get => _stock_result_list; set => _stock_result_list = value; }

        public List<UsopPositionResp> usop_result_list { get => _usop_result_list; set => _usop_result_list = value; }

        public decimal long_usop_im_usd { get => _long_usop_im_usd; set => _long_usop_im_usd = value; }

        public decimal short_usop_im_usd { get => _short_usop_im_usd; set => _short_usop_im_usd = value; }

        public decimal mv_usd { get => _mv_usd; set => _mv_usd = value; }

        public decimal im_usd { get => _im_usd; set => _im_usd = value; }

        public decimal mc_usd { get => _mc_usd; set => _mc_usd = value; }

        public decimal mm_usd { get => _mm_usd; set => _mm_usd = value; }
    }

    [Serializable]
    public class StockPositionResp
    {
        private string _exchange_code;
        private string _product_id;
        private decimal _qty;
        /// <summary>
        /// These per-position amounts carry no _usd suffix, unlike the totals on PositionResp, and
        /// default to 0.
        /// </summary>
        private decimal _mv;
        private decimal _im;
        private decimal _mc;
        private decimal _mm;

        public string exchange_code { get => _exchange_code; set => _exchange_code = value; }

        public string product_id { get => _product_id; set => _product_id = value; }

        public decimal qty { get => _qty; set => _qty = value; }

        public decimal mv { get => _mv; set => _mv = value; }

        public decimal im { get => _im; set => _im = value; }

        public decimal mc { get => _mc; set => _mc = value; }

        public decimal mm { get => _mm; set => _mm = value; }
    }
}
