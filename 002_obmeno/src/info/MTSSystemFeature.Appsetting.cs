using System;
using System.Runtime.CompilerServices;
using lib.info;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// The part of the system feature switches that reads the client's settings (appSettings of
    /// obmeno.exe.config), and the connection switches of the main form.
    /// </summary>
    public partial class MTSSystemFeature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetAppsetting(string a_key)
        {
            return ClientInfo.getSetting(a_key);
        }

        /// <summary>A Boolean switch: the setting read as true/false, a_default when it is not set or not a Boolean.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool GetAppsetting(string a_key, bool a_default)
        {
            bool l_value;
            return Boolean.TryParse(GetAppsetting(a_key), out l_value) ? l_value : a_default;
        }

        /// <summary>The setting converted, or the default of T when a_isEmpty says it is empty.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected T GetAppsetting<T>(string a_key, Func<string, bool> a_isEmpty, Func<string, T> a_convert)
        {
            string l_value = GetAppsetting(a_key);
            return a_isEmpty(l_value) ? default(T) : a_convert(l_value);
        }

        public string PriceQuoteServer { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("PriceQuoteServer"); } }

        public string MarketDepthQuoteServer { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting("MarketDepthQuoteServer"); } }

        public int AutoSocketConnectorReconnectCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<int>("AutoSocketConnectorReconnectCount", s => String.IsNullOrEmpty(s), s => Library.toInt(s)); } }

        public int AFEAutoFillListenerPort { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAppsetting<int>("AFEAutoFillListenerPort", s => String.IsNullOrEmpty(s), s => Library.toInt(s)); } }
    }
}
