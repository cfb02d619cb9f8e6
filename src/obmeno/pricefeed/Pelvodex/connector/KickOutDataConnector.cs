using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Threading;
using lib.core;
using lib.util;
using lib.message;
using obmeno.streaming;
using lib.streaming;
using obmeno.pricefeed.Pelvodex.distributor;
using obmeno.pricefeed.Pelvodex.packetDefinition;
using System.Web.Script.Serialization;
using lib.data;
using System.Linq;

namespace obmeno.pricefeed.Pelvodex.connector
{
	public class KickOutDataConnector : DataConnector
	{
        public KickOutDataDistributor distributor;
        public Dictionary<string, KickOutItem> userSessions;
        private HeaderMessageSocketReader reader;
        private System.ComponentModel.IContainer components;        
        private TimerProcess reconnectTimer;
        private int listeningPort;
        private string forwardConnInfo;
        private string remarkStr;
        private string serverName;
        private string urlGetCurrentSuspendUser;
        private string localAddressOut;        
        public string allowedExch;
        private int koCnt = 0;
        private int proCnt = 0;
        private int bctCnt = 0;
        private TimerProcess performanceMonitorTimer;
        private TimerProcess rebuildTimer;
        private TCPDataDistributor masterKODistributor;
        private TCPKickOutDataConnector slaveKOConnector;

        private JavaScriptSerializer serializer;

        public KickOutDataConnector(IContainer container)
		{
			InitializeComponent();	//Windows Form Designer support
			container.Add(this);	//Setup the container link
		}//end constructor


		public KickOutDataConnector()
		{
			InitializeComponent();	//Windows Form Designer support
        }//end constructor


		public override void start(string a_connector_id, string a_connection_info, string a_remark)
		{
			connectorID = a_connector_id;
			debugOut("connecting :: " + a_connection_info + " ...");

            remarkStr = a_remark.Unescape();			
			foreach (string l_pair in a_connection_info.Split(';'))
			{
				if (l_pair.StartsWith("listeningPort="))
                    listeningPort = l_pair.Length > 14 ? l_pair.Substring(14).ToInt() : l_pair.ToInt();
                if (l_pair.StartsWith("serverName="))
                    serverName = l_pair.Length > 11 ? l_pair.Substring(11) : l_pair;
                if (l_pair.StartsWith("urlGetCurrentSuspendUser="))
                    urlGetCurrentSuspendUser = l_pair.Length > 25 ? l_pair.Substring(25): l_pair;
                // Dynamically placed IP address requirement
                if (l_pair.StartsWith("localAddressOut="))
                    localAddressOut = l_pair.Length > 16 ? l_pair.Substring(16): l_pair;
                if (l_pair.StartsWith("allowedExch="))
                    allowedExch = l_pair.Length > 12 ? l_pair.Substring(12) : l_pair;
            }

            serializer = new JavaScriptSerializer();

            userSessions = new Dictionary<string, KickOutItem>();
            userSessions.Clear();

#if DEBUG
            // Connect to backup server in debug mode
            createSlaveKickOutDataConnector(a_connector_id, serverName + ":" + listeningPort.ToString(), "");
            slaveKOConnector.connect();
#else
            // Request set suspend from backup server, and rebuild list in SPDF PDF Servers
            sendRebuild();
#endif

            createKickOutDataDistributor(a_connector_id, listeningPort.ToString() + ";", "");            

			reader = new HeaderMessageSocketReader();
			reader.MessageReceived += new HeaderMessageSocketReaderEventHandler(reader_MessageReceived);
			reader.SocketDisconnected += new HeaderMessageSocketReaderEventHandler(reader_SocketDisconnected);

            performanceMonitorTimer = new TimerProcess(new KODataConnPerformanceMonitorTimer(this), 1000);
            performanceMonitorTimer.autoReset = true;
            performanceMonitorTimer.start();           
            
            // Listening for Stream Handler Message
            SPDFCore.g_instance.Pelvodex_data_ready_message += new EventHandler<PelvodexApiDataEventArgs>(broadcastKickOutMessage);           
            
            rebuildTimer = new TimerProcess(new KODataConnRebuildTimer(this), 6000 * 1000);
            rebuildTimer.autoReset = true;  // rebuild every 100 minutes
            rebuildTimer.start();
        }  

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();            
            this.reconnectTimer = new lib.util.TimerProcess();            
		}

		public override bool ensureConnected()
		{
			return true;
        }

		private void processMessage(byte[] l_data)
		{            
		}//end method processMessage

