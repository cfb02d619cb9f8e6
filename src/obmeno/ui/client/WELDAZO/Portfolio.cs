/*
 * Holds one account row with its cash, summary and portfolio tables, and on construction reads a
 * currency-exclusion dictionary from the shared parameter cache.
 */
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace obmeno.ui.client.WELDAZO
{
    public class Portfolio
    {
        private DataRow l_cacc_row;
        /// <summary>
        /// The tables are stored as passed, so callers and this object share the same DataTable
        /// instances.
        /// </summary>
        public DataTable tableCash;
        public DataTable tableSummary;
        public DataTable tablePortfolio;
        private IDictionary limitExcludeCcy;

        public Portfolio(DataRow a_cacc_row, DataTable a_tableCash
                                        ,DataTable a_tableSummary, DataTable a_tablePortfolio)
        {
            l_cacc_row = a_cacc_row;
            tableCash = a_tableCash;
            tableSummary = a_tableSummary;
            tablePortfolio = a_tablePortfolio;
            // The cast throws InvalidCastException if the cached value is not an IDictionary.
            limitExcludeCcy = (IDictionary)obmeno.common.Parameter.pub_cache["WELDAZO_LIMIT_EXCLUDE_CCY"];
        }

        public Dictionary<string, int> availQty { get { return null; } }

        private bool isCcyExclude(string a_col)
        {
            return true;
        }
    }
}
