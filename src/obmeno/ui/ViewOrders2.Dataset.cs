/*
 * Order data for the orders grid, read through a nested feeder. DSOrdersFeeder gives one read-only
 * string property per displayed column, and each one hands a column name and a format argument to
 * getDivString from UIGrid2DataRowAccessor. Amounts, quantities, status, codes and the last user
 * use 1. Average and execution prices, charge, stop, trigger, target and trailing prices use 2.
 * bs_flag and cr_action_code use 0 with true. input_channel picks its column from the active data
 * source.
 */
using System.Windows.Forms;

using lib.ui.control;

using lib.util.io;
using obmeno.common;
using obmeno.ui.feeder;

namespace obmeno.ui
{
    /// <summary>
    /// Contains feeder classes
    /// </summary>
    public class  ViewOrders2 : UIView
    {
        #region Class DSOrdersFeeder
        /// <summary>
        /// Each property reads from the current row through the base class, with no caching or
        /// state of its own.
        /// </summary>
        public class DSOrdersFeeder : UIGrid2DataRowAccessor
        {
            public string  amt
            {
                get
                {
                    return getDivString("amt", 1);
                }
            }

            public string  net_amount
            {
                get
                {
                    return getDivString("net_amount", 1);
                }
            }

            public string  buy_qty
            {
                get
                {
                    return getDivString("buy_qty", 1);
                }
            }

            public string  sell_qty
            {
                get
                {
                    return getDivString("sell_qty", 1);
                }
            }

            public string input_channel 
            {
                get
                {
                    // The column name depends on dataSourceApplyIndex: "A" for index 0 and "B" for
                    // any other index. The third argument is true only when the configured working
                    // country is "KR". For example, index 1 in KR reads column "B" with true.
                    return getDivString(this.dataSourceApplyIndex==0 ? "A" : "B" , 0, App.Config.workingCountry == "KR");
                }
            }

            public string exec_avg_price
            {
                get
                {
                    return getDivString("exec_avg_price", 2);
                }
            }

            public string  exec_amt
            {
                get
                {
                    return getDivString("exec_amt", 1);
                }
            }

            public string  exec_qty
            {
                get
                {
                    return getDivString("exec_qty", 1);
                }
            }

            public string  outstand_qty
            {
                get
                {
                    return getDivString("outstand_qty", 1);
                }
            }

            public string  cr_price
            {
                get
                {
                    return getDivString("cr_price", 2);
                }
            }

            public string  cr_qty
            {
                get
                {
                    return getDivString("cr_qty", 1);
                }
            }

            public string  reject_qty
            {
                get
                {
                    return getDivString("reject_qty", 1);
                }
            }

            public string  last_cr_user
            {
                get
                {
                    return getDivString("last_cr_user", 1);
                }
            }

            public string  charge
            {
                get
                {
                    return getDivString("charge", 2);
                }
            }

            public string  action_settle
            {
                get
                {
                    // This is the only property that calls the single-argument getDivString, so
                    // its format comes from that overload's default.
                    return getDivString("action_settle");
                }
            }

            public string trigger_price2
            {
                get
                {
                    return getDivString("trigger_price2", 2);
                }
            }

            public string target_price
            {
                get
                {
                    return getDivString("target_price", 2);
                }
            }

            public string trailing_stop_price
            {
                get
                {
                    return getDivString("trailing_stop_price", 2);
                }
            }

            public string next_trail_stop_price
            {
                get
                {
                    return getDivString("next_trail_stop_price", 2);
                }
            }

            public string condition_code
            {
                get
                {
                    return getDivString("condition_code", 1);
                }
            }

            public string product_group
            {
                get
                {
                    return getDivString("product_group", 1);
                }
            }

            public string bs_flag
            {
                get
                {
                    // Like cr_action_code, this passes 0 and true instead of a numeric format of 1
                    // or 2.
                    return getDivString("bs_flag", 0, true);
                }
            }

            public string  order_status
            {
                get
                {
                    return getDivString ("order_status", 1);
                }
            }

            public string  order_status_name
            {
                get
                {
                    return getDivString ("order_status_name", 1);
                }
            }

            public string  cr_action_code
            {
                get
                {
                    return getDivString ("cr_action_code", 0, true );
                }
            }

            public string  stop_price
            {
                get
                {
                    // Uses format 2, like the other stop, trigger and trailing price columns.
                    return getDivString("stop_price", 2);
                }
            }

            public string trigger_price
            {
                get
                {
                    return getDivString("trigger_price", 2);
                }
            }
        }
        #endregion

    }
}
