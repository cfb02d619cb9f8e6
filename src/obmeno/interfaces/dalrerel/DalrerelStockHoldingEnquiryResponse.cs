/*
 * Serializable response for one stock holding: account, exchange, product and currency, with
 * settled, earmarked and pending-out quantities from which HoldingQty derives the remaining
 * quantity. Neither constructor sets the two dividend-class strings.
 */
using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelStockHoldingEnquiryResponse
    {
        // ref: DALREREL API Spec
        public string client_acc_id;
        public string sub_account_no;

        // response
        public string exchange_code;        // SEHK in asset_type 1 and 2, TUSMUS in asset_type 5
        public string product_code;         // SEHK product in asset_type 1 and 2
        public string ccy;
        public decimal settle_qty;
        public decimal earmark_qty;
        public decimal pending_out_qty;
        public string os_buy_dividend_class;
        public string os_sell_dividend_class;

        /// <summary>
        /// Starts every string except the dividend classes as empty and every quantity at zero, so
        /// HoldingQty is 0 for a blank response.
        /// </summary>
        public DalrerelStockHoldingEnquiryResponse()
        {
            client_acc_id = "";
            sub_account_no = "";
            exchange_code = "";
            product_code = "";
            ccy = "";
            settle_qty = 0;
            earmark_qty = 0;
            pending_out_qty = 0;
        }

        public DalrerelStockHoldingEnquiryResponse(string a_client_acc_id, string a_sub_account_no, string a_exchange_code, string a_product_code, string a_ccy, decimal a_settle_qty, decimal a_earmark_qty, decimal a_pending_out_qty)
        {
            client_acc_id = a_client_acc_id;
            sub_account_no = a_sub_account_no;
            exchange_code = a_exchange_code;
            product_code = a_product_code;
            ccy = a_ccy;
            settle_qty = a_settle_qty;
            earmark_qty = a_earmark_qty;
            pending_out_qty = a_pending_out_qty;
        }

        /// <summary>
        /// Settled quantity less pending-out and earmarked. For example, 1000 settled, 200 pending
        /// out and 300 earmarked gives 500. The result goes negative if the deductions exceed the
        /// settled amount.
        /// </summary>
        public decimal HoldingQty { get { return settle_qty - pending_out_qty - earmark_qty; } }
    }
}
