/*
 * Declares a retransmission distributor that extends TCPDataDistributor. It therefore inherits
 * that class's listener, socket dictionary, binPacketStorage and events, and it overrides the
 * virtual reader_MessageReceived handler. Integer counters sit beside two limit fields,
 * maxHostReqCnt and maxSequenceRange, along with a string-keyed per-host count map. A separate
 * RetranDataConnPerformanceMonitorTimer class holds a reference to the distributor and implements
 * ITimerProcess.
 */
using lib.streaming;
using lib.util;
using obmeno.pricefeed.Pelvodex.connector;
using obmeno.pricefeed.Pelvodex.constant;
using obmeno.pricefeed.Pelvodex.queue;
using System.Collections.Concurrent;
using System.Net.Sockets;

namespace obmeno.pricefeed.Pelvodex.distributor
{
    public class RetransmissionDataDistributor : TCPDataDistributor 
    {
        private int maxHostReqCnt;
        private int maxSequenceRange;
        private int sendDataCnt;
        private int handleReqCnt;
        private int pktNotFoundCnt;
        private int maxHostReqExceededCnt;
        private int maxSeqExceededCnt;
        private TimerProcess performanceMonitorTimer;
        /// <summary>
        /// ConcurrentDictionary lets several threads update these per-host counts without an
        /// external lock.
        /// </summary>
        private ConcurrentDictionary<string, int> handleHostReqCnt;

        public RetransmissionDataDistributor() : base()
        {
        }

        public override void start(string a_connector_id, string a_connection_info, string a_remark)
        {
        }

        public override void initDistributor(string a_remark)
        {
        }

        public override void startDistributor()
        {
        }

        /// <summary>
        /// This override replaces the virtual handler declared on TCPDataDistributor.
        /// </summary>
        protected override void reader_MessageReceived(object sender, HeaderMessageSocketReaderEventArgs e)
        {
        }

        /// <summary>
        /// This overload adds an explicit target Socket, alongside the inherited SendData variants
        /// that take no socket.
        /// </summary>
        public void SendData(Socket a_socket, BinPacket a_binPacket)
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

        public void monitorPerformance()
        {
        }
    }

    /// <summary>
    /// The class implements ITimerProcess and keeps the distributor it was built with in _conn.
    /// </summary>
    public class RetranDataConnPerformanceMonitorTimer : ITimerProcess
    {

        private RetransmissionDataDistributor _conn;

        public RetranDataConnPerformanceMonitorTimer(RetransmissionDataDistributor a_conn)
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
}
