/*
 * Declares a UDP distributor on DataDistributor that keeps a UdpClient and a multicast IPAddress.
 * It overrides start, startDistributor and three SendData overloads, which take a raw byte array,
 * a string-keyed BinMessage dictionary or a BinPacket. Its fields and overrides match those of
 * MCDataDistributor.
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
    public class KODataDistributor : DataDistributor
    {

        /// <summary>
        /// The client is protected so subclasses can reach it, and both it and the multicast
        /// address start null.
        /// </summary>
        protected UdpClient client = null;
        private IPAddress multicastAddress = null;

        public KODataDistributor() : base()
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
