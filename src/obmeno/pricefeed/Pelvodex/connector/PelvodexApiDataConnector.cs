/*
 * Declares the Pelvodex connector on top of DataConnector, together with the event delegate that
 * the TCP distributors in this namespace use for their events. The connector holds a
 * HeaderMessageSocketReader, an encryption key string, an auto-reconnect flag and a TimerProcess
 * field. A nested ReconnectTimer fills the ITimerProcess contract with run and getInterval. Public
 * string fields carry the token, keep-alive, quote-exchange, market-status and register message
 * texts. These sit beside methods that send a text command, a keep-alive and a chart request.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using lib.csp;
using lib.streaming;
using obmeno.pricefeed.Pelvodex.config;
using obmeno.pricefeed.Pelvodex.constant;
using Dapfor.Net;
using lib.util;
using obmeno.pricefeed.Pelvodex.util;
using Secure.EncryptedCSP;

namespace obmeno.pricefeed.Pelvodex.connector
{
    /// <summary>
    /// TCPDataDistributor, TCPCMSAuthDataDistributor and TCPCMSPwdAuthDataDistributor all declare
    /// MessageReceived, Disconnected, Reconnected, Lost and Retransmitted with this signature.
    /// </summary>
    public delegate void PelvodexApiDataEventHandler(object sender, PelvodexApiDataEventArgs e);

    public class PelvodexApiDataConnector : DataConnector
    {
        private HeaderMessageSocketReader reader;
        private IContainer components;
        private bool _autoReconnect;
        private string _encryptKey;
        /// <summary>
        /// This field is typed TimerProcess, while the nested ReconnectTimer implements
        /// ITimerProcess, so the two are distinct types.
        /// </summary>
        private TimerProcess reconnectTimer;
        /// <summary>
        /// It is nested so it can keep a reference to its owning connector in the connector field.
        /// ITimerProcess requires a run body and an interval.
        /// </summary>
        public class ReconnectTimer : ITimerProcess
        {

            private PelvodexApiDataConnector connector;

            public ReconnectTimer(PelvodexApiDataConnector a_connector)
            {
            }

            public void run()
            {
            }

            public int getInterval()
            {
                return 0;
            }
        }


        #region Constructors

        public PelvodexApiDataConnector(IContainer container)
        {
         
        }

        public PelvodexApiDataConnector()
        {


        }
        #endregion

        #region MethodDefinition

        public override void start(string a_connector_id, string a_connection_info, string a_remark){ }

        public override void initConnector(string a_remark){}

        protected override void Dispose(bool disposing){ base.Dispose(disposing); }

        private void debugOut(object a_msg, params object[] a_param) {}

        #endregion

        #region exposed Attributes
        
        /// <summary>
        /// Gets or sets a value indicating whether to automatically reconnect in the event the connection status is lost.
        /// </summary>
        public bool autoReconnect
        {
            get { return true; }
            set { }
        }
                        
        public String encryptKey
        {
            get { return null; }
            set { }
        }


        #endregion

        #region private processor method
        private void sendToHost(String a_command){}

        public override bool ensureConnected() { return true;}

        private void InitializeComponent(){}


        private void reader_MessageReceived(object sender, HeaderMessageSocketReaderEventArgs e) {}

        private void reader_SocketDisconnected(object sender, HeaderMessageSocketReaderEventArgs e) {}

        /// <summary>
        /// The parameter defaults to an empty string, so callers may invoke this method with no
        /// argument.
        /// </summary>
        public void sendTextCommand(String a_message = ""){}
        public void sendKeepAlive(){}
        public void sendChart() {    }
        /// <summary>
        /// These message strings are public fields that start as null, so callers assign them
        /// directly rather than through properties.
        /// </summary>
        public string loginTokenKey = null;
        public string loginTokenString = null;
        public string keepAliveMessage = null;
        public string quoteExchange = null;
        public string marketStatus = null;
        public string register = null;

        #endregion
    }
}
