/*
 * Receives a sequenced multicast feed through a DataMessageSocketReader and forwards its packets
 * to the distributor in sequence order. start reads its settings from the remark, seeds oldSeq,
 * newSeq and expSeq from getLatestMsgSeq, and starts two one-second timers. Every packet ends up
 * in processPacket. Packets at or below oldSeq are dropped, packets at or below discardThreshold
 * are sent at once, and a packet equal to newSeq is sent and advances the sequence. A packet ahead
 * of newSeq is held in pktBuffer with its number in expSequence; if the buffer is full, a recovery
 * range is recorded through sendRetransmissionRequest instead. checkMsgSeq replays the buffer each
 * second, and monitorPerformance logs the counters and calls resetSeqLogic on every whole minute.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

using lib.core;
using lib.strings;
using lib.util;
using lib.streaming;
using lib.message;
using obmeno.streaming;
using obmeno.pricefeed.Pelvodex.packetDefinition;

namespace obmeno.pricefeed.Pelvodex.connector
{
	public partial class MulticastDataConnector : DataConnector
    {
        /// <summary>
        /// Created in initSocketReader and aimed at remoteEP; its SUBJECT__DATA frames arrive in
        /// reader_MessageReceived.
        /// </summary>
        private DataMessageSocketReader reader;
		private System.ComponentModel.IContainer components;
        private TimerProcess reconnectTimer;
        /// <summary>
        /// Fires every 1000 ms with autoReset and drives checkMsgSeq through MsgSeqCheckTimer.
        /// </summary>
        private TimerProcess msgSeqCheckTimer;

        /// <summary>
        /// Sequence number of the last packet forwarded or skipped past; processPacket drops
        /// anything at or below it.
        /// </summary>
        private uint oldSeq;
        /// <summary>
        /// Next sequence number expected in order; a packet equal to it is broadcast and moves it
        /// up by one, and MsgSeq exposes it.
        /// </summary>
        private uint newSeq;
        /// <summary>
        /// Start of the missing range: it is the first number passed to sendRetransmissionRequest
        /// and the replay start chosen by checkMsgSeq, where 0 means nothing usable is buffered.
        /// </summary>
        private uint expSeq;
        private uint checkSeq;
        /// <summary>
        /// Compared against the absolute sequence number, not against a gap size: any packet above
        /// oldSeq and at or below this value is broadcast at once and resets the markers around it.
        /// </summary>
        private uint discardThreshold;
        /// <summary>
        /// Holds packets that arrived ahead of newSeq, keyed and sorted by sequence number so
        /// checkMsgSeq can replay them in ascending order; once Count reaches maxBufSize,
        /// processPacket stops buffering and turns to retransmission.
        /// </summary>
        private SortedList<uint, BinPacket> pktBuffer;
        /// <summary>
        /// Sequence numbers still awaited: each buffered packet's own number plus every number of a
        /// requested range; checkMsgSeq removes the front entry for each replayed packet.
        /// </summary>
        private List<uint> expSequence;
        /// <summary>
        /// Set when a gap packet is buffered; while it is true, processMessage skips whole messages
        /// whose checked sequence is 0 or below newSeq, and checkMsgSeq performs its replay.
        /// </summary>
        private bool seqErr = false;
        private int maxBufSize;
        private int maxBufLossSize;
        /// <summary>
        /// Maps the first sequence number of each requested range to its length, so a range
        /// 100..104 is stored as 100 -&gt; 5.
        /// </summary>
        private SortedDictionary<uint, ushort> retransmissionHist;
        private bool useBuffer;
        /// <summary>
        /// While this is true, reader_MessageReceived treats each frame as one BinPacket, and a
        /// full buffer makes processPacket discard packets instead of recording another request.
        /// </summary>
        private bool retransmissionTriggered = false;
        private RetransmissionDataConnector retransmissiondataConnector;
        private string retransmissionDataConnectorPrefix;
        private EndPoint remoteEP;
        private string remarkStr;

        public uint MsgSeq { get { return newSeq; } }
        /// <summary>
        /// Counters that monitorPerformance reports and zeroes once a minute; resetCnt is zeroed
        /// only in start and counts each time start seeds the sequence.
        /// </summary>
        private uint reRcvCnt = 0;
        private uint reTriggerCnt = 0;
        private uint resetCnt = 0;
        private uint tryBufferCnt = 0;
        private uint discardPktCnt = 0;

        private TimerProcess performanceMonitorTimer;

        /// <summary>
        /// Limit on discards while a retransmission is pending, and on checkMsgSeq attempts, after
        /// which resetSeqLogic runs.
        /// </summary>
        private int maxTryBuffer;

		public MulticastDataConnector(IContainer container)
		{
			InitializeComponent();	//Windows Form Designer support
			container.Add(this);	//Setup the container link
		}//end constructor


		public MulticastDataConnector()
		{
			InitializeComponent();	//Windows Form Designer support
		}//end constructor


        /// <summary>
        /// Settings are read from the unescaped remark; a_connection_info is only logged. Each
        /// key=value pair is split on ';', and a pair with nothing after '=' is converted whole.
        /// remoteEP must be present because it is dereferenced further down.
        /// </summary>
        public override void start(string a_connector_id, string a_connection_info, string a_remark)
		{
			connectorID = a_connector_id;
            debugOut("[MulticastDataConnector]==> connecting :: " + a_connection_info + " ...");
            remarkStr = a_remark.Unescape();

            // Counters and the retransmission flag are cleared, and the buffers are rebuilt below,
            // so a repeated start begins from empty state.
            this.resetCnt = 0;
            this.discardPktCnt = 0;
            this.tryBufferCnt = 0;
            this.retransmissionTriggered = false;

			foreach (string l_pair in remarkStr.Split(';'))
			{
                if (l_pair.StartsWith("discardThreshold=")) this.discardThreshold = l_pair.Length > 17 ? l_pair.Substring(17).ToUInt() : l_pair.ToUInt();
                if (l_pair.StartsWith("maxBufferSize=")) this.maxBufSize = l_pair.Length > 14 ? l_pair.Substring(14).ToInt() : l_pair.ToInt();
                if (l_pair.StartsWith("maxBufferLossSize=")) this.maxBufLossSize = l_pair.Length > 18 ? l_pair.Substring(18).ToInt() : l_pair.ToInt();
                if (l_pair.StartsWith("maxTryBuffer=")) this.maxTryBuffer = l_pair.Length > 13 ? l_pair.Substring(13).ToInt() : l_pair.ToInt();
                if (l_pair.StartsWith("useBuffer=")) this.useBuffer = l_pair.Length > 10 ? l_pair.Substring(10).ToBool() : l_pair.ToBool();
                if (l_pair.StartsWith("remoteEP=")) this.remoteEP = l_pair.Length > 9 ? ParseEndPoint(l_pair.Substring(9)) : ParseEndPoint(l_pair);
            }

            this.msgSeqCheckTimer = new TimerProcess(new MsgSeqCheckTimer(this));
            this.msgSeqCheckTimer.interval = 1000;
            this.msgSeqCheckTimer.autoReset = true;            
            this.msgSeqCheckTimer.start();

            // The capacities come from maxBufSize and maxBufLossSize but do not bound the
            // collections; only the Count test in processPacket limits pktBuffer.
            pktBuffer = new SortedList<uint, BinPacket>(this.maxBufSize);
            expSequence = new List<uint>(this.maxBufLossSize);
            retransmissionHist = new SortedDictionary<uint, ushort>();

            debugOut("[MulticastDataConnector]==> connecting :: multicast IP ...{0}", remoteEP.ToString());

            initSocketReader();

            performanceMonitorTimer = new TimerProcess(new MCDataConnPerformanceMonitorTimer(this), 1000);
            performanceMonitorTimer.autoReset = true;
            performanceMonitorTimer.start();

            // Get current msg sequence number...if reconnect by dead timer
            string l_newestMsgSeq = getLatestMsgSeq(remoteEP.ToString().Split(':')[0]);

            // Seeded from the host part of remoteEP: a latest value n gives oldSeq = n and newSeq
            // = expSeq = n + 1, so with n = 5000 the first packet forwarded in order is 5001. A
            // result that converts to 0 disconnects the reader instead.
            if (l_newestMsgSeq.ToUInt() > 0)
            {
                this.resetCnt++;

                debugOut("[MulticastDataConnector]==> cannot get first packet ! enforce get latest msgseq: {0}", l_newestMsgSeq);

                oldSeq = l_newestMsgSeq.ToUInt();
                newSeq = l_newestMsgSeq.ToUInt() + 1;
                expSeq = l_newestMsgSeq.ToUInt() + 1;
            }
            else
            {
                this.resetCnt++;

                debugOut("[MulticastDataConnector]==> l_newestMsgSeq == 0. something wrong !! disconnect");
                reader.disconnect();
            }
        }

        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();            
            this.reconnectTimer = new lib.util.TimerProcess();            
		}

        /// <summary>
        /// Attaches both handlers to a new reader that uses this connector's remoteEP.
        /// </summary>
        private void initSocketReader()
        {
            reader = new DataMessageSocketReader();            
            reader.remoteEP = this.remoteEP;
            reader.MessageReceived += new DataMessageSocketReaderEventHandler(reader_MessageReceived);
            reader.SocketDisconnected += new DataMessageSocketReaderEventHandler(reader_SocketDisconnected);
            reader.debugLog = true;

            debugOut("==> Downlink MC socket endpoint: {0}", reader.remoteEP.ToString());
        }

        public override bool ensureConnected()
        {
            return true;
        }

        /// <summary>
        /// Parses one received frame into packets and, unless the whole message is skipped, passes
        /// each packet to processPacket in parse order.
        /// </summary>
        private void processMessage(byte[] l_data, bool l_retran = false)
        {
            IBinPacket[] l_packets = BinPacketFactory.parse(l_data);
            bool l_trigger_retran = false;
            uint l_packet_max_seq = 0;
            uint l_packet_min_seq = 0;

            if (!seqErr && !l_retran)
                debugOut("[RECV]==> MsgSeqNum: {0}", newSeq);

            // While seqErr is set, the whole message is skipped when checkSeq, taken from
            // minMsgSeqNbr, is 0 or below newSeq; otherwise its packets still reach processPacket.
            if (seqErr && !l_retran) // reject packet
            {
                debugOut("[RECV]==> got skip mcast packets ....");
                checkSeq = minMsgSeqNbr(l_packets);

                // Multi packets include OTC 161, 181 & KickOut which is not in sequence for SPDF. 
                // ignore KO master seq
                if (checkSeq == 0 || checkSeq < newSeq)
                    return;
            }
            else
            {
                // Rebuilds newSeq from the recorded ranges. Each expSequence entry that is a key
                // in retransmissionHist expands to its full range, so hist[100] = 3 gives 100, 101
                // and 102. If l_packet_min_seq is in that list it becomes newSeq; otherwise newSeq
                // becomes the first listed number still in expSequence, or 0 when List.Find
                // matches nothing.
                if (l_retran && retransmissionTriggered)
                { // Retransmission Triggered...        
                    this.reRcvCnt++;
                    l_packet_max_seq = minMsgSeqNbr(l_packets);
                    l_packet_min_seq = maxMsgSeqNbr(l_packets);

                    debugOut("[RECV]==> l_packet_min_seq: {0}, l_packet_max_seq: {1}", l_packet_min_seq, l_packet_max_seq);

                    // retran hist all missing packets (or ranges)
                    List<uint> l_missingSeq = new List<uint>();
                    foreach (uint seq in this.expSequence)
                    {
                        if(retransmissionHist.ContainsKey(seq))
                            for (int j = 0; j < retransmissionHist[seq]; j++) 
                                l_missingSeq.Add(seq + (uint)j);
                    }

                    // newSeq = min(l_packet_min_seq, l_missingSeq)
                    if (l_missingSeq.Contains(l_packet_min_seq))                    
                        newSeq = l_packet_min_seq;
                    else
                        newSeq = l_missingSeq.Find(s => expSequence.Contains(s));                    
                }
                else
                {                   
                }
            }

            // Packets are handled one at a time, so an earlier packet in the same message can move
            // newSeq before a later one is tested.
            foreach (IBinPacket l_pkt in l_packets)
                processPacket(l_pkt as BinPacket);
        }


        // seq reset processPacket
        private void processPacket(BinPacket a_binPacket)
        {

            // Used for packets parsed in processMessage, for packets that arrive while retransmission
            // is active, for retransmitted packets, and for buffered packets that checkMsgSeq replays.
            if (a_binPacket != null)
            {
                // A handshake only logs newSeq; every other packet type goes through the sequence
                // checks below.
                switch (a_binPacket.packetType)
                {
                    case (ushort)PACKET_TYPE.ST_PKT_TYPE_SERVER_REQ_HANDSHAKE:
                        processServerHandshakeMessage(a_binPacket.packet);
                        break;

                    default:
              
                        // Move packet into buffer.
                        if (a_binPacket.n4SeqNumber <= oldSeq)
                        {
                            // Silence the packet and discard...
                        }
                        else if (a_binPacket.n4SeqNumber <= this.discardThreshold) // within allow skip packet no.
                        { 
                            // Both markers jump to this packet, so afterwards oldSeq = seq and
                            // newSeq = seq + 1. For example, with discardThreshold 1000 and oldSeq
                            // 500, packet 520 is sent at once and newSeq becomes 521.
                            this.expSeq = oldSeq = a_binPacket.n4SeqNumber;  // clear exp Seq

                            debugOut("[RESET]==> (Seq jump less than given threshold) this packet is being immediately sent out. newSeq set {0} as {1} ", newSeq, a_binPacket.n4SeqNumber);
                            // Send the packet here to the distributor.
                            distributor.broadcast(a_binPacket.packet);
                            
                            if (a_binPacket.n4SeqNumber > newSeq) debugOut("[SEQ]==> Next seqence discontinued! newSeq: {0}, current MsgSeqNum: {1}, msg type: {2}", newSeq, a_binPacket.n4SeqNumber, a_binPacket.packetType);

                            newSeq = a_binPacket.n4SeqNumber + 1;
                        }
                        else
                        {
                            // Seq jumps out of current range.
                            if (a_binPacket.n4SeqNumber > newSeq)
                            {
                                // Check buffer size
                                if (pktBuffer.Count >= maxBufSize)
                                {
                                    // Only the first full-buffer gap records a request; later ones
                                    // are discarded while retransmissionTriggered stays set.
                                    if (!retransmissionTriggered)
                                    {                                        
                                        // The requested length is newSeq - expSeq capped at
                                        // maxBufLossSize, so expSeq 100, newSeq 105 and a cap of
                                        // 50 request 100 with a count of 5. The subtraction is
                                        // unsigned, so if expSeq exceeds newSeq it wraps and the
                                        // cap is used.
                                        sendRetransmissionRequest(expSeq, (ushort)((newSeq - expSeq) < this.maxBufLossSize ? (newSeq - expSeq) : (uint)this.maxBufLossSize));
                                        debugOut("[RESEND]==> Seq jump greater than threshold but max size reached. Trigger retransmission. from: {0} to {1}", expSeq, newSeq);
                                        // reset exp seq
                                        expSeq = oldSeq = a_binPacket.n4SeqNumber - 1;
                                                                    // Send the packet here to the distributor.
                                        distributor.broadcast(a_binPacket.packet);

                                        debugOut("[SEQ]==> got max packet, newSeq: {0}, a_binPacket.n4SeqNumber: {1}", newSeq, a_binPacket.n4SeqNumber);

                                        // The current packet is still broadcast after the request,
                                        // and with oldSeq = seq - 1 and newSeq = seq + 1, in-order
                                        // processing resumes just past it.
                                        newSeq = a_binPacket.n4SeqNumber + 1;
                                    }//end if(retransmissionTriggered)
                                    else
                                    {
                                        // Discard the packet...                               
                                        this.discardPktCnt++;
                                        // Each discard counts toward maxTryBuffer, and
                                        // resetSeqLogic runs once the count passes it;
                                        // monitorPerformance zeroes the count every minute.
                                        debugOut("[DISCARD]==> retransmission opened already. this packet is discarded, newSeq: {0}, a_binPacket.n4SeqNumber: {1}, oldSeq:{2}", 
                                            newSeq, a_binPacket.n4SeqNumber, oldSeq);

                                        // Release resources due to no fetching target data packets finally.
                                        // destory buffer list here...

                                        if (this.discardPktCnt > this.maxTryBuffer) resetSeqLogic();
                                    }// end if(retransmissionTriggered)                            
                                }
                                else    // Just store the packets...
                                {
                                    debugOut("[SEQ]==> Is Packet Exist in buffer? newSeq: {0}; a_binPacket.n4SeqNumber: {1}", newSeq, a_binPacket.n4SeqNumber);
                                    // A packet that is already buffered returns here before seqErr
                                    // is set again, which also covers a replayed packet that is
                                    // still ahead of newSeq.
                                    if (pktBuffer.ContainsKey(a_binPacket.n4SeqNumber))
                                    {
                                        debugOut("[SEQ]==> Packet Exist in buffer. Omit processing.");
                                        return;
                                    }

                                    // Buffering a gap packet sets seqErr, which makes
                                    // processMessage filter later messages and lets checkMsgSeq
                                    // replay the buffer.
                                    seqErr = true;
                                    debugOut("[SEQ]==> Detect Sequence Discortinued! At msg no: {0}, newSeq: {1}", a_binPacket.n4SeqNumber, newSeq);

                                    //Put packet into the buffer to wait for retransmission...
                                    pktBuffer.Add(a_binPacket.n4SeqNumber, a_binPacket);
                                    debugOut("[SEQ]==> packet: {0} is buffering to pktBuffer.", a_binPacket.n4SeqNumber);
                                    expSequence.Add(a_binPacket.n4SeqNumber);
                                    debugOut("[SEQ]==> expSequence add expected seq {0}. expSequence.Count: {1}", a_binPacket.n4SeqNumber, expSequence.Count);
                                }// end if 
                            }//end if(a_binPacket.n4SeqNumber > newSeq)
                            else if (a_binPacket.n4SeqNumber == newSeq)
                            {
                                // In-order packet: send it out and advance the expected sequence.
                                distributor.broadcast(a_binPacket.packet);
                                oldSeq = a_binPacket.n4SeqNumber;
                                newSeq = a_binPacket.n4SeqNumber + 1;
                            }
                        }// end if
                        // A packet above oldSeq but below newSeq matches neither branch above and
                        // leaves here unsent and unlogged.
                        break;
                }// end switch case
            }// end null pointer check
            else
            {
                debugOut("[ERR]==> generated null pointer in processPacket function.");
            }
        }

        /// <summary>
        /// While retransmissionTriggered is set, each frame is taken as a single BinPacket and
        /// skips the parsing and seqErr filter in processMessage; subjects other than data are
        /// ignored.
        /// </summary>
        private void reader_MessageReceived(object sender, DataMessageSocketReaderEventArgs e)
		{            
			switch(e.subject)
			{
                case DataMessageSocketReader.SUBJECT__DATA:
                    if (retransmissionTriggered)
                        processPacket(new BinPacket(e.content));
                    else
                        processMessage(e.content);
                break;
			}//end switch case
		}//end event reader MessageReceived

        /// <summary>
        /// Passes a retransmitted payload straight to processPacket, as data_Retransmitted does.
        /// </summary>
        private void retransmission_MessageReceived(byte[] a_data)
        {
            processPacket(new BinPacket(a_data));
        }// end retransmission_MessageReceived

		private void reader_SocketDisconnected(object sender, DataMessageSocketReaderEventArgs e)
		{            
		}//end event reader SocketDisconnected

        /// <summary>
        /// Records the requested range: a_msgSeq 100 with a_numMsg 5 appends 100..104 to
        /// expSequence and stores hist[100] = 5. SortedDictionary.Add throws if an entry for
        /// a_msgSeq is still present. With a non-empty retransmissionDataConnectorPrefix, a
        /// RetransmissionDataConnector is created first.
        /// </summary>
        private void sendRetransmissionRequest(uint a_msgSeq, ushort a_numMsg)
        {
            if (string.IsNullOrEmpty(this.retransmissionDataConnectorPrefix))
            {
                // Store the a list sequence numbers to find the recovery range in buffered msgs. 
                for (uint i = 0; i < a_numMsg; ++i) expSequence.Add(a_msgSeq + i);

                // Write history make for packet loss range checking
                retransmissionHist.Add(a_msgSeq, (ushort)(a_numMsg));

                retransmissionTriggered = true;
                debugOut("[RESEND]==> Send retransmissionRequest of Seg:  {0}, at: {1}.", a_msgSeq, a_numMsg);
            }
            else
            {
                createRetransmissionDataConnector(retransmissionDataConnectorPrefix, this.remoteEP.ToString(), "");

                // Store the a list sequence numbers to find the recovery range in buffered msgs. 
                for (uint i = 0; i < a_numMsg; ++i) expSequence.Add(a_msgSeq + i);

                // Write history to avoid sending repeating unicast requests packets
                retransmissionHist.Add(a_msgSeq, (ushort)(a_numMsg));

                retransmissionTriggered = true;
                debugOut("[RESEND]==> Send retransmissionRequest of Seg:  {0}, at: {1}.", a_msgSeq, a_numMsg);
            }// end check retransmissionDataConnectorPrefix
        }

		private void processServerHandshakeMessage(byte[] a_data)
		{
			if(a_data != null && a_data.Length > 0)
			{
                debugOut("[MulticastDataDistributor:processServerHandshakeMessage] CURRENT SEQ:" + newSeq);                		
			}//end if a_data.Length > 0
		}//end method processServerHandshakeMessage

        /// <summary>
        /// Data from the RetransmissionDataConnector goes back through the normal sequence checks
        /// in processPacket.
        /// </summary>
        private void data_Retransmitted(object sender, PelvodexApiDataEventArgs e)
        {
            processPacket(new BinPacket(e.data));
        }

        /// <summary>
        /// a_connection_info is the multicast endpoint in host:port form, which
        /// RetransmissionDataConnector.initConnector splits on ':'; the handler is attached only
        /// after start has returned.
        /// </summary>
        private void createRetransmissionDataConnector(string a_connector_id, string a_connection_info, string a_remark)
        {
            retransmissiondataConnector = new RetransmissionDataConnector();
            retransmissiondataConnector.parentConnector = this;
            retransmissiondataConnector.connectorID = "re-" + a_connector_id + "-" + connections.Count;
            retransmissiondataConnector.start(retransmissiondataConnector.connectorID, a_connection_info.ToString(), this.remoteEP.ToString());
            retransmissiondataConnector.DataRetransmitted += new PelvodexApiDataEventHandler(data_Retransmitted);
        }//end method createMulticastDataRetransmissionConnector

        /// <summary>
        /// reconnectTimer is always created in InitializeComponent, so it is the only one that
        /// needs no null test; the other timers and the reader exist only after start.
        /// </summary>
        public override void forceDisconnect(bool disposing)
        {
			if ( reconnectTimer.isStarted )
				reconnectTimer.stop();
			if ( msgSeqCheckTimer != null && msgSeqCheckTimer.isStarted )
				msgSeqCheckTimer.stop();
			if ( performanceMonitorTimer != null && performanceMonitorTimer.isStarted )
				performanceMonitorTimer.stop();
			if ( reader != null )
				reader.disconnect();
        }

        // Monitor performance
        public void monitorPerformance()
        {
            // The timer ticks about once a second, and work happens only when the second of the
            // day is a multiple of 60; if no tick lands on that second, that minute goes
            // unreported.
            int l_second = (int)(DateTime.Now.TimeOfDay.TotalSeconds);

            if (l_second % 60 == 0)
            {
                debugOut("==> retransmission v 2.5");
                debugOut("==> retransmission triggered times: {0}. reRcv: {1}. discard pkt: {2}. pkt Buffered: {3}. re Buffered: {4} tried: {5}",
                            this.reTriggerCnt, this.reRcvCnt, this.discardPktCnt, pktBuffer.Count, expSequence.Count, this.tryBufferCnt);
                this.reTriggerCnt = 0;
                this.reRcvCnt = 0;
                this.discardPktCnt = 0;
                this.tryBufferCnt = 0;
                // The keys are logged before resetSeqLogic is called below, which happens on every
                // whole minute regardless of seqErr.
                if (pktBuffer.Count > 0) debugOut("==> pktBuffer keys: [ {0} ]", String.Join(",", pktBuffer.Keys));
                if (expSequence.Count > 0) debugOut("==> expSequence keys: [ {0} ]", String.Join(",", expSequence));
                // destory buffer list here...resetSeqLogic()
                resetSeqLogic();
            }          
        }

        /// <summary>
        /// Runs once a second through MsgSeqCheckTimer, and only while useBuffer and seqErr are
        /// both set. loopNearestUIntExpSeq chooses a replay start from newSeq, and 0 means no
        /// buffered packet can be used.
        /// </summary>
        public void checkMsgSeq()
        {
            if (this.useBuffer && seqErr) {
                expSeq = loopNearestUIntExpSeq(newSeq);
                this.tryBufferCnt++;

                // no more packet in buffered, clear the buffer and msg seq
                if (expSeq == 0)
                {
                    debugOut("[SEQ]==> no more packet in buffered, clear the buffer and msg seq...");
                    resetSeqLogic();

                    if (pktBuffer.Count != 0)
                        debugOut("[SEQ]==> [ERR] pktBuffer.Count is not 0. {0}", pktBuffer.Count);

                    return;
                }
                else
                { // packet in buffered
                    // seqErr is cleared before the replay so processMessage stops filtering;
                    // processPacket sets it again only when it buffers a new packet.
                    seqErr = false; // reset error flag
                    debugOut("[SEQ]==> Perform packets in buffer. exp {0}, buffered expSeq {1}. pktBuffer.Count: {2}", newSeq, expSeq, pktBuffer.Count);

                    // processPacket everything greater than or equal to 'expSeq'
                    var elements = from s in pktBuffer.Keys where s >= expSeq select s;
                    // Keys are replayed in ascending order because pktBuffer is sorted. A replayed
                    // packet is broadcast only if it now equals newSeq or lies at or below
                    // discardThreshold; one still ahead of newSeq finds itself in pktBuffer and is
                    // skipped. Each replay removes the front entry of expSequence.
                    foreach (uint entry in elements)
                    {                    
                        BinPacket pkt = pktBuffer[entry];
                        processPacket(pkt);
                        expSequence.RemoveAt(0);
                    }

                    if (retransmissionHist.ContainsKey(expSeq)) retransmissionHist.Remove(expSeq);    
                }       
                          
                // The start point is recomputed after the replay. When none remains and
                // tryBufferCnt + 10 exceeds maxTryBuffer, resetSeqLogic runs; with maxTryBuffer 30
                // that happens from the 21st attempt within a minute.
                expSeq = loopNearestUIntExpSeq(newSeq);
                // Ugly code, tmp fix for: possible leak in newSeq update if tryBufferCnt no get expSeq
                if (this.tryBufferCnt + 10 > this.maxTryBuffer && expSeq == 0) resetSeqLogic();
            }
        }
	}

    #region Timer
    /// <summary>
    /// Timer callback for the performance timer; the 1000 ms period is passed to TimerProcess in
    /// start, and each run calls monitorPerformance.
    /// </summary>
    public class MCDataConnPerformanceMonitorTimer : ITimerProcess
    {
        private MulticastDataConnector _conn;
        public MCDataConnPerformanceMonitorTimer(MulticastDataConnector a_conn)
        {
            _conn = a_conn;
        }

        public void run()
        {
            _conn.monitorPerformance();
        }

        public int getInterval()
        {
            return 0;
        }
    }
    #endregion

    /// <summary>
    /// Timer callback for msgSeqCheckTimer, whose 1000 ms interval is set in start; each run calls
    /// checkMsgSeq.
    /// </summary>
    public class MsgSeqCheckTimer : ITimerProcess
    {
        private MulticastDataConnector host;
        public MsgSeqCheckTimer(MulticastDataConnector a_host)
        {
            host = a_host;
        }

        public void run()
        {
            host.checkMsgSeq();
        }

        public int getInterval()
        {
            return 0;
        }
    }
}
