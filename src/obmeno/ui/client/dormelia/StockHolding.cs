/*
 * Holds one stock position for a product and quantity; the constructor leaves nominal, loan
 * percent and loan counter limit at zero, marks that limit empty and sets rate to one.
 */
namespace obmeno.ui.client.dormelia
{
    internal class StockHolding
    {
        public string product_id;
        public decimal qty;
        public decimal nominal;
        public decimal loan_percent;
        public decimal loan_counter_limit;
        public bool loan_counter_limit_empty;
        public decimal rate;

        public StockHolding(string a_product_id, decimal a_qty)
        {
            product_id = a_product_id;
            qty = a_qty;
            nominal = 0;
            loan_percent = 0;
            loan_counter_limit = 0;
            loan_counter_limit_empty = true;
            rate = 1;
        }
    }
}
