/*
 * Serializable streaming message carrying a manual trade's broker number, product, bs_flag, price
 * and quantity, plus a filter that accepts every message.
 */
using lib.streaming;
using System;

namespace obmeno.streaming {
    [Serializable]
    public class OCGManualTradeMessage : lib.streaming.StreamingMessage {
        public string action_code;
        public string broker_num;
        public string product_id;
        public string bs_flag;
        public decimal price;
        public decimal qty;

        /// <summary>
        /// action_code is not among the parameters and stays null unless assigned afterwards.
        /// </summary>
        public OCGManualTradeMessage(
            string a_broker_num,
            string a_product_id,
            string a_bs_flag,
            decimal a_price,
            decimal a_qty
        ) {
            broker_num = a_broker_num;
            product_id = a_product_id;
            bs_flag = a_bs_flag;
            price = a_price;
            qty = a_qty;
        }
    }

    [Serializable]
    public class OCGManualTradeMessageFilter : lib.streaming.StreamingFilter {
        public OCGManualTradeMessageFilter() : base() { }
        public override Boolean filter(StreamingMessage a_obj) {
            return true;
        }
    }
}
