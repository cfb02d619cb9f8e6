/*
 * A DataConnector subclass whose state centres on a handshake: a HandshakeMessageSocketReader, a
 * byte-to-char server status table, a byte handshake counter and the last HShakeMsg. It can be
 * created alone or through a component container, and two TimerProcess fields hold a reconnect
 * timer and a handshake-processing timer. The nested ProcessHandshakeTimer wraps one connector for
 * use as an ITimerProcess with an interval of 100.
 */
namespace obmeno.pricefeed.Pelvodex.connector
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using lib.util;
    using lib.core;
    using lib.streaming;
    public class HandshakeDataConnector : DataConnector
    {
        private HandshakeMessageSocketReader reader;

        private System.ComponentModel.IContainer components = null;
        private TimerProcess reconnectTimer;
        private TimerProcess processHandshakeMsgTimer;

        /// <summary>
        /// Created empty with the connector, so lookups before any entry is added find nothing.
        /// </summary>
        private Dictionary<byte, char> serverStatusDict = new Dictionary<byte, char>();
        /// <summary>
        /// A byte, so the count runs from 0 to 255.
        /// </summary>
        private byte handshakeCount;
        public HShakeMsg handshakeMsg;

        /// <summary>
        /// Runs the parameterless constructor first, then adds the connector to the container; the
        /// container then owns it.
        /// </summary>
        public HandshakeDataConnector(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);
        }

        public HandshakeDataConnector()
        { }

        #region Implementation


        public override void start(string a_connector_id, string a_connection_info, string a_remark)
        { }


        ///<summary>Designer supported methode. Avoid using the code editor to alter the contents of this methode</summary>
        private void InitializeComponent()
        {
        }

        /// Connect to the server.
        public override bool ensureConnected()
        { return true; }

        private void processMessage(byte[] l_data, bool l_retran = false)
        {
        }

        // New message reader
        void reader_MessageReceived(object sender, DataMessageSocketReaderEventArgs e) { }

        // Connection Hang/Closed by server
        private void reader_SocketDisconnected(object sender, DataMessageSocketReaderEventArgs e) { }

        public void processHandshakeMsg() { }

        #endregion Implementation

        #region Timers

        /// <summary>
        /// Keeps a HandshakeDataConnector and not the base type, so run() can reach members such as
        /// processHandshakeMsg.
        /// </summary>
        public class ProcessHandshakeTimer : ITimerProcess
        {
            HandshakeDataConnector host;

            public ProcessHandshakeTimer(HandshakeDataConnector a_host)
            {
                host = a_host;
            }

            public void run()
            {
            }

            public int getInterval()
            {
                return 100;
            }
        }

        #endregion
    }
}
