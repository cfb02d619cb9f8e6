/*
 * Wraps one IPO's details and its subscription quantity table so callers can read typed values
 * through properties. The constructor keeps the first row of the info table, and every property
 * getter reads from that row. It also indexes each quantity row by its "subqty" text. getAmount
 * then turns a quantity into that row's "subprice", or falls back to 0 or -1. Getters read the
 * stored row on each call and cache nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace obmeno.ui.view
{
    public class IPOInfo
    {
        public string mode;
        private System.Collections.IDictionary qtyMapping = null;
        public DataTable qtyTable = null;
        private DataRow infoRow;

        /// <summary>
        /// An IPO not read yet: no info row and no quantities.
        /// </summary>
        public IPOInfo()
        {
        }

        public IPOInfo(System.Data.DataTable a_ipo_info, System.Data.DataTable a_ipo_qty)
        {
            // Only the first row is used, and an empty info table throws here, so callers must
            // pass at least one row.
            this.infoRow = a_ipo_info.Rows[0];

            // setup quantity mapping
            this.qtyMapping = new System.Collections.Hashtable();

            this.qtyTable = a_ipo_qty;
            foreach (DataRow r in this.qtyTable.Rows)
            {
                // Keys are the text of subqty, and Hashtable.Add throws on a repeated key, so each
                // subqty must appear only once in the table.
                this.qtyMapping.Add(r["subqty"].ToString(), r);
            }

            return;
        }

        public string ipoID
        {
            get { return this.infoRow["ipo_id"].ToString().Trim(); }
        }

        public decimal getAmount(decimal a_qty, bool a_allow_zero)
        {
            // The lookup compares text, so the decimal must format exactly like the stored subqty;
            // for example 1000 gives "1000" and matches, while 1000.0 gives "1000.0" and misses.
            if (this.qtyMapping.Contains(a_qty.ToString()) == true)
            {
                return Convert.ToDecimal(((DataRow)this.qtyMapping[a_qty.ToString()])["subprice"]);
            }
            else if (a_allow_zero == true)
            {
                return 0;
            }
            else
            {
                // -1 marks a quantity with no price row when zero is not acceptable, distinct from
                // the 0 returned when it is.
                return -1;
            }
        }

        public decimal interestDay
        {
            get
            {
                // Convert.ToDecimal throws on DBNull, so the numeric columns read by these getters
                // must hold values.
                return Convert.ToDecimal(this.infoRow["interest_day"]);
            }
        }

        public decimal interestRate
        {
            get
            {
                return Convert.ToDecimal(this.infoRow["interest_rate"]);
            }
        }

        public decimal maxMarginRatio
        {
            get
            {
                // Reads the max_deposit column.
                return Convert.ToDecimal(this.infoRow["max_deposit"]);
            }
        }

        public decimal minLoanAmtPerApp
        {
            get
            {
                return Convert.ToDecimal(this.infoRow["loan_amt"]);
            }
        }

        public decimal minLoanQty
        {
            get
            {
                return Convert.ToDecimal(this.infoRow["loan_qty"]);
            }
        }

        public decimal charge
        {
            get
            {
                return Convert.ToDecimal(this.infoRow["charge"]);
            }
        }

        public decimal loan_charge
        {
            get
            {
                return Convert.ToDecimal(this.infoRow["loan_charge"]);
            }
        }

        public string ccy
        {
            get
            {
                return this.infoRow["ccy"].ToString().Trim();
            }
        }

        public string productId
        {
            get
            {
                return this.infoRow["prod_id"].ToString().Trim();
            }
        }

        public string name
        {
            get { return this.infoRow["name"].ToString().Trim(); }
        }

        public decimal allot_price
        {
            get { return Convert.ToDecimal(this.infoRow["allot_price"]); }
        }

        public bool hkidr_only
        {
            // Returns true whatever the info row holds.
            get { return true; }
        }
    }
}
