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
	/// <summary>
	/// Unicast connector for resent packets. Data frames are raised through OnDataRetransmitted to
	/// whoever subscribed.
	/// </summary>
	public class RetransmissionDataConnector : DataConnector
	{
		private HeaderMessageSocketReader reader;
		private System.ComponentModel.IContainer components;	//Required designer variable
		private bool _autoReconnect;
		private string _encryptKey;
		private TimerProcess reconnectTimer;

        public string loginTokenKey;
        public string loginTokenString;
        public string keepAliveMessage;

        public RetransmissionDataConnector(IContainer container)
		{
			InitializeComponent();	//Windows Form Designer support
			container.Add(this);	//Setup the container link
		}//end constructor


		public RetransmissionDataConnector()
		{
			InitializeComponent();	//Windows Form Designer support
		}//end constructor


        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.reconnectTimer = new TimerProcess( new ReconnectTimer(this) );
		}

        public override void start(string a_connector_id, string a_connection_info, string a_remark)
		{
            try
            {
                debugOut("==> Starting retransmission...");

                // When no token was set before start, the keep-alive and login token are built
                // from the Pelvodex setting group. That keep-alive text includes the configured
                // password.
                string tmpStr = this.loginTokenKey;
                if (tmpStr != null && tmpStr.Length > 0)
                {
                    this.loginTokenKey = tmpStr;
                    tmpStr = this.loginTokenString;
                    this.loginTokenString = tmpStr;
                    tmpStr = this.keepAliveMessage;
                    this.keepAliveMessage = tmpStr;
                }
                else
                {
                    this.keepAliveMessage = string.Format("{0}={1};pswd={2}", ClientSessionMessage.KEY__COUNTRY_CODE, SPDFCore.g_instance.config.getGroup(PelvodexApi.SETTING_GROUP_ID).getConfig(PelvodexApi.PARAM_COUNTRY_CODE), SPDFCore.g_instance.config.getGroup(PelvodexApi.SETTING_GROUP_ID).getConfig(PelvodexApi.PARAM_PASSWORD));
                    this.loginTokenKey = ClientSessionMessage.KEY__COUNTRY_CODE;
                    this.loginTokenString = SPDFCore.g_instance.config.getGroup(PelvodexApi.SETTING_GROUP_ID).getConfig(PelvodexApi.PARAM_COUNTRY_CODE);
                }
                // Each start gives the connector a new GUID as its client identifier.
                this.ClientID = System.Guid.NewGuid().ToString();
                connectorID = a_connector_id;

                // The ';' separators become newlines, so initConnector receives the address in
                // that form.
                initConnector(a_connection_info.Replace(";", "\n"));
                debugOut("==> retransmission completed...");
            }
            catch (Exception e)
            {
                // Any failure during start is only logged, so callers cannot tell that start
                // failed.
                debugOut(e.Message);
            }
        }//end method open

        public override void initConnector(string a_remark)
        {
            debugOut("retrasmission socket start to connect...");
            
            // Expects "host:port". Input with no ':' throws IndexOutOfRangeException at the port
            // step.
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

		/// <summary>
		/// Releases nothing of its own; both forceToDispose and Dispose(bool) leave it to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }//end method Dispose

        // Simple DMS for uni-cast socket
        private void debugOut(object a_msg, params object[] a_param)
        {
            // Every log line starts with the peer host and port. Before initConnector sets them,
            // both parts are empty.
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

        public void sendToHost(byte[] a_data)
        {
            // send command
            send(a_data);
        }

		/// <summary>
		/// Timer callback that reconnects the parent connector on each run.
		/// </summary>
		public class ReconnectTimer : ITimerProcess
        {
            private RetransmissionDataConnector connector;

            public ReconnectTimer(RetransmissionDataConnector a_connector)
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
