/*
 * Builds an empty DataSet named "data" holding one "item" table. Its five columns are added by
 * name only, so each takes the default string type and callers fill the product rows.
 */
using System.Data;

namespace obmeno.order.usop
{
    public class USOPLibrary
    {
        public static DataSet createProductUpdateDataSet()
        {
            DataSet l_ds = new DataSet("data");
            DataTable dt = new DataTable("item");
            dt.Columns.Add("product_id");
            dt.Columns.Add("product_type");
            dt.Columns.Add("underlying_product_id");
            dt.Columns.Add("contract_size");
            dt.Columns.Add("is_active");
            l_ds.Tables.Add(dt);

            return l_ds;
        }
    }
}
