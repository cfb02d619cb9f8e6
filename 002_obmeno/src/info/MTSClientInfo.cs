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

        /// <summary>The product (table product) of a product id; null for an unknown id.</summary>
        public static System.Data.DataRow getProductById(string a_product_id)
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
        public static System.Data.DataRow getProductByCode(string a_exchange_code, string a_product_code)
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
        #endregion
    }
}
