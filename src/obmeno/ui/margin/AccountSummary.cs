/*
 * Holds one snapshot of an account's cash, profit and loss, margin, equity and option premium
 * figures as decimals. Each figure is kept in a private field and exposed through a public
 * read-write property with no checks. Callers fill it through the setters and read it back either
 * property by property or as one text line from toString, which lists every property as
 * label(value) in the order the properties are declared. Every figure starts at 0 until it is set,
 * so an unset value cannot be told apart from a real zero.
 */
using Newtonsoft.Json;

namespace obmeno.ui.margin
{
    public class AccountSummary
    {
	    /// <summary>
	    /// There is one backing field per property. Nothing here checks range or sign, so negative
	    /// excesses or zero ratios are stored and printed as given.
	    /// </summary>
	    private decimal l_cash;
        private decimal l_pl;
        private decimal l_margin_req;
        private decimal l_margin_excess;
        private decimal l_limit;
        private decimal l_proj_margin;
        private decimal l_margin_ratio;
        private decimal l_cacc_margin_ratio;
        private decimal l_init_margin_req;
        private decimal l_base_limit;
        private decimal l_proj_init_margin;
        private decimal l_expected_init_margin;
        private decimal l_cacc_hkf_scale_margin_ratio;
        private decimal l_span_margin_ratio;
        private decimal l_equity;
        private decimal l_span_init_margin;
        private decimal l_span_maint_margin;
        private decimal l_init_margin_excess;
        private decimal l_span_init_margin_call;
        private decimal l_init_margin_limit;
        private decimal l_base_init_margin_limit;
        private decimal l_init_margin_limit_excess;
        private decimal l_cash_cover;
        private decimal l_equity_excess;
        private decimal l_proj_equity_excess;
        private decimal l_actual_avail_init_margin;
        private decimal l_worse_init_margin_req;
        private decimal l_worse_margin_req;
        private decimal l_worse_proj_init_margin_req;
        private decimal l_worse_init_margin_req_percent;
        private decimal l_surplus_call_amt;
        private decimal l_avail_cash;
        private decimal l_total_opt_paid_today;
        private decimal l_total_opt_recv_today;

