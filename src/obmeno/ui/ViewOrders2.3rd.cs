/*
 * Declares a view whose only member is a nested row accessor for an orders grid. The accessor
 * exposes 27 read-only string properties. Each one returns this.get with a key spelled exactly
 * like the property's own name, so the name and the key string must be changed together or the
 * property will read a different column. No value is parsed or converted here: quantities, prices
 * and amounts reach callers as the raw strings that get returns.
 */
#pragma warning disable 1591

namespace obmeno.ui
{
    /// <summary>
    ///記錄詳細 資料
    ///</summary>
    public class ViewOrders2 : lib.ui.control.UIView
    {
        
        
        /// <summary>
        /// get is inherited from UIGrid2DataRowAccessor, and this class adds no fields, setters or
        /// state of its own, so every property calls get on each access rather than caching a
        /// value.
        /// </summary>
        public class DSOrdersFeeder : lib.ui.control.UIGrid2DataRowAccessor
        {
            
            /// <summary>
            /// Amount fields such as amt, net_amount, exec_amt and charge come back as text, so
            /// callers that sum or compare them must parse the strings themselves.
            /// </summary>
            public string amt {
                
            get {
					    return this.get("amt");
}
                
            }
            
            public string net_amount {
                
            get {
					    return this.get("net_amount");
}
                
            }
            
            /// <summary>
            /// buy_qty and sell_qty are separate keys, so each side's quantity is read on its own
            /// and is not derived from bs_flag here.
            /// </summary>
            public string buy_qty {
                
            get {
					    return this.get("buy_qty");
}
                
            }
            
            public string sell_qty {
                
            get {
					    return this.get("sell_qty");
}
                
            }
            
            public string input_channel {
                
            get {
					    return this.get("input_channel");
}
                
            }
            
            public string exec_avg_price {
                
            get {
					    return this.get("exec_avg_price");
}
                
            }
            
            public string exec_amt {
                
            get {
					    return this.get("exec_amt");
}
                
            }
            
            public string exec_qty {
                
            get {
					    return this.get("exec_qty");
}
                
            }
            
            /// <summary>
            /// outstand_qty is returned as stored and is not computed here from exec_qty, cr_qty or
            /// reject_qty.
            /// </summary>
            public string outstand_qty {
                
            get {
					    return this.get("outstand_qty");
}
                
            }
            
            public string cr_price {
                
            get {
					    return this.get("cr_price");
}
                
            }
            
            public string cr_qty {
                
            get {
					    return this.get("cr_qty");
}
                
            }
            
            public string reject_qty {
                
            get {
					    return this.get("reject_qty");
}
                
            }
            
            public string last_cr_user {
                
            get {
					    return this.get("last_cr_user");
}
                
            }
            
            public string charge {
                
            get {
					    return this.get("charge");
}
                
            }
            
            public string action_settle {
                
            get {
					    return this.get("action_settle");
}
                
            }
            
            /// <summary>
            /// This reads the key "trigger_price2", which is a different key from the one behind
            /// the trigger_price property at the end of the class.
            /// </summary>
            public string trigger_price2 {
                
            get {
					    return this.get("trigger_price2");
}
                
            }
            
            public string target_price {
                
            get {
					    return this.get("target_price");
}
                
            }
            
            public string trailing_stop_price {
                
            get {
					    return this.get("trailing_stop_price");
}
                
            }
            
            public string next_trail_stop_price {
                
            get {
					    return this.get("next_trail_stop_price");
}
                
            }
            
            public string condition_code {
                
            get {
					    return this.get("condition_code");
}
                
            }
            
            public string product_group {
                
            get {
					    return this.get("product_group");
}
                
            }
            
            public string bs_flag {
                
            get {
					    return this.get("bs_flag");
}
                
            }
            
            /// <summary>
            /// order_status and order_status_name are separate keys, so the displayed name is not
            /// looked up from the status code here.
            /// </summary>
            public string order_status {
                
            get {
					    return this.get("order_status");
}
                
            }
            
            public string order_status_name {
                
            get {
					    return this.get("order_status_name");
}
                
            }
            
            public string cr_action_code {
                
            get {
					    return this.get("cr_action_code");
}
                
            }
            
            public string stop_price {
                
            get {
					    return this.get("stop_price");
}
                
            }
            
            /// <summary>
            /// Like the rest, this returns get("trigger_price") unchanged, with no fallback to
            /// trigger_price2 when the value is empty.
            /// </summary>
            public string trigger_price {
                
            get {
					    return this.get("trigger_price");
}
                
            }
        }
    }
}

#pragma warning restore 1591
