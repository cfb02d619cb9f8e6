/*
 * Declares a TCP distributor on DataDistributor that accepts clients through a SocketListener and
 * reads messages with a HeaderMessageSocketReader. It keeps sockets in a string-keyed dictionary
 * and packets in binPacketStorage, a QueueDictionary keyed by uint. Logon arrives as a TxtMsgLogon
 * for a given socket through loginReq. A JavaScriptSerializer, a logon URL string and a
 * KickOutDataConnector with its own MessageReceived handler sit alongside. Outbound sends have a
 * WaitCallback field and goSendData, whose single object parameter matches that delegate.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;
using Dapfor.Net;
using Secure;
using Secure.EncryptedCSP;
using lib.csp;
using lib.streaming;
using obmeno.pricefeed.Pelvodex.config;
using obmeno.pricefeed.Pelvodex.connector;
using obmeno.pricefeed.Pelvodex.constant;
using PrideLia.Isis.Communicators;
using obmeno.pricefeed.Pelvodex.queue;
using obmeno.pricefeed.Pelvodex.records;
using obmeno.pricefeed.Pelvodex.containers.market;
using obmeno.pricefeed.Pelvodex.util;
using System.Web.Script.Serialization;
using obmeno.pricefeed.Pelvodex.containers.system;

namespace obmeno.pricefeed.Pelvodex.distributor
{
    public class TCPCMSAuthDataDistributor : DataDistributor
    {
        protected IContainer components;
        protected HeaderMessageSocketReader reader;
        protected SocketListener listener;
        protected Dictionary<string, Socket> sockets;
        /// <summary>
        /// This is a public field, so other classes can read or replace the storage directly.
        /// </summary>
        public QueueDictionary<uint, BinPacket> binPacketStorage;
        
        /// <summary>
        /// All five events use the PelvodexApiDataEventHandler signature from the connector
        /// namespace.
        /// </summary>
        public event PelvodexApiDataEventHandler MessageReceived;
        public event PelvodexApiDataEventHandler Disconnected;
        public event PelvodexApiDataEventHandler Reconnected;
        public event PelvodexApiDataEventHandler Lost;
        public event PelvodexApiDataEventHandler Retransmitted;
        
        private WaitCallback funcSendData;

        /// <summary>
        /// The serializer is created per instance by the field initializer, which runs before the
        /// constructor body.
        /// </summary>
        JavaScriptSerializer _serializer = new JavaScriptSerializer();
        private string urlPriceFeedUserLogon;

        string localAddressOut = null;
        private KickOutDataConnector kickOutDataConnector = null;
        
        public TCPCMSAuthDataDistributor() : base()
        {    

        }

        public override void start(string a_connector_id, string a_connection_info, string a_remark)
        {                        
        }
     
        public override void startDistributor()
        {
            
        }

        protected void listener_SocketConnected(object sender, SocketListenerEventArgs e)
        {
            
        }

        protected void reader_SocketDisconnected(object sender, HeaderMessageSocketReaderEventArgs e)
        {
        }

        /// <summary>
        /// This handler is virtual so a subclass can replace message handling, as
        /// RetransmissionDataDistributor does with the same handler on TCPDataDistributor.
        /// </summary>
        protected virtual void reader_MessageReceived(object sender, HeaderMessageSocketReaderEventArgs e)
        {
        }

        private void loginReq(TxtMsgLogon a_msg_login, Socket a_skt)
        {
        }

        private void kickOutDataConnector_MessageReceived(object sender, PelvodexApiDataEventArgs e)
        {
        }

        public override void SendData(byte[] a_bstrm)
        {
            
        }

        public override void SendData(System.Collections.Generic.Dictionary<string, BinMessage> a_binMessages)
        {            
        }

        public override void SendData(BinPacket a_binPacket)
        {
            
        }

        /// <summary>
        /// The parameter is typed object to fit the single-argument WaitCallback delegate that the
        /// .NET thread pool queues.
        /// </summary>
        private void goSendData(object a_object)
        {

        }

        /// <summary>
        /// This method maps a single MarketData to a byte array.
        /// </summary>
        private byte[] dataResponseFullRecord(MarketData a_data)
        {
            return null;
        }
    }
}
