/*
 * Declares a UDP distributor on DataDistributor with a protected UdpClient and a private multicast
 * IPAddress, both null at construction. It overrides the same members as KODataDistributor. These
 * are start, which takes a connector id, connection info and a remark, and startDistributor. The
 * rest are SendData for a byte array, a string-keyed dictionary of BinMessage and a BinPacket.
 */
using PrideLia.Isis.Communicators;
using lib.csp;
using lib.streaming;
using obmeno.pricefeed.Pelvodex.config;
using obmeno.pricefeed.Pelvodex.connector;
using obmeno.pricefeed.Pelvodex.constant;
using obmeno.pricefeed.Pelvodex.containers.market;
using obmeno.pricefeed.Pelvodex.queue;
using obmeno.pricefeed.Pelvodex.util;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Dapfor.Net;
using obmeno.pricefeed.Pelvodex.records;
using System.Web.Script.Serialization;
using Secure;
using Secure.EncryptedCSP;

namespace obmeno.pricefeed.Pelvodex.distributor
{
    public class MCDataDistributor : DataDistributor
    {

        protected UdpClient client = null;
        private IPAddress multicastAddress = null;

        /// <summary>
        /// This constructor chains explicitly to the DataDistributor base constructor.
        /// </summary>
        public MCDataDistributor() : base()
        {
            
        }

        public override void start(string a_connector_id, string a_connection_info, string a_remark)
        {

        }

        public override void startDistributor()
        {
            
        }

        public override void SendData(byte[] a_bstrm)
        {
        }

        public override void SendData(Dictionary<string, BinMessage> a_binMessages)
        {
            
        }

        public override void SendData(BinPacket a_binPacket)
        {
            
        }

    }
}
