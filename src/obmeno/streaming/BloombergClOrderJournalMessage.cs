/*
 * Defines a serializable streaming message that carries one order-journal entry (action code,
 * order number, product, bs_flag, price, quantity and assigned trader). It also defines a
 * streaming filter that lets every such message through.
 */
using lib.streaming;
using System;

namespace obmeno.streaming {
    [Serializable]
    public class BloombergClOrderJournalMessage : lib.streaming.StreamingMessage {
        public string action_code;
        public string cacc_order_no;
        public string product_id;
        public string bs_flag;
        public decimal price;
        public decimal qty;
        public string assigned_trader;

        public BloombergClOrderJournalMessage(
            string a_action_code,
            string a_cacc_order_no,
            string a_product_id,
            string a_bs_flag,
            decimal a_price,
            decimal a_qty,
            string a_assigned_trader
        ) {
            action_code = a_action_code;
            cacc_order_no = a_cacc_order_no;
            product_id = a_product_id;
            bs_flag = a_bs_flag;
            price = a_price;
            qty = a_qty;
            assigned_trader = a_assigned_trader;
        }
    }

    [Serializable]
    public class BloombergClOrderJournalFilter : lib.streaming.StreamingFilter {
        public BloombergClOrderJournalFilter() : base() { }
        /// <summary>
        /// Accepts every message, whatever its type or content.
        /// </summary>
        public override Boolean filter(StreamingMessage a_obj) {
            return true;
        }
    }
}
