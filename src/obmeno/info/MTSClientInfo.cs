using System;
using lib.info;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// The client's trading information: feature switches, common settings and the caches read from the server.
    /// </summary>
    public partial class MTSClientInfo
    {
        public static MTSSystemFeature CurrentFeature = new MTSSystemFeature();
        public static MTSCommonClientSetting CurrentCommonClientSetting = new MTSCommonClientSetting();

        /// <summary>The lite client runs with fewer screens; set by the setting LiteVersion.</summary>
        public static bool isLiteVersion
        {
            get { return Library.toString(ClientInfo.getSetting("LiteVersion")).ToLower() == "true"; }
        }

        private static System.Collections.Hashtable s_productSPANInfoCache = new System.Collections.Hashtable();

        public static void resetProductSPANInfoCache()
        {
            lock (s_productSPANInfoCache)
            {
                s_productSPANInfoCache.Clear();
            }
        }

        /// <summary>
        /// The SPAN margin figures of a product (table product_span_info: the figure per contract of the product's
        /// category, its product group, on its exchange); empty for a product without one. Read once per product
        /// until a SPAN refresh resets the cache.
        /// </summary>
        public static System.Data.DataTable getProductSPANInfo(string a_exchange_code, string a_product_code)
        {
            string l_key = a_exchange_code + ":" + a_product_code;
            lock (s_productSPANInfoCache)
            {
                if (!s_productSPANInfoCache.ContainsKey(l_key))
                {
                    System.Data.DataRow l_product = findProductByCode(a_exchange_code, a_product_code);
                    string l_category = l_product == null ? null : Library.toString(l_product["product_group"]);
                    s_productSPANInfoCache[l_key] = Library.isEmpty(l_category) ? null : retrieveTable("GetProductSPANInfo", "exchange_code", a_exchange_code, "category_code", l_category);
                }
                return (System.Data.DataTable)s_productSPANInfoCache[l_key];
            }
        }

        #region server data cached per key
        private static System.Collections.Hashtable s_productById = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_productByCode = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_clientAccById = new System.Collections.Hashtable();
        private static System.Data.DataRow s_userInfo;
        private static System.Data.DataTable s_managedAE;
        private static System.Data.DataTable s_managedCacc;

        /// <summary>
        /// The first row of the named query "MTSClientInfo.a_query" run with the given name/value
        /// conditions; null when it finds nothing.
        /// </summary>
        private static System.Data.DataRow retrieveRow(string a_query, params string[] a_conditions)
        {
            System.Data.DataTable l_table = retrieveTable(a_query, a_conditions);
            return l_table == null || l_table.Rows.Count == 0 ? null : l_table.Rows[0];
        }

        private static System.Data.DataTable retrieveTable(string a_query, params string[] a_conditions)
        {
            lib.data.ParameterRow l_conditions = new lib.data.ParameterRow();
            for (int i = 0; i + 1 < a_conditions.Length; i += 2)
            {
                l_conditions.addParameter(a_conditions[i], a_conditions[i + 1]);
            }
            return ClientInfo.CurrentDBEngine.retrieveTable("MTSClientInfo." + a_query, l_conditions);
        }

        /// <summary>The product (table product) of a product id; an unknown id is not found (Error.NotFound).</summary>
        public static System.Data.DataRow getProductById(string a_product_id)
        {
            return foundProduct(findProductById(a_product_id), a_product_id);
        }

        /// <summary>The product of an exchange and product code; an unknown one is not found (Error.NotFound).</summary>
        public static System.Data.DataRow getProductByCode(string a_exchange_code, string a_product_code)
        {
            return foundProduct(findProductByCode(a_exchange_code, a_product_code), a_exchange_code + ":" + a_product_code);
        }

        private static System.Data.DataRow foundProduct(System.Data.DataRow a_product, string a_key)
        {
            if (a_product == null)
            {
                throw new lib.exception.AppException("Error.NotFound", a_key);
            }
            return a_product;
        }

        /// <summary>The product (table product) of a product id; null for an unknown id.</summary>
        public static System.Data.DataRow findProductById(string a_product_id)
        {
            if (Library.isEmpty(a_product_id))
            {
                return null;
            }
            lock (s_productById)
            {
                if (!s_productById.ContainsKey(a_product_id))
                {
                    s_productById[a_product_id] = retrieveRow("GetProductById", "product_id", a_product_id);
                }
                return (System.Data.DataRow)s_productById[a_product_id];
            }
        }

        /// <summary>The product of an exchange and product code; null for an unknown one.</summary>
        public static System.Data.DataRow findProductByCode(string a_exchange_code, string a_product_code)
        {
            if (Library.isEmpty(a_exchange_code) || Library.isEmpty(a_product_code))
            {
                return null;
            }
            string l_key = a_exchange_code + ":" + a_product_code;
            lock (s_productByCode)
            {
                if (!s_productByCode.ContainsKey(l_key))
                {
                    s_productByCode[l_key] = retrieveRow("GetProductByCode", "exchange_code", a_exchange_code, "product_code", a_product_code);
                }
                return (System.Data.DataRow)s_productByCode[l_key];
            }
        }

        /// <summary>The client account (table client_acc) of an account id; null for an unknown id.</summary>
        public static System.Data.DataRow getClientAccById(string a_client_acc_id)
        {
            if (Library.isEmpty(a_client_acc_id))
            {
                return null;
            }
            lock (s_clientAccById)
            {
                if (!s_clientAccById.ContainsKey(a_client_acc_id))
                {
                    s_clientAccById[a_client_acc_id] = retrieveRow("GetClientAccById", "client_acc_id", a_client_acc_id);
                }
                return (System.Data.DataRow)s_clientAccById[a_client_acc_id];
            }
        }

        /// <summary>The settings of the logged-on user (table user_info); null when the user has none.</summary>
        public static System.Data.DataRow userInfo()
        {
            if (s_userInfo == null)
            {
                s_userInfo = retrieveRow("GetUserInfo", "user_id", ClientInfo.CurrentLogonUser);
            }
            return s_userInfo;
        }

        public static void resetUserInfo()
        {
            s_userInfo = null;
        }

        /// <summary>A user setting as text; empty when the user or the column has none.</summary>
        public static string getUserInfoSettingString(string a_name)
        {
            System.Data.DataRow l_info = userInfo();
            return l_info == null || !l_info.Table.Columns.Contains(a_name) ? "" : Library.toString(l_info[a_name]);
        }

        /// <summary>A Y/N user setting: true for "Y".</summary>
        public static bool getUserInfoSetting(string a_name)
        {
            return getUserInfoSettingString(a_name) == "Y";
        }

        public static decimal getUserInfoSettingDecimal(string a_name)
        {
            return Library.toDecimal(getUserInfoSettingString(a_name));
        }

        /// <summary>The AEs the logged-on user manages (column ae_code).</summary>
        public static System.Data.DataTable getManagedAE()
        {
            if (s_managedAE == null)
            {
                s_managedAE = retrieveTable("GetManagedAE", "user_id", ClientInfo.CurrentLogonUser);
            }
            return s_managedAE;
        }

        /// <summary>The client accounts the logged-on user manages (column client_acc_id).</summary>
        public static System.Data.DataTable getManagedCacc()
        {
            if (s_managedCacc == null)
            {
                s_managedCacc = retrieveTable("GetManagedCacc", "user_id", ClientInfo.CurrentLogonUser);
            }
            return s_managedCacc;
        }

        /// <summary>Forgets the products, accounts and user data read so far.</summary>
        public static void resetClientCache()
        {
            lock (s_productById)
            {
                s_productById.Clear();
            }
            lock (s_productByCode)
            {
                s_productByCode.Clear();
            }
            lock (s_clientAccById)
            {
                s_clientAccById.Clear();
            }
            s_userInfo = null;
            s_managedAE = null;
            s_managedCacc = null;
        }

        /// <summary>Forgets what was read of one client account.</summary>
        public static void resetClientCache(string a_client_acc_id)
        {
            lock (s_clientAccById)
            {
                s_clientAccById.Remove(a_client_acc_id);
            }
        }

        /// <summary>Forgets the client accounts read so far, after the user's account shortcuts changed.</summary>
        public static void resetCaccShortcut()
        {
            lock (s_clientAccById)
            {
                s_clientAccById.Clear();
            }
        }
        #endregion
        #region user, system and exchange settings
        private static System.Data.DataRow s_systemSetting;
        private static System.Data.DataTable s_orderInputShortcut;
        private static obmeno.control.OrderInputShortcutKeys s_orderInputShortcutKeys;
        private static System.Collections.Hashtable s_userExchange = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_exchange = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_exchangeChannel = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_productGroup = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_ccyRate = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_accType = new System.Collections.Hashtable();
        private static System.Collections.Hashtable s_caccRemark = new System.Collections.Hashtable();

        /// <summary>A row read once per key into the cache (null rows are kept too).</summary>
        private static System.Data.DataRow cachedRow(System.Collections.Hashtable a_cache, string a_key, string a_query, params string[] a_conditions)
        {
            lock (a_cache)
            {
                if (!a_cache.ContainsKey(a_key))
                {
                    a_cache[a_key] = retrieveRow(a_query, a_conditions);
                }
                return (System.Data.DataRow)a_cache[a_key];
            }
        }

        /// <summary>The system setting (table system_setting, one row).</summary>
        public static System.Data.DataRow systemSetting()
        {
            if (s_systemSetting == null)
            {
                s_systemSetting = retrieveRow("GetSystemSetting");
            }
            return s_systemSetting;
        }

        /// <summary>The channel of the orders this station places: the setting StationOrderInputChannel, else the trading station.</summary>
        public static string getStationOrderInputChannel()
        {
            string l_channel = ClientInfo.getSetting("StationOrderInputChannel");
            return Library.isEmpty(l_channel) ? obmeno.order.OrderInputChannel.TradingStation : l_channel;
        }

        /// <summary>The product type group the user starts with (user setting default_product_type_group, else EQTY).</summary>
        public static string getUserDefaultProductTypeGroup()
        {
            string l_group = getUserInfoSettingString("default_product_type_group");
            return Library.isEmpty(l_group) ? "EQTY" : l_group;
        }

        /// <summary>The exchange the user starts with (user setting default_exchange_code).</summary>
        public static string getUserDefaultExchangeCode()
        {
            return getUserInfoSettingString("default_exchange_code");
        }

        /// <summary>The quantity a price quote fills in (user setting default_qty).</summary>
        public static decimal getUserDefaultQty()
        {
            return getUserInfoSettingDecimal("default_qty");
        }

        /// <summary>The clicks on a quote that fill the order input (user setting auto_fill_click_count, else the feature's).</summary>
        public static int getUserAutoFillClickCount()
        {
            int l_count = (int)getUserInfoSettingDecimal("auto_fill_click_count");
            return l_count > 0 ? l_count : CurrentFeature.AutoFillMouseClickCount;
        }

        /// <summary>The account code of a user tied to one client account (user setting single_client_acc_code); empty for none.</summary>
        public static string getSingleCaccId()
        {
            return getUserInfoSettingString("single_client_acc_code");
        }

        /// <summary>The account an order screen opens with: the given one, else the user's single account.</summary>
        public static string getDefaultClientAcc(string a_client_acc_code)
        {
            if (!Library.isEmpty(a_client_acc_code))
            {
                return a_client_acc_code;
            }
            string l_single = getSingleCaccId();
            return Library.isEmpty(l_single) ? null : l_single;
        }

        /// <summary>The order type the user starts with on an exchange (table user_exchange, column default_order_type).</summary>
        public static string getUserExchangeDefaultOrderType(string a_exchange_code)
        {
            System.Data.DataRow l_row = cachedRow(s_userExchange, Library.toString(a_exchange_code), "GetUserExchange", "user_id", ClientInfo.CurrentLogonUser, "exchange_code", a_exchange_code);
            if (l_row != null && !Library.isEmpty(l_row["default_order_type"]))
            {
                return Library.toString(l_row["default_order_type"]);
            }
            System.Data.DataRow l_channel = getExchangeChannelInfo(a_exchange_code, getStationOrderInputChannel());
            return l_channel == null ? null : Library.toString(l_channel["default_order_type"]);
        }

        /// <summary>The order input shortcuts of the user (shortcut_key_code, exchange_code, bs_flag, product_code, order_type, client_acc_code, price, qty); null forgets them.</summary>
        public static System.Data.DataTable tableOrderInputShortcut
        {
            get
            {
                if (s_orderInputShortcut == null)
                {
                    s_orderInputShortcut = retrieveTable("GetOrderInputShortcut", "user_code", ClientInfo.CurrentLogonUser);
                }
                return s_orderInputShortcut;
            }
            set { s_orderInputShortcut = value; }
        }

        /// <summary>The keys of the order input functions: the user's shortcut row (columns key_xxx) over the system setting's keys.</summary>
        public static obmeno.control.OrderInputShortcutKeys getOrderInputShortcutKeys()
        {
            if (s_orderInputShortcutKeys == null)
            {
                obmeno.control.OrderInputShortcutKeys l_keys = new obmeno.control.OrderInputShortcutKeys();
                System.Data.DataRow l_system = systemSetting();
                if (l_system != null)
                {
                    l_keys.Buy = keyOf(l_system, "order_buy_key_code");
                    l_keys.Sell = keyOf(l_system, "order_sell_key_code");
                    l_keys.OrderEnq = keyOf(l_system, "order_enq_key_code");
                    l_keys.ClientPortfolio = keyOf(l_system, "show_portfolio_key_code");
                    l_keys.ActiveClientList = keyOf(l_system, "show_active_cacc_key_code");
                }
                l_keys.ClearScreen = System.Windows.Forms.Keys.Escape;
                System.Data.DataRow l_user = retrieveRow("GetUserShortcut", "user_id", ClientInfo.CurrentLogonUser);
                if (l_user != null)
                {
                    for (int i = 0; i + 1 < s_shortcutColumns.Length; i += 2)
                    {
                        System.Windows.Forms.Keys l_key = keyOf(l_user, s_shortcutColumns[i + 1]);
                        if (l_key != System.Windows.Forms.Keys.None)
                        {
                            typeof(obmeno.control.OrderInputShortcutKeys).GetField(s_shortcutColumns[i]).SetValue(l_keys, l_key);
                        }
                    }
                }
                s_orderInputShortcutKeys = l_keys;
            }
            return s_orderInputShortcutKeys;
        }

        /// <summary>Each key of OrderInputShortcutKeys and the column of the user's shortcut row (as the user screen edits it) that holds it.</summary>
        private static readonly string[] s_shortcutColumns = new string[]
        {
            "Buy", "key_buy",
            "Sell", "key_sell",
            "SellPortfolio", "key_sell_portfolio",
            "BuyTran", "key_buy_mkt",
            "SellTran", "key_sell_mkt",
            "BuyBestAsk", "key_buy_bestask",
            "BuyBestBid", "key_buy_bestbid",
            "SellBestAsk", "key_sell_bestask",
            "SellBestBid", "key_sell_bestbid",
            "GoToClient", "key_goto_client",
            "GoToProduct", "key_goto_product",
            "GoToPrice", "key_goto_price",
            "GoToQty", "key_goto_qty",
            "GoToType", "key_goto_type",
            "LockClient", "key_lock_client",
            "LockProduct", "key_lock_product",
            "LockPrice", "key_lock_price",
            "LockQty", "key_lock_qty",
            "LockType", "key_lock_type",
            "PriceUp", "key_price_up",
            "PriceDown", "key_price_down",
            "QtyUp", "key_qty_up",
            "QtyDown", "key_qty_down",
            "ActiveClientList", "key_active_client",
            "ClientPortfolio", "key_portfolio",
            "OrderEnq", "key_order_enq",
            "Send", "key_send",
            "HoldLastOrder", "key_hold_last_order",
            "HoldAllOrders", "key_hold_all_orders",
            "ReleaseLastOrder", "key_release_last_order",
            "ReleaseAllOrders", "key_release_all_orders",
            "ClearField", "key_clear_field",
            "ClearScreen", "key_clear_screen",
            "OrderCancelLast", "key_cancel_last_order",
            "OrderUpdateLastPrice", "key_update_last_order_price",
            "OrderUpdateLastQty", "key_update_last_order_qty",
            "LastTrade", "key_last_trade",
            "OrderCancelAll", "key_cancel_all_orders",
            "Keys000", "key_000",
            "Keys000000", "key_000000",
            "Keys000000000", "key_000000000",
            "OrderCancelBuy", "key_cancel_buy_orders",
            "OrderCancelSell", "key_cancel_sell_orders",
            "OrderUpdate", "key_order_update",
            "OrderCancel", "key_order_cancel",
        };

        private static System.Windows.Forms.Keys keyOf(System.Data.DataRow a_row, string a_column)
        {
            return a_row.Table.Columns.Contains(a_column) ? Library.keyTextToCode(Library.toString(a_row[a_column])) : System.Windows.Forms.Keys.None;
        }

        /// <summary>The exchange (table exchange) of a code; null for an unknown one.</summary>
        public static System.Data.DataRow getExchange(string a_exchange_code)
        {
            return cachedRow(s_exchange, Library.toString(a_exchange_code), "GetExchange", "exchange_code", a_exchange_code);
        }

        /// <summary>The minutes the exchange's trading day is ahead of the server's (column offset_min).</summary>
        public static int getExchangeOffsetMin(string a_exchange_code)
        {
            System.Data.DataRow l_exchange = getExchange(a_exchange_code);
            return l_exchange == null || !l_exchange.Table.Columns.Contains("offset_min") ? 0 : Library.toInt(l_exchange["offset_min"]);
        }

        /// <summary>The product type group of an exchange (column product_type_group).</summary>
        public static string getExchangeProductTypeGroup(string a_exchange_code)
        {
            System.Data.DataRow l_exchange = getExchange(a_exchange_code);
            return l_exchange == null || !l_exchange.Table.Columns.Contains("product_type_group") ? "" : Library.toString(l_exchange["product_type_group"]);
        }

        /// <summary>The settings of an exchange for an input channel (table exchange_channel: default_order_type ...); null when there are none.</summary>
        public static System.Data.DataRow getExchangeChannelInfo(string a_exchange_code, string a_input_channel)
        {
            return cachedRow(s_exchangeChannel, a_exchange_code + ":" + a_input_channel, "GetExchangeChannel", "exchange_code", a_exchange_code, "input_channel", a_input_channel);
        }

        public static void resetExchangeChannelInfoCache()
        {
            lock (s_exchangeChannel)
            {
                s_exchangeChannel.Clear();
            }
        }

        /// <summary>The name of a product group of an exchange (table product_group, column name); the code when it has none.</summary>
        public static string getProductGroupName(string a_exchange_code, string a_product_group)
        {
            System.Data.DataRow l_group = cachedRow(s_productGroup, a_exchange_code + ":" + a_product_group, "GetProductGroup", "exchange_code", a_exchange_code, "product_group", a_product_group);
            return l_group == null ? Library.toString(a_product_group) : Library.toString(l_group["name"]);
        }

        /// <summary>The name of a product's group, else the product's own name.</summary>
        public static string getProductNameFromProductGroup(System.Data.DataRow a_product)
        {
            if (a_product.Table.Columns.Contains("product_group") && !Library.isEmpty(a_product["product_group"]))
            {
                return getProductGroupName(Library.toString(a_product["exchange_code"]), Library.toString(a_product["product_group"]));
            }
            return Library.toString(a_product["product_name"]);
        }

        /// <summary>Reads the products of the ids into the cache.</summary>
        public static void loadProductsById(string[] a_product_ids)
        {
            foreach (string l_id in a_product_ids)
            {
                findProductById(l_id.Trim());
            }
        }

        /// <summary>The amount a price times a quantity of the product comes to per unit (column amount_factor, else its product type's).</summary>
        public static decimal getProductAmountFactor(string a_exchange_code, string a_product_code)
        {
            return getProductAmountFactor(findProductByCode(a_exchange_code, a_product_code));
        }

        public static decimal getProductAmountFactor(string a_product_id)
        {
            return getProductAmountFactor(findProductById(a_product_id));
        }

        private static decimal getProductAmountFactor(System.Data.DataRow a_product)
        {
            if (a_product == null)
            {
                return 0;
            }
            if (a_product.Table.Columns.Contains("amount_factor") && !Library.isEmpty(a_product["amount_factor"]))
            {
                return Library.toDecimal(a_product["amount_factor"]);
            }
            return MTSInfo.getProductTypeAmountFactor(Library.toString(a_product["product_type"]));
        }

        /// <summary>The rate of a currency to the base currency (table ccy, column rate); 1 for the base currency.</summary>
        public static decimal getCcyRate(string a_ccy)
        {
            if (Library.isEmpty(a_ccy) || a_ccy == ClientInfo.BaseCcy)
            {
                return 1;
            }
            System.Data.DataRow l_ccy = cachedRow(s_ccyRate, a_ccy, "GetCcyRate", "ccy", a_ccy);
            if (l_ccy == null)
            {
                throw new lib.exception.AppException("Error.CcyNotFound", a_ccy);
            }
            return Library.toDecimal(l_ccy["rate"]);
        }

        private static System.Data.DataTable s_clientGroupShortcut;

        /// <summary>The user's client group shortcuts (table user_shortcut of type ClientGrp: shortcut_key to the client_group_code in shortcut_value).</summary>
        public static string getClientGroupShortcut(string a_shortcut_key)
        {
            System.Data.DataTable l_shortcuts = s_clientGroupShortcut;
            if (l_shortcuts == null)
            {
                l_shortcuts = s_clientGroupShortcut = retrieveTable("GetUserShortcutOfType", "user_code", ClientInfo.CurrentLogonUser, "shortcut_type", "ClientGrp");
            }
            foreach (System.Data.DataRow l_row in l_shortcuts.Rows)
            {
                if (Library.toString(l_row["shortcut_key"]) == a_shortcut_key)
                {
                    return Library.toString(l_row["shortcut_value"]);
                }
            }
            return null;
        }

        /// <summary>Forgets the client group shortcuts; the next use reads them again.</summary>
        public static void resetClientGroupShortcut()
        {
            s_clientGroupShortcut = null;
        }

        /// <summary>The account type (table acc_type: margin_ratio, cash_ratio ...); null for an unknown one.</summary>
        public static System.Data.DataRow getAccType(string a_acc_type)
        {
            return cachedRow(s_accType, Library.toString(a_acc_type), "GetAccType", "acc_type", a_acc_type);
        }

        public static void resetAccTypeCache()
        {
            lock (s_accType)
            {
                s_accType.Clear();
            }
        }

        /// <summary>The remarks of a client account (table cacc_remark: remark_code to remark_value).</summary>
        public static System.Collections.IDictionary findCaccRemark(string a_client_acc_id)
        {
            lock (s_caccRemark)
            {
                if (!s_caccRemark.ContainsKey(a_client_acc_id))
                {
                    System.Collections.Hashtable l_remarks = new System.Collections.Hashtable();
                    System.Data.DataTable l_table = retrieveTable("GetCaccRemark", "client_acc_id", a_client_acc_id);
                    if (l_table != null)
                    {
                        foreach (System.Data.DataRow l_row in l_table.Rows)
                        {
                            l_remarks[Library.toString(l_row["remark_code"])] = Library.toString(l_row["remark_value"]);
                        }
                    }
                    s_caccRemark[a_client_acc_id] = l_remarks;
                }
                return (System.Collections.IDictionary)s_caccRemark[a_client_acc_id];
            }
        }

        /// <summary>Throws when the user manages neither the account nor its AE (a user with no such lists manages every account).</summary>
        public static void checkUserManagedCacc(string a_user_id, string a_client_acc_id)
        {
            System.Data.DataTable l_cacc = a_user_id == ClientInfo.CurrentLogonUser ? getManagedCacc() : retrieveTable("GetManagedCacc", "user_id", a_user_id);
            System.Data.DataTable l_ae = a_user_id == ClientInfo.CurrentLogonUser ? getManagedAE() : retrieveTable("GetManagedAE", "user_id", a_user_id);
            if ((l_cacc == null || l_cacc.Rows.Count == 0) && (l_ae == null || l_ae.Rows.Count == 0))
            {
                return;
            }
            if (l_cacc != null && l_cacc.Select("client_acc_id = '" + Library.toString(a_client_acc_id).Replace("'", "''") + "'").Length > 0)
            {
                return;
            }
            System.Data.DataRow l_account = getClientAccById(a_client_acc_id);
            if (l_account != null && l_ae != null && l_ae.Select("ae_code = '" + Library.toString(l_account["ae_code"]).Replace("'", "''") + "'").Length > 0)
            {
                return;
            }
            throw new lib.exception.AppException("Error.ClientAccNotManaged", a_client_acc_id);
        }

        /// <summary>The server's price snapshot of a product; zero prices when it has none.</summary>
        public static obmeno.pricefeed.PriceFeedData getPriceFeedData(string a_exchange_code, string a_product_code)
        {
            obmeno.pricefeed.IPriceFeedService l_service = (obmeno.pricefeed.IPriceFeedService)lib.service.ObjectRepository.getServerService(MTSServiceNames.PriceFeed);
            obmeno.pricefeed.PriceFeedData l_data = l_service.getPriceFeedData(a_exchange_code, a_product_code);
            if (l_data == null)
            {
                l_data = new obmeno.pricefeed.PriceFeedData();
                l_data.exchange_code = a_exchange_code;
                l_data.product_code = a_product_code;
            }
            return l_data;
        }
        #endregion
    }
}