		private void reader_MessageReceived(object sender, HeaderMessageSocketReaderEventArgs e)
		{
		}//end event reader MessageReceived

		private void reader_SocketDisconnected(object sender, HeaderMessageSocketReaderEventArgs e)
		{
		}//end event reader SocketDisconnected

        private void sendKickOutMessage(KickOutMessage a_kickOutMessage)
        {
            string l_client_sess_idno = a_kickOutMessage.client_sess_idno;
            string l_user_id = a_kickOutMessage.userid;
            string userID = l_client_sess_idno + "_" + l_user_id;

            lock (userSessions)
            {
                if (!userSessions.ContainsKey(userID))
                {
                    // Store KO client to dictionary                 
                    userSessions.Add(userID, new KickOutItem(l_client_sess_idno, l_user_id, serverName));

                    debugOut("User login: {0}...", userID);
                }
                else
                {
                    koCnt++;

                    KickOutItem l_item = userSessions[userID];

                    if (l_item.isKickTimeOut)
                    {
                        debugOut("Get Login msg from {0} but in KO timeout", userID);
                        return;
                    }

                    l_item.isKickingOut = true;

                    if (l_item.ack)
                    {
                        l_item.message = a_kickOutMessage.encode();
                        debugOut("Get login msg from {0}. Sending KO msg...", userID);
                        distributor.broadcast(l_item.message);

                        l_item.counter = l_item.repeatTimes;
                    }

                    debugOut("KickOut counter : {0}", koCnt);
                }
            }

            if (string.IsNullOrEmpty(masterKODistributor.getRemoteHostname()))
                return;

            lock (SPDFCore.userSettingLock)
            {
                // Notify backup server to store ko status
                if (SPDFCore.g_instance.config.getGroup("SETTING").getBool("syncKO"))
                    masterKODistributor.broadcast((new KickOutMessage("LOGIN;"+a_kickOutMessage.client_sess_idno, a_kickOutMessage.userid)).encode());
            }
        }
		
		public override void forceDisconnect(bool disposing)
		{
			
		}//end method forceDisconnect

        // Monitor performance
        public void monitorPerformance()
        {
            int l_second = (int)(DateTime.Now.TimeOfDay.TotalSeconds);

            if (l_second % 60 == 0)
            {
                debugOut("==> Sliced KO: {0}", koCnt);
                debugOut("==> Sliced Probe: {0}", proCnt);
                debugOut("==> Sliced Broadcast: {0}", bctCnt);
                debugOut("==> userSessions size: {0}", userSessions.Count);

                koCnt = 0;
                proCnt = 0;
                bctCnt = 0;
            }
        }
#region create distributors
        private void createSlaveKickOutDataConnector(string a_connector_id, string a_connection_info, string a_remark)
        {
            slaveKOConnector = new TCPKickOutDataConnector();
            slaveKOConnector.parentConnector = this;
            slaveKOConnector.connectorID = "slaveKO-" + a_connector_id + "-" + connections.Count;
            slaveKOConnector.start(slaveKOConnector.connectorID, a_connection_info, a_remark);
            slaveKOConnector.autoReconnect = true;

            debugOut("==> Create slaveKOConnector completed...");
        }

        private void createMasterKickOutDataDistributor(string a_connector_id, string a_connection_info, string a_remark)
        {
            masterKODistributor = new TCPDataDistributor();
            masterKODistributor.parentConnector = this;
            masterKODistributor.connectorID = "masterKO-" + a_connector_id + "-" + connections.Count;
            masterKODistributor.start(masterKODistributor.connectorID, a_connection_info, a_remark);

            debugOut("==> Create KO Distributor: {0} completed...", a_connection_info);
        }
        
        private void createKickOutDataDistributor(string a_connector_id, string a_connection_info, string a_remark)
        {
            distributor = new KickOutDataDistributor();
            distributor.parentConnector = this;
            distributor.connectorID = "ko_" + a_connector_id + "-" + connections.Count;
            distributor.start(distributor.connectorID, a_connection_info + ";min=" + listeningPort, a_remark);
        }
#endregion
        private void broadcastKickOutMessage(object sender, PelvodexApiDataEventArgs e)
        {
            byte[] l_data = e.data;
            BinPacket l_msg = new BinPacket(l_data);

            if (l_msg.packetType == PacketDefinition.PKT_TYPE.KICK_OUT)
            {
                bctCnt++;

                KickOutMessage
                    l_kickOutMessage = new KickOutMessage(l_data);

                broadcastKickOutMessage(l_kickOutMessage);
            }          
        }

