using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lib.streaming;
using lib.util;

namespace obmeno.pricefeed.Pelvodex {
public class MarketDataConnector : SocketConnector {
        private HeaderMessageSocketReader reader;
        private System.ComponentModel.IContainer components;
        private MarketDataConnectorEventHandler messageReceivedHandler;
        private MarketDataConnectorEventHandler reconnectedHandler;
        private MarketDataConnectorEventHandler disconnectedHandler;
        private List<MarketDataHost> _hosts = new List<MarketDataHost>();
        private int _lastHostIndex = -1;
        private bool _autoReconnect = false;
        protected TimerProcess reconnectTimer;
        public bool isNoDelaySent = false;
        public bool allowEnsureConnected = false;
        private string userName = null;
        private string token = null;
        private int defaultTemplateId = 0;
        private int defaultLiteTemplateId = 0;
        private bool loginAuthenticated = false;

        public event MarketDataConnectorEventHandler Reconnected {
            add {
                this.reconnectedHandler += value;
            }
            remove {
                this.reconnectedHandler -= value;
            }
        }
        public event MarketDataConnectorEventHandler Disconnected {
            add {
                this.disconnectedHandler += value;
            }
            remove {
                this.disconnectedHandler -= value;
            }
        }
        public event MarketDataConnectorEventHandler MessageReceived {
            add {
                this.messageReceivedHandler += value;
            }
            remove {
                this.messageReceivedHandler -= value;
            }
        }
        public MarketDataConnector(IContainer container) {
            container.Add(this);

            this.InitializeComponent();

            this.reconnectTimer = new TimerProcess(new ReconnectTimer(this), 30000);
            this.reader = new HeaderMessageSocketReader(this, 0);
            this.reader.MessageReceived += new HeaderMessageSocketReaderEventHandler(this.reader_MessageReceived); 
            this.reader.SocketDisconnected += new HeaderMessageSocketReaderEventHandler(this.reader_SocketDisconnected);

        }
        public MarketDataConnector() {
            this.InitializeComponent();

            this.reconnectTimer = new TimerProcess(new ReconnectTimer(this), 30000);
            this.reader = new HeaderMessageSocketReader(this, 0);
            this.reader.MessageReceived += new HeaderMessageSocketReaderEventHandler(this.reader_MessageReceived); 
            this.reader.SocketDisconnected += new HeaderMessageSocketReaderEventHandler(this.reader_SocketDisconnected);

        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected virtual void debugOut(Object a_msg, params Object[] a_param) {
            int i;
            for (i = 0; i < a_param.Length; i++) {
                a_msg = SpanUtil.replaceString(a_msg.ToString(), "{" + i + "}", a_param[i].ToString());
            }
            logger.debug("MDC: " + a_msg);
        }

        [DefaultValue(false)]
        public bool autoReconnect {
            get {
                return true;
            }
            set {
                this._autoReconnect = value;
            }
        }


        protected virtual void sendToHost(String a_command) {
            lib.streaming.HeaderMessage hdrmsg = new lib.streaming.HeaderMessage(lib.streaming.HeaderMessageType.TYPE_STRING);
            hdrmsg.body = obmeno.pricefeed.Pelvodex.PriceFeed.getInstance().setMsgHdr(a_command);
            this.sendMessage(hdrmsg);

        }
        protected virtual void sendToHost(params String[] a_commands) {
            lib.streaming.HeaderMessage hdrmsg = new lib.streaming.HeaderMessage(lib.streaming.HeaderMessageType.TYPE_STRING);
            hdrmsg.body = obmeno.pricefeed.Pelvodex.PriceFeed.getInstance().setMsgHdr(a_commands);
            this.sendMessage(hdrmsg);
        }

        public void invokeReceiverDelegate(WaitCallback a_receiver_func, object e) {
            if (this.asyncRcvThrNum == 0) {
                a_receiver_func(e);
                return;
            }
            this.threadPool.invokeThread(a_receiver_func, e);
        }
        
        private void reader_MessageReceived(object sender, HeaderMessageSocketReaderEventArgs e) {
            MarketDataConnectorEventHandler handler = this.messageReceivedHandler;
            if (handler != null) {
                this.invokeReceiverDelegate(new WaitCallback(handler), e);
            }
        }
        private void reader_SocketDisconnected(object sender, HeaderMessageSocketReaderEventArgs e) {
            MarketDataConnectorEventHandler handler = this.disconnectedHandler;
            if (handler != null) {
                this.invokeReceiverDelegate(new WaitCallback(handler), e);
            }
        }
        public void addHost(string a_host, int a_port) {
            lock (this._hosts) {
#if DEBUG
                foreach (MarketDataHost item in this._hosts)                {
                    if (item.Host == a_host && item.Port == a_port)                    {
                        throw new Exception("Duplicate MarketDataHost");
                    }
                }
#endif
                this._hosts.Add(new MarketDataHost(a_host, a_port));
            }
        }

        public override bool ensureConnected() {
            if (!this.allowEnsureConnected) {
                return false;
            }
            lock (this._hosts){
                if (this._hosts.Count == 0){
                    return false;
                }
            }
            bool reg = false;
            int totalTrial = 0;
            int numRetry = 2;
            this.disconnect();
            isNoDelaySent = false;
            int maxTotalTrial;
            lock (this._hosts) {
                maxTotalTrial = numRetry * this._hosts.Count;
            }
            do{
                if (totalTrial > maxTotalTrial) {
                    return false;
                }
                if (!reg) {
                    lock (this._hosts) {
                        if (this._lastHostIndex >= (this._hosts.Count - 1)) {
                            this._lastHostIndex = 0;
                        } else {
                            this._lastHostIndex++;
                        }
                    }
                    if (this._lastHostIndex > 0) {
                        if ((totalTrial % this._lastHostIndex) == 0) {
                            numRetry = 2;
                        } else {
                            numRetry = 1;
                        }
                    }
                    totalTrial++;
                    if (totalTrial > maxTotalTrial) {
                        MarketDataConnectorEventHandler handler = this.reconnectedHandler;
                        if (handler != null) {
                            handler(new MarketDataConnectorEventArgs(null));
                        }
                        throw new Exception("Connection with " + this.targetHost + ":" + this.targetPort + " cannot be established. Please swtich to another session.");
                    }
                    MarketDataHost host = this._hosts[this._lastHostIndex];
                    this.debugOut(
                        "Trying to connect {0}:{1}, try {2}th time on this host, {3}th times connect({4}/{5}).",
                        host.Host, host.Port, (totalTrial % numRetry) + 1, totalTrial, (this._lastHostIndex + 1), this._hosts.Count);
                    this.connect(host.Host, host.Port);
                }
                reg = this.isConnected();
                if (!reg) {
                    continue;
                }
                if (string.IsNullOrEmpty(token)) {
                    this.disconnect();
                    break;
                }

                if (this.isNoDelaySent == false) {
                    //send no delay command
                    this.sendToHost("mtsno_delay");
                    this.isNoDelaySent = true;
                }

                PriceFeed.getInstance().sendLogon(this.token, this);
                break;
            } while(true);
            return this.isConnected();
        }

        /// <summary>
        /// Deregister product, live feed will no longer send feed for this deregistered product
        /// </summary>
        /// <param name="a_product_ids"></param>
        public void unregisterProduct(params String[] a_product_ids)
        {
            CommandType commandType = CommandType.LIVE_FEED;
            FeedRequestType requestType = FeedRequestType.DEREGISTER_PRODUCT;

            this.sendToHost(MessageUtil.formatFeedMessage(this.targetHost, false, commandType, requestType, null, PriceFeed.getInstance().lastRequestUUID, a_product_ids));
        }

        public void sendKeepAlive()
        {
            PriceFeed.getInstance().sendKeepAlive();
        }

        /// <summary>
        /// Register product, live feed sends the product's quote and then its feed
        /// </summary>
        /// <param name="a_product_ids"></param>
        public virtual void registerProduct(params String[] a_product_ids)
        {
            CommandType commandType = CommandType.LIVE_FEED;
            FeedRequestType requestType = FeedRequestType.REGISTER_PRODUCT;

            this.sendToHost(MessageUtil.formatFeedMessage(this.targetHost, false, commandType, requestType, null, PriceFeed.getInstance().lastRequestUUID, a_product_ids));
        }

        public void registerProductWithTemplateId(int a_template_id, params String[] a_product_ids)
        {
        }

        public void registerProductFields(String a_product_id, params String[] a_fields)
        {
        }

        public void registerExchange(params String[] a_exchange_ids)
        {
        }

        public void registerLiteExchange(params String[] a_exchange_ids)
        {
        }

        public void registerMarketStatus(String a_exchange_code, String a_market_code)
        {
        }

        public virtual void registerProductLite(params String[] a_product_ids)
        {
        }


        public virtual void requestProductQuote(String a_product_id)
        {
            this.requestProductQuoteWithTemplateId(0, a_product_id);
        }


        public virtual void requestProductQuoteWithTemplateId(int a_template_id, String a_product_id)
        {
        }

        public virtual void requestProductQuotesWithFields(String[] a_productIds, List<MKDField> a_fields, int a_seq)
        {
        }

        public void startReconnectTimer()
        {
            logger.info("startReconnectTimer");
            reconnectTimer.start();
        }

        public void setMarketDataCredentials(string a_username, string a_token)
        {
            this.userName = a_username;
            this.token = a_token;
        }

        public class ReconnectTimer : ITimerProcess {
            MarketDataConnector connector;
            public ReconnectTimer(MarketDataConnector a_connector) {
                this.connector = a_connector;
            }

            #region ITimerProcess Members

            public void run() {
                obmeno.log.Logger.getLog("PriceFeed.log").log(lib.log.Logger.msg(this, lib.log.Logger.LOG_RUNTIME, "Timer process in price feed connector is start"));
                if (this.connector.isConnected())  {
                    PriceFeed.getInstance().sendKeepAlive();
                    return;
                }
                this.connector.hasDisconMsgBoxShown = false;
                if (this.connector.ensureConnected()) {
                    logger.info("  reconnecte to pelvodex mtsfeed successfully");
                    obmeno.log.Logger.getLog("PriceFeed.log").log(lib.log.Logger.msg(this, lib.log.Logger.LOG_RUNTIME, "Timer process in price feed connector is end"));
                    return;
                }
				logger.info("  reconnecte to pelvodex mtsfeed fail");
                obmeno.log.Logger.getLog("PriceFeed.log").log(lib.log.Logger.msg(this, lib.log.Logger.LOG_RUNTIME, "Reconnect fail and end"));
            }

            public int getInterval() {                
                return 2000;
            }
            #endregion
        }

    }   
    public class MarketDataConnectorEventArgs : System.EventArgs {
        public TxtMessage msg;
        public MarketDataConnectorEventArgs(TxtMessage a_msg)  {
            this.msg = a_msg;
        }
    }

}
