/*
 * Declares the base TCP distributor. A SocketListener accepts connections and a
 * HeaderMessageSocketReader reads messages. Protected handlers cover a listener connect, a reader
 * message and a reader disconnect, and open sockets are kept in a string-keyed dictionary. Packets
 * can be held in binPacketStorage, keyed by uint, and outbound sends pair a WaitCallback field
 * with goSendData. RetransmissionDataDistributor derives from this class and overrides its virtual
 * reader_MessageReceived.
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

namespace obmeno.pricefeed.Pelvodex.distributor
{
    public class TCPDataDistributor : DataDistributor
    {
        protected IContainer components;
        protected HeaderMessageSocketReader reader;
        protected SocketListener listener;
        /// <summary>
        /// The dictionary is protected so subclasses can reach connected sockets. Dictionary is not
        /// thread-safe, so access from several threads needs outside locking.
        /// </summary>
        protected Dictionary<string, Socket> sockets;
        public QueueDictionary<uint, BinPacket> binPacketStorage;
        
        public event PelvodexApiDataEventHandler MessageReceived;
        public event PelvodexApiDataEventHandler Disconnected;
        public event PelvodexApiDataEventHandler Reconnected;
        public event PelvodexApiDataEventHandler Lost;
        public event PelvodexApiDataEventHandler Retransmitted;
        
        private WaitCallback funcSendData;

        public TCPDataDistributor() : base() {}

        public override void start(string a_connector_id, string a_connection_info, string a_remark) {}
     
        public override void startDistributor(){}

        protected void listener_SocketConnected(object sender, SocketListenerEventArgs e){}

        protected void reader_SocketDisconnected(object sender, HeaderMessageSocketReaderEventArgs e) {}

        /// <summary>
        /// This is the only virtual handler here. The connect and disconnect handlers are protected
        /// but not virtual, so subclasses can call them but not replace them.
        /// </summary>
        protected virtual void reader_MessageReceived(object sender, HeaderMessageSocketReaderEventArgs e) {}

        public override void SendData(byte[] a_bstrm){}

        public override void SendData(System.Collections.Generic.Dictionary<string, BinMessage> a_binMessages){}

        public override void SendData(BinPacket a_binPacket){}

        /// <summary>
        /// This method is private and takes an object to match the WaitCallback delegate, so it can
        /// be handed to the thread pool.
        /// </summary>
        private void goSendData(object a_object){}
    }
}
