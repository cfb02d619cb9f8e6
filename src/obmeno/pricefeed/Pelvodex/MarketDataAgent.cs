/*
 * Holds a connection to a price feed and passes the feed's quotes on to registered receivers.
 * Receivers join through addMarketDataReceiver and ask for products with registerProducts. That
 * records one RegistrationProfile per receiver per product and, once the connector is connected,
 * asks the feed for the products. Messages from the connector go to handleMarketData, which parses
 * them into MarketData, keeps the newest value per key in marketDataCache and passes it to
 * distributeMarketData, which calls every receiver registered on that key. unregisterProduct and
 * removeMarketDataReceiver undo this: the feed is told to stop a product only when no receiver
 * holds it, and removing the last receiver disposes the connector. Receivers, registrations and
 * the cache each have their own lock, and the registration lock is always taken before the cache
 * lock when both are held.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using lib.util;
using lib.util.csp;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Summary description for MarketDataAgent.
	/// </summary>
    public class MarketDataAgent : System.ComponentModel.Component
    {
        #region Constructor & Destructor
        /// <summary>
        /// Makes no connector, so _localConnector stays null: isConnected returns false and
        /// registerProducts only records registrations without asking a feed.
        /// </summary>
        public MarketDataAgent(System.ComponentModel.IContainer container)
        {
        }

        /// <summary>
        /// Leaves the connector and the handler delegates unset; only the string overload creates
        /// them.
        /// </summary>
        public MarketDataAgent()
        {
        }

        /// <summary>
        /// The agent of the name that the receivers' settings give (mkd_receiver.MarketDataAgent_Name): its
        /// connector goes to the feed at the price quote server's host and the port PortPelvodexFeed, logging on
        /// with the user's token, when the first product is registered.
        /// </summary>
        public MarketDataAgent(string a_name) : this()
        {
            // Wrapping the handlers as WaitCallback delegates lets the connector event below reach
            // handleMarketData, and lets handleMarketData reach distributeMarketData through
            // funcDistributeMarketData.
            this.funcHandleMarketData = new System.Threading.WaitCallback(handleMarketData);
            this.funcDistributeMarketData = new System.Threading.WaitCallback(distributeMarketData);
            this._localConnector = new MarketDataConnector();
            this._localConnector.addHost(Library.toString(lib.info.ClientInfo.getSetting("PriceQuoteServer")), Library.toInt(lib.info.ClientInfo.getSetting("PortPelvodexFeed")));
            // The token is built once, from the current time and the PriceQuoteLoginTokenKey
            // setting, when the agent is constructed, and is handed over with the current logon
            // user.
            this._localConnector.setMarketDataCredentials(lib.info.ClientInfo.CurrentLogonUser, Library.createValidToken(DateTime.Now, Library.toString(lib.info.ClientInfo.getSetting("PriceQuoteLoginTokenKey"))));
            // Set to true here and set back to false in removeMarketDataReceiver just before the
            // connector is disposed.
            this._localConnector.allowEnsureConnected = true;
            // The handler is built from funcHandleMarketData, so the connector's MessageReceived
            // event calls handleMarketData with its event arguments as the state object.
            this._localConnector.MessageReceived += new MarketDataConnectorEventHandler(this.funcHandleMarketData);
            // The connector is also added to _connectors, but the registration and delivery
            // methods here read _localConnector directly.
            this._connectors.Add(this._localConnector);
        }

        System.ComponentModel.IContainer components;
        System.Windows.Forms.Control cu;

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The feed connector is not released here; removeMarketDataReceiver disposes it when
            // the last receiver leaves.
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        public event MarketDataReceiverEventHandler Disconnected;

        public event MarketDataReceiverEventHandler Reconnected;
        #endregion

        #region Private Menber Variables
        private string _localEULHostInfo = "";
        private string _localCCEPHostInfo = "";
        private string _localWebAPIHost = "";
        private string _pelvodexWebAPIHost = "";
        /// <summary>
        /// The single feed connection used for registering, unregistering and connection checks. It
        /// is null after the parameterless constructors and after the last receiver is removed, and
        /// the methods that use it copy it to a local first.
        /// </summary>
        private MarketDataConnector _localConnector = null;
        private System.Windows.Forms.Control ParentControl { get; set; }
        /// <summary>
        /// Wraps handleMarketData; the named constructor subscribes it to the connector's
        /// MessageReceived event.
        /// </summary>
        private System.Threading.WaitCallback funcHandleMarketData;
        private System.Threading.WaitCallback funcHandleProductRegister;
        private System.Threading.WaitCallback funcHandleProductUnregister;
        // Map Key is product id
        protected IDictionary marketDataCache = new Hashtable();
        protected IDictionary sectorCodeTable = new Hashtable();
        protected IDictionary industryCodeTable = new Hashtable();
        protected IDictionary subIndustryCodeTable = new Hashtable();
        protected IDictionary veltevelBrokerInfoTable = new Hashtable();
        protected DataTable veltevelBrokerInfoDataTable = null;
        private JavaScriptSerializer _serializer = new JavaScriptSerializer();
        private CMSUserProfile _cmsUserProfile = null;
        private CMSLoginStatus _cmsLoginStatus = CMSLoginStatus.NotLogin;
        private int _cmsKickOutCode = 0;
        private Dictionary<int, MKDField[]> _templateDefinitions = new Dictionary<int, MKDField[]>();
        private List<string> _exchanges = new List<string>();

        /// <summary>
        /// The three lock objects are static, so every agent instance shares them, although the
        /// lists and dictionaries they guard belong to one instance.
        /// </summary>
        private static readonly object _connectorLock = new object();
        private List<MarketDataConnector> _connectors = new List<MarketDataConnector>();
        private Dictionary<MarketDataConnector, string[]> _connectorExchanges = new Dictionary<MarketDataConnector, string[]>();
        private static readonly object _receiverLock = new object();
        /// <summary>
        /// Receivers in the order they were added, each at most once, because addMarketDataReceiver
        /// checks Contains before adding.
        /// </summary>
        private List<MarketDataReceiver> _receivers = new List<MarketDataReceiver>();
        /// <summary>
        /// Exchanges per receiver, replaced on each addMarketDataReceiver call and guarded by
        /// _receiverLock together with _receivers.
        /// </summary>
        private Dictionary<MarketDataReceiver, string[]> _receiverExchanges = new Dictionary<MarketDataReceiver, string[]>();

        private static readonly object _registrationLock = new object();
        /// <summary>
        /// Maps a product id to the profiles of the receivers that want it, with at most one
        /// profile per receiver. Stored arrays are never changed in place: handleNewRegistration
        /// and unregisterProduct build a new array and replace the entry, so an array read under
        /// _registrationLock can still be walked after the lock is released.
        /// </summary>
        private Dictionary<string, RegistrationProfile[]> _productRegistrations = new Dictionary<string, RegistrationProfile[]>();

        private TimerProcess _connectionMonitorTimer;
        private TimerProcess _SnapShotDistributeTimer;
        private DateTime _lastMonitorRunTime = DateTime.MinValue;
        private int _connTimeoutMs = 5000;

        private DateTime _lastAutoReconnectTime = DateTime.MinValue;
        private int _reconnectTimeLimitInSecond = 1;
        private int _reconnectCnt = 0;
        private bool conflateMode = true;
        private static Dictionary<string, MarketData> conflateStorage = new Dictionary<string, MarketData>();
        private static Dictionary<string, MarketData> conflateStorageSnap = new Dictionary<string, MarketData>();
        private System.Threading.WaitCallback funcDistributeMarketData;
        private System.Threading.WaitCallback funcDistributeMarketDataOld;
        private System.Threading.WaitCallback funcDistributeMarketDataSnap;

        private IDictionary snapshotItems = new Hashtable();
        /// <summary>
        /// Starts at 1; getSnapshotSeq hands out this value and then advances it.
        /// </summary>
        private int snapshotSeq = 1;
        private object snapshotSeqLock = new object();
        private int _snapshotTimerInterval = 1000;
        private bool _hasPelvodexDelayService = false;
        private bool _PelvodexDelayServiceByVPN = false;
        private string _cmsChannel = null;
        #endregion
        #region protected method

        protected virtual void debugOut(object a_msg, params object[] a_param)
        {

        }
        #endregion

        #region Private method
        private void initTimer()
        {
        }

        public int MonitorInterval
        {
            get
            {
                // A constant 30000 on every read; nothing in the agent changes it.
                return 30000;
            }
        }
        #endregion

        #region Public method
        public bool containsTemplate(int a_template_id)
        {
            return false;
        }

        public void addTemplateDefinitions(String a_setting)
        {
        }

        public void initTemplateDefinitions(String a_setting)
        {
        }

        private void disconnectAll()
        {
        }

        public void reconnect()
        {
        }
        #endregion

        #region public method
        public void registerKey()
        {
        }

        public bool isCMSUserExists()
        {
            return false;
        }

        public bool isCMSUserInvalid()
        {
            return false;
        }

        public bool isVELTEVELEndUser()
        {
            return false;
        }

        public bool isNormalUser()
        {
            return false;
        }

        public bool isCCEPUser()
        {
            return false;
        }

        public bool isIVRealTimeByExchange(string aExchange)
        {
            return false;
        }

        public bool isIVRTSnapshotByExchange(string aExchange)
        {
            return false;
        }

        public bool isVELTEVELRealtime()
        {
            return false;
        }

        public bool isAShareAccessible()
        {
            return false;
        }

        public bool isHaveDelayPrice()
        {
            return false;
        }

        public bool PelvodexDelayServiceByVPN()
        {
            return false;
        }

        public List<String> getAccessibleExchange()
        {

            return null;
        }

        public bool isConnected()
        {
            // False whenever the agent has no connector, as after the parameterless constructors
            // or once removeMarketDataReceiver has disposed it; otherwise the connector's own
            // state decides.
            return this._localConnector != null && this._localConnector.isConnected();
        }

        public bool isKickOut()
        {
            return false;
        }

        public int getKickOutCode()
        {
            return 0;
        }

        public string UserToken
        {
            get
            {
                return "";
            }
        }

        public string UserKey
        {
            get
            {
                return "";
            }
        }

        public string getUserKey(bool a_isEndUserConn)
        {
            return "";
        }

        public string UserId
        {
            get
            {
                return "";
            }
        }

        public void setLocalEULHostInfo(string a_localEULHostInfo)
        {
        }

        public void setLocalCCEPHostInfo(string a_localCCEPHostInfo)
        {
        }

        public void setLocalWebAPIHost(string a_localWebAPIHost)
        {
        }

        public void setPelvodexWebAPIHost(string a_pelvodexWebAPIHost)
        {
        }

        public void setCMSProfile(String a_url,
                                  String a_username,
                                  String a_password,
                                  bool a_eulFlag)
        {
        }

        private String getCMSResponse(System.Collections.Hashtable a_hash)
        {
            return "";
        }

        public String getCMSResponse(System.Collections.Hashtable a_hash,
                                     String a_url)
        {
            // The two-argument form passes a 10000 timeout to the three-argument overload.
            return getCMSResponse(a_hash, a_url, 10000);
        }

        public String getCMSResponse(System.Collections.Hashtable a_hash,
                                     String a_url,
                                     int a_timeOut)
        {
            return "";
        }

        public void SetCMSChannel(string a_channel) { _cmsChannel = a_channel; }

        public void SetPelvodexDelayService(bool b) { _hasPelvodexDelayService = b; }

        public void SetPelvodexDelayServiceByVPN(bool b) { _PelvodexDelayServiceByVPN = b; }

        public int loginCMS()
        {
            return 0;
        }

        public int verifyDelayBroker(String a_sites_id, String a_url)
        {
            return 0;
        }

        public bool verifyToken(string a_token)
        {

            return false;
        }

        public int verifyPelvodexCMSUser(String a_url, String a_user, String a_password)
        {
            return 0;
        }

        public ArrayList getBrokerUserProfile(String a_host, String[] a_admin, String a_site_id)
        {




            return null;
        }

        public ArrayList addUserProfile(String a_host, String[] a_admin, String a_site_id, ArrayList a_users)
        {
            return null;
        }
        #endregion

        #region Private method
        private void clear()
        {
        }

        private MarketDataConnector findConnector(string a_host,
                                                  int a_port)
        {

            return null;
            
        }

        private MarketDataConnector findConnector(string a_productId)
        {

            return null;
        }

        private MarketDataConnector addMarketDataConnector(string[] a_servers, string[] a_exchanges)
        {

            return null;
        }

        private void removeMarketDataConnector(MarketDataConnector a_connector)
        {
        }

        private void setToken(string a_token)
        {
        }

        private void connector_Reconnected(object sender, MarketDataConnectorEventArgs e)
        {
        }

        private void connector_Disconnected(object sender, MarketDataConnectorEventArgs e)
        {
        }

        private void connector_MessageReceived(object sender, MarketDataConnectorEventArgs e)
        {
        }

        private bool isExchangesMatch(string[] a_connectorExchanges, string[] a_receiverExchanges)
        {
            return false;
        }
        #endregion

        #region Public method

        public void addMarketDataReceiver(MarketDataReceiver a_receiver, string[] a_exchanges)
        {
            // Adding a receiver neither registers products nor touches the connector; it only
            // records the receiver and its exchanges.
            lock (_receiverLock)
            {
                // A second call with the same receiver keeps a single list entry but replaces its
                // exchanges with the new array, null included.
                if (!this._receivers.Contains(a_receiver))
                {
                    this._receivers.Add(a_receiver);
                }
                this._receiverExchanges[a_receiver] = a_exchanges;
            }
        }

        /// <summary>Drops the receiver and its registrations; the feed connection closes with the last receiver.</summary>
        public void removeMarketDataReceiver(MarketDataReceiver a_receiver)
        {
            List<string> l_productIds;
            lock (_registrationLock)
            {
                // The keys are copied under _registrationLock, and the lock is released before
                // unregisterProduct takes it again. The copy holds every registered product, not
                // only this receiver's. unregisterProduct leaves other receivers' profiles in
                // place: if R1 and R2 hold product A and only R1 holds B, removing R1 leaves A
                // registered to R2, while B is dropped and sent to the feed.
                l_productIds = new List<string>(this._productRegistrations.Keys);
            }
            // Products are unregistered before the receiver leaves _receivers, so the feed is told
            // while the connector still exists.
            unregisterProduct(a_receiver, l_productIds.ToArray());
            lock (_receiverLock)
            {
                this._receivers.Remove(a_receiver);
                this._receiverExchanges.Remove(a_receiver);
                // Returns early to keep the connector while any receiver remains, and skips
                // disposal when the field is already null.
                if (this._receivers.Count > 0 || this._localConnector == null)
                {
                    return;
                }
            }
            // Disposal happens outside _receiverLock. After the field is set to null, isConnected
            // returns false and registerProducts only records registrations.
            this._localConnector.allowEnsureConnected = false;
            this._localConnector.Dispose();
            this._localConnector = null;
        }

        public void changeMarketDataReceiverExchanges(MarketDataReceiver a_receiver, string[] a_exchanges)
        {
        }

        public void invokeReceiverDelegate(System.Threading.WaitCallback a_receiver_func, object e)
        {
            // Runs the callback on the calling thread rather than queuing it, so a slow receiver
            // delays the caller and an exception from it reaches the caller.
            a_receiver_func(e);
        }
        #endregion

        #region Private method
        public bool isProductSupported(string a_productId)
        {
            return false;
        }

        /// <summary>Adds the profile to the product's registrations, in place of the receiver's earlier one.</summary>
        private void handleNewRegistration(string a_productId, RegistrationProfile a_newProfile)
        {
            lock (_registrationLock)
            {
                RegistrationProfile[] l_profiles;
                // The existing profiles are copied into a new list instead of edited, so the
                // stored array stays unchanged for readers that took it earlier.
                List<RegistrationProfile> l_list = new List<RegistrationProfile>();
                if (this._productRegistrations.TryGetValue(a_productId, out l_profiles))
                {
                    l_list.AddRange(l_profiles);
                }
                // Drops any earlier profile of the same receiver so that each receiver keeps one
                // profile per product: with [R1, R2] stored, a new R1 profile gives [R2, R1new].
                l_list.RemoveAll(p => p.Receiver == a_newProfile.Receiver);
                l_list.Add(a_newProfile);
                // Replaces the whole entry; a product seen for the first time starts from an empty
                // list and ends with only the new profile.
                this._productRegistrations[a_productId] = l_list.ToArray();
            }
        }
        #endregion

        #region Public method
        private void handleProductRegistration(object state)
        {
        }

        private void handleProductUnregistration(object state)
        {
        }

        private void handleReregistration(MarketDataConnector a_connector)
        {
        }

        private MKDField[] convertTemplateIdToFields(int a_templateId)
        {
            return null;
        }

        private MKDField[] mergeFields(MKDField[] a_existingFields,
                                       MKDField[] a_newFields)
        {
            return null;
        }

        private MKDField[] mergeFields(MKDField[] a_existingFields,
                                       int a_newTemplateId)
        {
            return null;
        }

        private MKDField[] mergeFields(MKDField[] a_existingFields,
                                       MKDField[] a_newFields,
                                       int a_newTemplateId)
        {
            return null;
        }
        #endregion

        #region Public method
        /// <summary>Registers the products for the receiver and asks the feed for them; the feed's quotes come back to it.</summary>
        public void registerProducts(MarketDataReceiver a_receiver, string[] a_productIds)
        {
            // Registrations are recorded before any connection check, so they are kept even when
            // the feed cannot be reached.
            foreach (string l_productId in a_productIds)
            {
                // Each product gets a fresh profile for this receiver, which replaces any profile
                // the receiver registered for it before.
                handleNewRegistration(l_productId, new RegistrationProfile(a_receiver, 0, null));
            }
            // The field is read once, so the null check and the calls below use the same connector
            // even if removeMarketDataReceiver clears the field meanwhile.
            MarketDataConnector l_connector = this._localConnector;
            // ensureConnected is tried only when the connector is not already connected; if it
            // fails, the registrations stay recorded but this call does not ask the feed for the
            // products.
            if (l_connector == null || (!l_connector.isConnected() && !l_connector.ensureConnected()))
            {
                return;
            }
            // All the given ids are sent, including ones other receivers already hold; with an
            // empty array the connector is still called when connected.
            l_connector.registerProduct(a_productIds);
        }

        public void registerProductsWithTemplateId(MarketDataReceiver a_receiver,
                                                   string[] a_productIds,
                                                   int a_templateId)
        {

        }

        public void registerProductWithFields(MarketDataReceiver a_receiver,
                                              string[] a_productIds,
                                              MKDField[] a_fields)
        {

        }

        /// <summary>Drops the receiver's registrations; the feed stops the products that no receiver holds any longer.</summary>
        public void unregisterProduct(MarketDataReceiver a_receiver, string[] a_productIds)
        {
            // Collects the products that lose their last receiver; only these are sent to the
            // feed.
            List<string> l_dropped = new List<string>();
            lock (_registrationLock)
            {
                foreach (string l_productId in a_productIds)
                {
                    RegistrationProfile[] l_profiles;
                    // Ids with no registration are skipped, so unknown ids, and repeats of an id
                    // already dropped in this call, do nothing.
                    if (!this._productRegistrations.TryGetValue(l_productId, out l_profiles))
                    {
                        continue;
                    }
                    // FindAll builds a new array without this receiver's profiles and leaves the
                    // stored array unchanged.
                    l_profiles = Array.FindAll(l_profiles, p => p.Receiver != a_receiver);
                    // Other receivers still hold the product, so only the shorter array is stored
                    // and the feed is not told.
                    if (l_profiles.Length > 0)
                    {
                        this._productRegistrations[l_productId] = l_profiles;
                        continue;
                    }
                    this._productRegistrations.Remove(l_productId);
                    // The cache lock is nested inside _registrationLock. handleMarketData takes
                    // the cache lock alone and releases it before distributeMarketData takes the
                    // registration lock, so the two are never held in the opposite order.
                    lock (this.marketDataCache.SyncRoot)
                    {
                        // The product's cached quote goes with its last registration.
                        this.marketDataCache.Remove(l_productId);
                    }
                    l_dropped.Add(l_productId);
                }
            }
            // Copied once for the same reason as in registerProducts.
            MarketDataConnector l_connector = this._localConnector;
            // The feed is told only while connected; otherwise the dropped products are removed
            // locally and no unregister request is sent.
            if (l_dropped.Count > 0 && l_connector != null && l_connector.isConnected())
            {
                l_connector.unregisterProduct(l_dropped.ToArray());
            }
        }
        #endregion

        #region Private method
        private void goRegisterProduct(string a_productId, MKDField[] a_newFields, MKDField[] a_oldFields)
        {

        }

        private void goUnregisterProduct(string a_productId, MKDField[] a_newFields, MKDField[] a_oldFields)
        {

        }

        private MarketDataConnector getConnector(string a_productId)
        {
            return null;
        }

        private bool isLocalHostActionRequired(string a_productId, MKDField a_field)
        {
            return false;
        }

        private bool isLocalHostActionRequired(string a_productId, MKDField[] a_moreFields, MKDField[] a_lessFields)
        {
            return false;
        }

        private MKDField[] getLocalHostFields(string a_productId, MKDField[] a_fields)
        {
            return null;

        }

        private MKDField[] removeLocalHostFields(string a_productId, MKDField[] a_fields)
        {
            return null;
        }

        /// <summary>A message of the feed (the reader's event arguments): a quote is cached and handed to its receivers.</summary>
        public void handleMarketData(object state)
        {
            // The state is the connector event's arguments; an object of any other type becomes
            // null through as, and the message is dropped.
            lib.streaming.HeaderMessageSocketReaderEventArgs l_args = state as lib.streaming.HeaderMessageSocketReaderEventArgs;
            // A null from either the cast or MarketData.toMarketData ends the call with nothing
            // cached or delivered.
            MarketData l_data = l_args == null ? null : MarketData.toMarketData(l_args.getString());
            if (l_data == null)
            {
                return;
            }
            // Only the newest quote per key is kept; each message overwrites the one before it.
            lock (this.marketDataCache.SyncRoot)
            {
                // The cache key is getKey(), the same key distributeMarketData looks up in
                // _productRegistrations; a quote is cached even when no receiver holds its
                // product.
                this.marketDataCache[l_data.getKey()] = l_data;
            }
            // Called directly after the cache lock is released, so receivers run on the thread
            // that raised the connector event.
            this.funcDistributeMarketData(l_data);
        }

        /// <summary>Hands the market data to each receiver that registered its product.</summary>
        private void distributeMarketData(object state)
        {
            // A direct cast: the state must be MarketData, which is what handleMarketData passes.
            MarketData l_data = (MarketData)state;
            RegistrationProfile[] l_profiles;
            lock (_registrationLock)
            {
                // A key with no registrations ends delivery, while the quote stays in the cache.
                if (!this._productRegistrations.TryGetValue(l_data.getKey(), out l_profiles))
                {
                    return;
                }
            }
            // The loop walks the array taken under the lock, but outside it. A receiver
            // unregistered meanwhile may still get this quote, and other threads are not held up
            // on _registrationLock while callbacks run.
            foreach (RegistrationProfile l_profile in l_profiles)
            {
                // Receivers are called in array order; an exception from one stops delivery to
                // those after it and goes back up through handleMarketData.
                invokeReceiverDelegate(l_profile.Receiver.funcOnMsgReceived, l_data);
            }
        }

        private void distributeMarketDataSnap(object state)
        {
        }

        private void distributeMarketDataOld(object state)
        {
        }

        public void goDistributeSnapshot()
        {
        }
        #endregion

        #region public method
        public void monitorConnections()
        {

        }

        private MKDProductJsonReponse getProductPricesFromIV(string[] a_productIds)
        {
            // Defaults the field to MidPrice.
            return getProductPricesFromIV(a_productIds, MKDField.MidPrice);
        }

        private MKDProductJsonReponse getProductPricesFromIV(string[] a_productIds, MKDField a_field)
        {
            return null;
        }

        public Dictionary<string, decimal> getProductPrices(
            string[] a_productIds)
        {

            return null;
        }

        public Dictionary<string, decimal> getProductPrices(
            string[] a_productIds, MKDField a_field)
        {

            return null;
        }

        public decimal getProductPrice(string a_productId)
        {
            // Defaults the field to MidPrice.
            return getProductPrice(a_productId, MKDField.MidPrice);
        }

        public decimal getProductPrice(string a_productId,
                                       MKDField a_field)
        {
            return 0;
        }

        public Dictionary<string, decimal> getProductSnapshotPrices(
            string[] a_productIds)
        {
            // Defaults the field to MidPrice.
            return getProductSnapshotPrices(a_productIds, MKDField.MidPrice);
        }

        public Dictionary<string, decimal> getProductSnapshotPrices(
            string[] a_productIds, MKDField a_field)
        {

            return null;
        }

        public Dictionary<string, MarketData> getProductSnapshotMarketData(string[] a_productIds, MKDField[] a_fields)
        {

            return null;
        }

        public Dictionary<string, decimal> getProductDelayPrices(
            string[] a_productIds, MKDField a_field, string a_sites_id)
        {

            return null;
        }

        public Dictionary<string, MarketData> getProductDelayMarketData(string[] a_productIds, MKDField[] a_fields, string a_sites_id)
        {

            return null;
        }

        public Dictionary<string, string> getProductSnapshotData(string[] a_productIds, MKDField[] a_fields)
        {

            return null;
        }

        public Dictionary<string, string> getProductDelayQuoteData(string[] a_productIds, MKDField[] a_fields, string a_sites_id)
        {

            return null;
        }

        private int getSnapshotSeq()
        {
            // Returns the current value and then adds one: starting from 1, successive calls give
            // 1, 2, 3.
            return snapshotSeq++;
        }


        public string getSubIndString(int a_level, string a_code)
        {
            return null;
        }

        public void retrieveSubIndustryList(string a_lang)
        {

        }

        public DataRow getVELTEVELBrokerInfoLite(string a_broker_num)
        {

            return null;
        }

        public void retrieveVELTEVELBrokerInfoLite()
        {

        }
        #endregion

        private string getWorkSpaceConfig(string a_type)
        {


            return "";
        }

        public string GetClientSettings(string a_channel, string a_type)
        {


            return "";
        }

        public void SaveClientSettings(string a_channel, string a_type, string a_json)
        {

        }

        public string getWebAPIResponse(string a_url)
        {
            return "";
        }

        private obmeno.info.OBMENOSystemFeature obmenoSystemFeature;

    }

    public class ConnectionMonitorTimer : ITimerProcess
    {
        /// <summary>
        /// The agent handed to the constructor, kept for the timer's run method.
        /// </summary>
        private MarketDataAgent agent;
        public ConnectionMonitorTimer(MarketDataAgent a_agent)
        {
            this.agent = a_agent;
        }

        public void run()
        {
        }

        public int getInterval()
        {

            // A fixed 6000 on every call.
            return 6000;
        }
    }
}
