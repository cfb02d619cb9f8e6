/*
 * A partial base connector built on SocketConnector that declares five events of one handler type,
 * PelvodexApiDataEventHandler, and pairs each with a public on... method taking a sender and a
 * PelvodexApiDataEventArgs. It keeps per-connection settings (connector id, module id, connection
 * info, remark pairs), two dictionaries for price mapping and ignored exchange tags, and flags
 * that switch sending and price mapping. Resilience state is exposed through IsResilienceSupported
 * and three properties. A nested ReconnectTimer implements ITimerProcess, holds the connector it
 * was built for and reports a fixed interval of 100.
 */
namespace obmeno.pricefeed.Pelvodex.connector
{
    using lib.util;
    using lib.streaming;
    using System.Collections;

    public partial class DataConnector : SocketConnector
    {
        public event PelvodexApiDataEventHandler MessageReceived;

        public event PelvodexApiDataEventHandler Disconnected;
        public event PelvodexApiDataEventHandler Reconnected;
        public event PelvodexApiDataEventHandler Lost;
        public event PelvodexApiDataEventHandler Retransmitted;

        /// <summary>
        /// Filled from the connector id argument of the start overloads; the module id overload
        /// also takes a value for moduleId.
        /// </summary>
        public string priceConnectorId;
        public string moduleId;
        protected string connectionInfo;
        public NameValuePairs remark;

        /// <summary>
        /// Non-generic IDictionary, so keys and values are typed object and callers must cast what
        /// they read back.
        /// </summary>
        IDictionary priceMapping;
        IDictionary ignoreExchangeTags;
        /// <summary>
        /// This field is private, so the reconnectTimer declared in HandshakeDataConnector is a
        /// separate field and not this one.
        /// </summary>
        private TimerProcess reconnectTimer;
        /// <summary>
        /// Both switches start as true, so sending and price mapping are on unless a caller turns
        /// them off.
        /// </summary>
        public bool enableSending = true;
        public bool enablePriceMapping = true;
        protected bool directMode;

        /// <summary>
        /// These defaults (no resilience, live, no group id) are not what the resilience properties
        /// below return.
        /// </summary>
        protected bool _isResilienceExists = false;
        protected bool _isLive = true;
        protected string _resilienceGroupId;

        #region Implementation

        public DataConnector()
        {
        }

        protected void debugOut(object a_msg, params object[] a_param)
        {
        }

        private void init()
        {
        }

        public virtual void initConnector(string a_remark)
        {
        }


        public virtual void start(string a_connector_id, string a_connection_info, string a_remark)
        {
        }

        public virtual void start(string a_connector_id, string a_connection_info, string a_remark, string a_module_id)
        {
        }

        public void startConn(string a_connector_id, string a_connection_info, string a_remark, string a_module_id)
        { }

        #endregion // Implementation

        /// <summary>
        /// Virtual and true here, so a subclass that lacks resilience must override it to report
        /// false.
        /// </summary>
        public virtual bool IsResilienceSupported()
        {
            return true;
        }

        /// <summary>
        /// Reads give true whatever _isResilienceExists holds, and assignments change nothing.
        /// </summary>
        public bool IsResilienceExists
        {
            get { return true; }
            set { }
        }

        public bool IsLive
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Reads give null, and an assigned group id is not kept.
        /// </summary>
        public string ResilienceGroupID
        {
            get { return null; }
            set { }
        }

        public virtual string getStatus() { return null; }
        public virtual string getSubStatus() { return null; }

        public void onMessageReceived(object sender, PelvodexApiDataEventArgs e)
        {
        }

        public void onDisconnected(object sender, PelvodexApiDataEventArgs e)
        {
        }

        public void onReconnected(object sender, PelvodexApiDataEventArgs e)
        {
        }

        public void onLost(object sender, PelvodexApiDataEventArgs e)
        {
        }

        public void onRetransmitted(object sender, PelvodexApiDataEventArgs e)
        {
        }

        public virtual void forceDisconnect(bool disposing)
        {
        }

        public virtual void Dispose()
        {
        }

        #region Timers

        /// <summary>
        /// A new instance is needed for each host, because the host is fixed in the constructor and
        /// has no setter.
        /// </summary>
        public class ReconnectTimer : ITimerProcess
        {

            DataConnector host;

            public ReconnectTimer(DataConnector a_host)
            {
                host = a_host;
            }

            public void run()
            {
            }

            /// <summary>
            /// The same 100 is returned on every call, so the period cannot vary per host.
            /// </summary>
            public int getInterval()
            {
                return 100;
            }
        }

        #endregion
    }
}
