/*
 * Mirrors the layout of TCPCMSAuthDataDistributor. It has a SocketListener, a string-keyed Socket
 * dictionary and a uint-keyed QueueDictionary of BinPacket. It also has five
 * PelvodexApiDataEventHandler events, a WaitCallback field with goSendData, a
 * JavaScriptSerializer, a logon URL string and a KickOutDataConnector. It adds an allowExchange
 * string list and a fourth SendData overload that takes a BinPacketF. Its reader handlers take
 * CalnoDorMessageSocketReaderEventArgs to match the reader type.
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
    /// <summary>
    /// Password-login variant of TCPCMSAuthDataDistributor. It reads with
    /// CalnoDorMessageSocketReader and takes the logon as a raw string.
    /// </summary>
    public class TCPCMSPwdAuthDataDistributor : DataDistributor
    {
        protected IContainer components;
        protected CalnoDorMessageSocketReader reader;
        protected SocketListener listener;
        protected Dictionary<string, Socket> sockets;
        public QueueDictionary<uint, BinPacket> binPacketStorage;
        
        public event PelvodexApiDataEventHandler MessageReceived;
        public event PelvodexApiDataEventHandler Disconnected;
        public event PelvodexApiDataEventHandler Reconnected;
        public event PelvodexApiDataEventHandler Lost;
        public event PelvodexApiDataEventHandler Retransmitted;
        
        private WaitCallback funcSendData;

        JavaScriptSerializer _serializer = new JavaScriptSerializer();
        private string urlPriceFeedUserLogon;

        string localAddressOut = null;
        private KickOutDataConnector kickOutDataConnector = null;
        /// <summary>
        /// allowExchange starts null, so any code that reads it has to handle the unassigned case.
        /// </summary>
        List<string> allowExchange = null;

        /// <summary>
        /// This constructor has no explicit base() call, unlike the other distributors, but C#
        /// still runs the parameterless DataDistributor constructor implicitly.
        /// </summary>
        public TCPCMSPwdAuthDataDistributor() {}

        public override void start(string a_connector_id, string a_connection_info, string a_remark){}
     
        public override void startDistributor(){}

        protected void listener_SocketConnected(object sender, SocketListenerEventArgs e) 
        {}

        protected void reader_SocketDisconnected(object sender, CalnoDorMessageSocketReaderEventArgs e) {}

        /// <summary>
        /// Like its counterpart in TCPCMSAuthDataDistributor, this handler is virtual so a subclass
        /// can override it.
        /// </summary>
        protected virtual void reader_MessageReceived(object sender, CalnoDorMessageSocketReaderEventArgs e) {}

        private void loginReq(string a_msg_login, Socket a_skt) {}

        private void kickOutDataConnector_MessageReceived(object sender, PelvodexApiDataEventArgs e){}

        public override void SendData(byte[] a_bstrm){}

        public override void SendData(System.Collections.Generic.Dictionary<string, BinMessage> a_binMessages){}

        public override void SendData(BinPacket a_binPacket) {}

        /// <summary>
        /// Because this is an override, DataDistributor must declare a BinPacketF overload as
        /// virtual or abstract.
        /// </summary>
        public override void SendData(BinPacketF a_binPacket) {}

        /// <summary>
        /// The object parameter matches the WaitCallback signature held in funcSendData.
        /// </summary>
        private void goSendData(object a_object) {}

        private byte[] dataResponseFullRecord(MarketData a_data)
        {
            return null;
        }
    }
}