        /// <summary>
        /// Cash and ProfitLoss use descriptive names, while the others repeat their field names
        /// without the l_ prefix. toString prints ProfitLoss under the label pl.
        /// </summary>
        public decimal Cash { get => l_cash; set => l_cash = value; }
        public decimal ProfitLoss { get => l_pl; set => l_pl = value; }
        /// <summary>
        /// Setters keep the decimal's scale, so 1.50m is printed as 1.50 and 1.5m as 1.5.
        /// </summary>
        public decimal margin_req { get => l_margin_req; set => l_margin_req = value; }
        public decimal margin_excess { get => l_margin_excess; set => l_margin_excess = value; }
        public decimal limit { get => l_limit; set => l_limit = value; }
        public decimal proj_margin { get => l_proj_margin; set => l_proj_margin = value; }
        /// <summary>
        /// Ratios are stored exactly as passed in; nothing in this class scales them, rounds them
        /// or derives them from the requirement and equity figures.
        /// </summary>
        public decimal margin_ratio { get => l_margin_ratio; set => l_margin_ratio = value; }
        public decimal cacc_margin_ratio { get => l_cacc_margin_ratio; set => l_cacc_margin_ratio = value; }
        public decimal init_margin_req { get => l_init_margin_req; set => l_init_margin_req = value; }
        public decimal base_limit { get => l_base_limit; set => l_base_limit = value; }
        public decimal proj_init_margin { get => l_proj_init_margin; set => l_proj_init_margin = value; }
        public decimal expected_init_margin { get => l_expected_init_margin; set => l_expected_init_margin = value; }
        public decimal cacc_hkf_scale_margin_ratio { get => l_cacc_hkf_scale_margin_ratio; set => l_cacc_hkf_scale_margin_ratio = value; }
        public decimal span_margin_ratio { get => l_span_margin_ratio; set => l_span_margin_ratio = value; }
        public decimal equity { get => l_equity; set => l_equity = value; }
        public decimal span_init_margin { get => l_span_init_margin; set => l_span_init_margin = value; }
        public decimal span_maint_margin { get => l_span_maint_margin; set => l_span_maint_margin = value; }
        public decimal init_margin_excess { get => l_init_margin_excess; set => l_init_margin_excess = value; }
        public decimal span_init_margin_call { get => l_span_init_margin_call; set => l_span_init_margin_call = value; }
        /// <summary>
        /// From here on, properties are declared in a different order from their fields. toString
        /// follows this property order, not the field order.
        /// </summary>
        public decimal init_margin_limit_excess { get => l_init_margin_limit_excess; set => l_init_margin_limit_excess = value; }
        public decimal cash_cover { get => l_cash_cover; set => l_cash_cover = value; }
        public decimal init_margin_limit { get => l_init_margin_limit; set => l_init_margin_limit = value; }
        public decimal base_init_margin_limit { get => l_base_init_margin_limit; set => l_base_init_margin_limit = value; }
        public decimal equity_excess { get => l_equity_excess; set => l_equity_excess = value; }
        public decimal proj_equity_excess { get => l_proj_equity_excess; set => l_proj_equity_excess = value; }
        public decimal actual_avail_init_margin { get => l_actual_avail_init_margin; set => l_actual_avail_init_margin = value; }
        public decimal worse_init_margin_req { get => l_worse_init_margin_req; set => l_worse_init_margin_req = value; }
        public decimal worse_margin_req { get => l_worse_margin_req; set => l_worse_margin_req = value; }
        public decimal worse_proj_init_margin_req { get => l_worse_proj_init_margin_req; set => l_worse_proj_init_margin_req = value; }
        /// <summary>
        /// Stored as given; nothing here converts it to or from a percentage.
        /// </summary>
        public decimal worse_init_margin_req_percent { get => l_worse_init_margin_req_percent; set => l_worse_init_margin_req_percent = value; }
        public decimal surplus_call_amt { get => l_surplus_call_amt; set => l_surplus_call_amt = value; }
        public decimal avail_cash { get => l_avail_cash; set => l_avail_cash = value; }
        public decimal total_opt_paid_today { get => l_total_opt_paid_today; set => l_total_opt_paid_today = value; }
        public decimal total_opt_recv_today { get => l_total_opt_recv_today; set => l_total_opt_recv_today = value; }
        /// <summary>
        /// Because the name is lower-case, this does not override object.ToString. String
        /// interpolation or Convert.ToString on an instance gives the type name instead, so callers
        /// must call this method directly.
        /// </summary>
        public string toString()
        {
            // Each decimal is converted with the current culture, so under a culture that uses a
            // comma as the decimal separator, 1.5 prints as 1,5. Example: with Cash 100 and
            // ProfitLoss -2.5, the text starts "cash(100), pl(-2.5), margin_req(0), ..." and ends
            // after the last closing bracket with no trailing separator.
            return
                "cash("+Cash+")" +
                ", pl(" + ProfitLoss + ")" +
                ", margin_req(" + margin_req + ")" +
                ", margin_excess(" + margin_excess + ")" +
                ", limit(" + limit + ")" +
                ", proj_margin(" + proj_margin + ")" +
                ", margein_ratio("+margin_ratio +")"+
                ", cacc_margin_ratio("+ cacc_margin_ratio +")"+
                ", init_margin_req("+ init_margin_req +")"+
                ", base_limit("+ base_limit +")"+
                ", proj_init_margin("+ proj_init_margin + ")" +
                ", expected_init_margin(" + expected_init_margin + ")" +
                ", cacc_hkf_scale_margin_ratio("+cacc_hkf_scale_margin_ratio +")"+
                ", span_margin_ratio("+span_margin_ratio +")"+
                ", equity(" + equity + ")" +
                ", span_init_margin(" + span_init_margin + ")" +
                ", span_mainten_margin(" + span_maint_margin + ")" +
                ", init_margin_excess(" + init_margin_excess + ")" +
                ", span_init_margin_call(" + span_init_margin_call + ")" +
                ", init_margin_limit_excess(" + init_margin_limit_excess + ")"+
                ", cash_cover(" + cash_cover + ")" +
                ", init_margin_limit(" + init_margin_limit + ")" +
                ", base_init_margin_limit(" + base_init_margin_limit + ")" +
                ", equity_excess(" + equity_excess + ")" +
                ", proj_equity_excess(" + proj_equity_excess + ")" +
                ", actual_avail_init_margin(" + actual_avail_init_margin + ")" +
                ", worse_init_margin_req(" + worse_init_margin_req + ")" +
                ", worse_margin_req(" + worse_margin_req + ")" +
                ", worse_proj_init_margin_req(" + worse_proj_init_margin_req + ")" +
                ", worse_init_margin_req_percent(" + worse_init_margin_req_percent + ")" +
                ", surplus_call_amt(" + surplus_call_amt + ")" +
                ", avail_cash(" + avail_cash + ")" +
                ", total_opt_paid_today(" + total_opt_paid_today + ")" +
                ", total_opt_recv_today(" + total_opt_recv_today + ")" +

                "";
        }
    }
}
