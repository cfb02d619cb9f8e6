/*
 * A TCP client connector: start gives it a new client ID and passes the connection info, with ';'
 * turned into '\n', to initConnector. initConnector splits that text into host and port and
 * connects through the base connect(). Incoming data frames are raised through
 * OnDataRetransmitted, and the reconnect timer calls connect again. KickOutDataConnector creates
 * one in debug builds as its slave link to serverName:listeningPort and sets autoReconnect on it.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;

using lib.log;
using lib.core;
using lib.strings;
using lib.util;
using lib.streaming;
using lib.message;
using obmeno.streaming;
using obmeno.pricefeed.Pelvodex.packetDefinition;

namespace obmeno.pricefeed.Pelvodex.connector
{
	public class TCPKickOutDataConnector : DataConnector
	{
		private HeaderMessageSocketReader reader;
		private System.ComponentModel.IContainer components;	//Required designer variable
		private bool _autoReconnect;
		private string _encryptKey;
		private TimerProcess reconnectTimer;

        public string loginTokenKey;
        public string loginTokenString;
        public string keepAliveMessage;

        public TCPKickOutDataConnector(IContainer container)
		{
			InitializeComponent();	//Windows Form Designer support
			container.Add(this);	//Setup the container link
		}//end constructor


		public TCPKickOutDataConnector()
		{
			InitializeComponent();	//Windows Form Designer support
		}//end constructor


        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.reconnectTimer = new TimerProcess( new KickOutReconnectTimer(this) );
		}

        /// <summary>
        /// The token block copies each field onto itself, so tokens set before start are kept and
        /// none are built when they are missing. Any exception, including one from a connection
        /// string without ':', is caught and only logged.
        /// </summary>
        public override void start(string a_connector_id, string a_connection_info, string a_remark)
		{
            try
            {
                debugOut("senderIP start:" + a_remark);

                string tmpStr = this.loginTokenKey;
                if (tmpStr != null && tmpStr.Length > 0)
                {
                    this.loginTokenKey = tmpStr;
                    tmpStr = this.loginTokenString;
                    this.loginTokenString = tmpStr;
                    tmpStr = this.keepAliveMessage;
                    this.keepAliveMessage = tmpStr;
                }
                this.ClientID = System.Guid.NewGuid().ToString();
                connectorID = a_connector_id;

                initConnector(a_connection_info.Replace(";", "\n"));
                debugOut("KO_distributor created...");
            }
            catch (Exception e)
            {
                debugOut(e.Message);
            }
        }//end method open

        /// <summary>
        /// start has already turned ';' into '\n', so "host:9000;" gives ipString "host" and
        /// portStr "9000\n". Text without ':' throws IndexOutOfRangeException at Split(':')[1].
        /// </summary>
        public override void initConnector(string a_remark)
        {            
            debugOut("connector socket start to connect...");
            
            ipString = a_remark.Split(':')[0];
            portStr = a_remark.Split(':')[1];

            debug_connection_info = a_remark;

            //Connect to Host
            connect();
        }//end method start

        public void forceToDispose(bool disposing)
        {            
            Dispose(disposing);
        }//end method Dispose

        protected override void Dispose(bool disposing)
        {            
            base.Dispose(disposing);
        }//end method Dispose

        /// <summary>
        /// Base disposal runs first; after that, the reader is closed only if one was assigned, and
        /// the reconnect timer is stopped and released.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (this.reader != null)
            {
                this.reader.close();
                this.reader.Dispose();                
            }

            if (this.reconnectTimer != null)
            {
                this.reconnectTimer.stop();
                this.reconnectTimer.Dispose();
            }

            debugOut("==> KickOut connector disposed...");
        }

        // Simple DMS for uni-cast socket
        private void debugOut(object a_msg, params object[] a_param)
        {
            // Every message is prefixed with ipString:portStr, so lines logged before
            // initConnector show whatever those fields held at that point.
            base.debugOut(ipString + ":" + portStr + "==> " + a_msg.ToStr(), a_param);            
        }//end method debugOut

		public bool autoReconnect
		{
			get{ return _autoReconnect; }
			set{ _autoReconnect = value; }
		}

		public string encryptKey
		{
			get{ return _encryptKey; }
			set{ _encryptKey = value; }
		}
        
		public override bool ensureConnected()
		{ 			
			return true;
        }

		private void reader_MessageReceived(object sender, HeaderMessageSocketReaderEventArgs e)
		{
			switch(e.subject)
			{
                // Data frames are raised through OnDataRetransmitted; other subjects are ignored.
                case HeaderMessageSocketReader.SUBJECT__DATA:
                    // Re-transmitted return packet shoud put into 'reTransmitted'
                    OnDataRetransmitted(e.content);
                break;
			}//end switch case
		}//end event reader MessageReceived

		private void reader_SocketDisconnected(object sender, HeaderMessageSocketReaderEventArgs e)
		{            
		}//end event reader SocketDisconnected

		public void sendKeepAlive()
		{
            send(new KeepAliveMessage().encode());
        }//end method sendKeepAlive

        /// <summary>
        /// Data is dropped without notice while isReady is false.
        /// </summary>
        public void sendToHost(byte[] a_data)
        {
            // send command            
            if (this.isReady)
                send(a_data);
        }

		/// <summary>
		/// Each run calls connect on the owning connector; the interval comes from the
		/// TimerProcess, since getInterval returns 0.
		/// </summary>
		public class KickOutReconnectTimer : ITimerProcess
        {
            private TCPKickOutDataConnector connector;

            public KickOutReconnectTimer(TCPKickOutDataConnector a_connector)
            {
                connector = a_connector;
            }

            public void run()
            {
                connector.connect();
            }

            public int getInterval()
            {
                return 0;
            }
		}//end class ReconnectTimer
    }//end class
}