        private void broadcastKickOutMessage(KickOutMessage l_msg)
        {
            string l_client_sess_idno = l_msg.client_sess_idno;
            string l_user_id = l_msg.userid;
            string userID = l_client_sess_idno + "_" + l_user_id;

            lock (userSessions)
            {
                if (!userSessions.ContainsKey(userID))
                    return;

                KickOutItem l_item = userSessions[userID];
                l_item.counter = l_item.kickoutTimes;
                l_item.isKickingOut = true;
            }

            // For Debug
            if(string.IsNullOrEmpty(l_client_sess_idno))
                debugOut("[ERR]==> KO client_sess_idn is empty on broadCast. userSessions.Count={0}", userSessions.Count);
        }

        #region received export suspend user sql

        public void sendRebuild()
        {
            getCurrentSuspendUser();
        }

        private void sendRebuildMsg(List<KickOutItem> a_koItem)
        {
            debugOut("==> [Todo] Send rebuild to backup server..");
            // Send ko status to backup,
            if (SPDFCore.g_instance.config.getGroup("SETTING").getBool("syncKO"))
            {
                debugOut(">>>sendRebuildMsg... a_koItem.Count={0}", a_koItem.Count);
                if(!string.IsNullOrEmpty(masterKODistributor.getRemoteHostname()))
                    masterKODistributor.broadcast((new KickOutMessage("REBUILD;"+ string.Join(",", a_koItem))).encode());
            }
        }

        // Get all suspend user via http from backend
        private void getCurrentSuspendUser()
        {
            await_synchronized(SPDFCore.httpServicesLock, () =>
            {
                debugOut(">>>==> getCurrentSuspendUser() enter!!");
                DatabaseConnection l_dc = lib.core.Core.g_instance.instanceManager.getFactory<DatabaseConnection>().getInstance(SPDFCore.g_instance.config.getGroup("SETTING").getConfig("named_connection"));
                string rsp = l_dc.openURL(urlGetCurrentSuspendUser, "GET", new Dictionary<string, object>());

                try
                {
                    List<KickOutItem> l_KoListTemp = this.serializer.Deserialize<List<KickOutItem>>(rsp);

                    List<KickOutItem> l_userSessionTemp;
                    lock (userSessions)
                        l_userSessionTemp = userSessions.Values.ToList();  // Has KO olders ?
                    koCnt = l_userSessionTemp.Count;   // Restore koCnt        

                    debugOut("==> getCurrentSuspendUser completed. Suspend user Count: {0}", l_KoListTemp.Count);
                    debugOut("==> Is there any user keep at kick status? {0}", l_userSessionTemp.Count);                    

                    if (l_KoListTemp.Count > 0)
                    {
                        InvokeEx.thread(() =>
                        {
                          lock (userSessions)
                          {
                            l_KoListTemp.ForEach(k =>
                            {
                                string userID = k.client_sess_idno + "_" + k.userid;

                                // Add new suspend user to userSessions
                                if (!userSessions.ContainsKey(userID))
                                    userSessions.Add(userID, new KickOutItem(k.client_sess_idno, k.userid, serverName));
                                                              
                            });

                            koCnt = userSessions.Count;

                            debugOut("==> Total Login user: {0}", userSessions.Count);

                            // Restore orig settings
                            l_userSessionTemp.ForEach(k =>
                            {
                                string userID = k.client_sess_idno + "_" + k.userid;

                                // Restore original isKickingOut
                                if (userSessions.ContainsKey(userID))
                                    userSessions[userID].isKickingOut = k.isKickingOut;
                            });

                            sendRebuildMsg(userSessions.Values.ToList());
                          }
                        });
                    }
                }
                catch(Exception e)
                {
                    debugOut("[ERR]==> getCurrentSuspendUser Error: {0}", e);
                }

                debugOut(">>>==> getCurrentSuspendUser() leave!!");

            });
        }
        #endregion received export suspend user sql
    }

#region Timer
    public class KODataConnPerformanceMonitorTimer : ITimerProcess
    {
        private KickOutDataConnector _conn;
        public KODataConnPerformanceMonitorTimer(KickOutDataConnector a_conn)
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

    public class KODataConnRebuildTimer : ITimerProcess
    {
        private KickOutDataConnector _conn;
        public KODataConnRebuildTimer(KickOutDataConnector a_conn)
        {
            _conn = a_conn;
        }

        public void run()
        {
            _conn.sendRebuild();
        }

        public int getInterval()
        {
            return 0;
        }
    }
#endregion
}
