/*
 * Serializable request graph: a PositionReqs carries request_id, formula_id, one PositionParam of
 * shared settings and a list of PositionReq, each tying a client_acc_id to its stock and usop
 * position lists. UsopPositionReq extends StockPositionReq, so every usop entry also holds all the
 * stock fields. Every member is a plain field-backed property with no checks, so the classes only
 * carry data and need no call order.
 */
using System;
using System.Collections.Generic;
using obmeno.order;
namespace obmeno.order
{
    /// <summary>
    /// 追加保证金额计算接口请求类
    /// </summary>
    [Serializable]

    public class PositionReqs
    {

        private string _request_id;
        private string _formula_id;
        /// <summary>
        /// Starts null, because the constructor creates no list, so a caller must assign a list
        /// before adding entries or Add throws NullReferenceException.
        /// </summary>
        private List<PositionReq> _position_list;
        private PositionParam _position_param;
        /// <summary>
        /// Leaves every field at its default, null for the strings, the list and position_param.
        /// </summary>
        public PositionReqs() { }

        public string request_id { get => _request_id; set => _request_id = value; }

        public string formula_id { get => _formula_id; set => _formula_id = value; }

        public List<PositionReq> position_list { get => _position_list; set => _position_list = value; }

        public PositionParam position_param { get => _position_param; set => _position_param = value; }
    }

    [Serializable]
    public class PositionParam
    {
        private string _site;
        /// <summary>
        /// Kept as strings, not numbers, with no parsing or range check here.
        /// </summary>
        private string _up_spread;
        private string _usop_im_arg;
        /// <summary>
        /// Both usop flags default to true, so a PositionParam built without setting them carries
        /// true for each; only an explicit false turns them off.
        /// </summary>
        private bool _usop_covcall = true;
        private bool _usop_covcall_max = true;

        public string site { get => _site; set => _site = value; }

        public string up_spread { get => _up_spread; set => _up_spread = value; }

        public string usop_im_arg { get => _usop_im_arg; set => _usop_im_arg = value; }

        public bool usop_covcall { get => _usop_covcall; set => _usop_covcall = value; }

        public bool usop_covcall_max { get => _usop_covcall_max; set => _usop_covcall_max = value; }
    }

    [Serializable]
    public class PositionReq {
        private string _client_acc_id;
        /// <summary>
        /// Both lists start null, like position_list, and nothing here requires either to be set.
        /// </summary>
        private List<StockPositionReq> _stock_position_list;
        private List<UsopPositionReq> _usop_position_list;

        public string client_acc_id { get => _client_acc_id; set => _client_acc_id = value; }

        public List<StockPositionReq> stock_position_list { get => _stock_position_list; set => _stock_position_list = value; }

        public List<UsopPositionReq> usop_position_list { get => _usop_position_list; set => _usop_position_list = value; }
    }

    [Serializable]
    public class StockPositionReq
    {
        private string _exchange_code;
        private string _product_id;
        /// <summary>
        /// Both quantities default to 0, and nothing ties qty to org_qty or limits their sign.
        /// </summary>
        private decimal _qty;
        private decimal _org_qty;
        private string _product_type;
        private string _product_sub_type;
        /// <summary>
        /// One ratio per side for each of im, mc and mm, each defaulting to 0 when unset, with no
        /// range enforced.
        /// </summary>
        private decimal _long_im_ratio;
        private decimal _long_mc_ratio;
        private decimal _long_mm_ratio;
        private decimal _short_im_ratio;
        private decimal _short_mc_ratio;
        private decimal _short_mm_ratio;


        public string exchange_code { get => _exchange_code; set => _exchange_code = value; }

        public string product_id { get => _product_id; set => _product_id = value; }

        public decimal qty { get => _qty; set => _qty = value; }

        public decimal org_qty { get => _org_qty; set => _org_qty = value; }

        public string product_type { get => _product_type; set => _product_type = value; }

        public string product_sub_type { get => _product_sub_type; set => _product_sub_type = value; }

        public decimal long_im_ratio { get => _long_im_ratio; set => _long_im_ratio = value; }

        public decimal long_mc_ratio { get => _long_mc_ratio; set => _long_mc_ratio = value; }

        public decimal long_mm_ratio { get => _long_mm_ratio; set => _long_mm_ratio = value; }

        public decimal short_im_ratio { get => _short_im_ratio; set => _short_im_ratio = value; }

        public decimal short_mc_ratio { get => _short_mc_ratio; set => _short_mc_ratio = value; }

        public decimal short_mm_ratio { get => _short_mm_ratio; set => _short_mm_ratio = value; }
    }

    /// <summary>
    /// Inheriting StockPositionReq gives each instance exchange_code, product_id, qty and all six
    /// ratios beside its own five fields, and lets it be stored in a List&lt;StockPositionReq&gt;.
    /// </summary>
    [Serializable]
    public class UsopPositionReq : StockPositionReq
    {
        private string _underlying_product_id;
        /// <summary>
        /// The decimal fields default to 0 when unset; position_type and underlying_product_id are
        /// free strings with no allowed values checked.
        /// </summary>
        private decimal _contract_size;
        private decimal _usop_im_ratio;
        private string _position_type;
        private decimal _underlying_qty;

        public string underlying_product_id { get => _underlying_product_id; set => _underlying_product_id = value; }

        public decimal contract_size { get => _contract_size; set => _contract_size = value; }

        public decimal usop_im_ratio { get => _usop_im_ratio; set => _usop_im_ratio = value; }

        public string position_type { get => _position_type; set => _position_type = value; }

        public decimal underlying_qty { get => _underlying_qty; set => _underlying_qty = value; }
    }
}
