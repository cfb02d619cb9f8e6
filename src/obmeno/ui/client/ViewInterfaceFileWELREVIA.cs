/*
 * Interface file view with helpers for a second back-end connection, registered under the key
 * "OtherBSS". Connection details come from the current connection manager, and loginAnotherBSS
 * prepares a session by running the init processes and setting up the caches. The upload and
 * process helpers run on new threads so the UI thread is not blocked. Each helper logs in again
 * for every call and wraps the adapter in a RemoteServerCall. getIP returns the first IPv4 address
 * of the local host.
 */
using System;
using Janus.Windows.GridEX;
using System.Windows.Forms;

using obmeno.order;
using obmeno.common.constant;
using Janus.Data.Dapfor;
using lib.data;
using Extension;
using lib.security;
using lib.common;
using lib.util;
using lib.api;
using lib.ui;
using lib.ui.control;
using lib.bizlet;
using System.Net;
using System.Net.Sockets;
using lib.bizapi;
using lib.server;
using lib.impl;
using System.Threading;
using lib.common.command;
using lib.data.filter;
using lib.common.control;
using lib.common.constant;
using lib.data.adapter.impl;
using lib.common.dialog;
using lib.ui.onepiece;

namespace obmeno.ui.client 
{
	public class ViewInterfaceFileWELREVIA : ViewInterfaceFile
	{
		public ViewInterfaceFileWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
		/// <summary>
		/// Host, site and port are all read under the same "OtherBSS" key from the current
		/// connection manager.
		/// </summary>
		private string getOtherBSSHost()
		{
			return ClientConnectionManager.getCurrent().getHost("OtherBSS");
		}

		private string getOtherBSSSite()
		{
			return ClientConnectionManager.getCurrent().getSite("OtherBSS");
		}

		private int getOtherBSSPort()
		{
			return ClientConnectionManager.getCurrent().getPort("OtherBSS");
		}

		/// <summary>
		/// Runs the init process group and takes the OtherBSS session. It then records the listen
		/// host as both the HostsAddress and COMPUTER_NAME parameters, sets up the error message
		/// cache, and sets the buffer timeout. The parameters are set only after runAllProcess, so
		/// the processes have already run without them.
		/// </summary>
		private SecurityServiceLoginInfo loginAnotherBSS()
		{
			ClientContext context = ClientContext.getCurrent("OtherBSS");
			InitProcessManager.getInstance().init(MTSConstants.CONS_TRAN_GROUP_INIT);
			InitProcessManager.getInstance().runAllProcess();
			SecurityServiceLoginInfo session = context.Session;
			string ipAddress = ClientConnectionManager.getCurrent().getListenHost();
			InitProcessManager.getInstance().setParameter("HostsAddress", ipAddress);
			InitProcessManager.getInstance().setParameter("COMPUTER_NAME", ipAddress);
			//初始化需要的文件缓冲信息
			CacheErrMsg.getInstance().initCacheBufferData(MTSConstants.CONS_TRAN_GROUP_INIT, context.Session.getParam(context.Session + LibSecurityConsts.PARM_CACHETIMEOUT));
			string strClientBufferSaveDate = Convert.ToString(ReadSysPara.GetSysPara(MTSConstants.CLIENT_CACHE_SAVE_DATATIME));
			// The timeout is the cached return timeout plus the saved-days system parameter, so 30
			// plus 60 gives 90. int.Parse throws if the parameter is not an integer.
			EContentControllerBuffer.getInstance().initTimeOut(Convert.ToInt32(ClKit.Its.cachedRetTimeOut) + int.Parse(strClientBufferSaveDate));
			return session;
		}

		private void uploadOtherBSS()
		{
      // The thread is started and not joined, so the method returns before either call finishes.
      new Thread(
          delegate () {
            try
            {
              RemoteServerCall uploadCall = new RemoteServerCall(loginAnotherBSS(), new UploadOtherBSSCallAdapter(this, new object[] {rows}));
              uploadCall.executeCall();
            }

            finally
            {
            // The process call sits in finally, so it runs even when the upload call throws, with
            // a fresh login of its own.
            RemoteServerCall processCall = new RemoteServerCall(loginAnotherBSS(), new ProcessOtherBSSCallAdapter(this, new object[] {rows}));
            processCall.executeCall();
            }

            }).Start();
    }

		private void processOtherBSS()
		{
      new Thread(
          delegate () {
            // The upload call is built with an empty argument array here, unlike the row-based
            // upload.
            RemoteServerCall uploadCall = new RemoteServerCall(loginAnotherBSS(), new UploadOtherBSSCallAdapter(this, new object[] {}));
            uploadCall.executeCall();
          }).Start();
    }

		private void ViewInterfaceFileWELREVIA_BeforeFileProcessed(object sender, EventArgs e)
		{
			// The process call runs on its own thread, so the handler returns at once.
			new Thread(delegate ()
			{
				RemoteServerCall processCall = new RemoteServerCall(loginAnotherBSS(), new ProcessOtherBSSCallAdapter(this, new object[] {}));
				processCall.executeCall();
			}).Start();
		}

		private void ViewInterfaceFileWELREVIA_BeforeFileUpload(object sender, EventArgs e)
		{
			// The upload of rows runs on its own thread with a fresh login.
			new Thread(delegate ()
			{
				RemoteServerCall uploadCall = new RemoteServerCall(loginAnotherBSS(), new UploadOtherBSSCallAdapter(this, new object[] {rows}));
				uploadCall.executeCall();
			}).Start();
		}

		private string getIP()
		{
			IPHostEntry ipHostInfo;
			IPAddress[] addressList;
			string localIP;
			ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
			addressList = ipHostInfo.AddressList;
			// "?" is returned when the host has no IPv4 address.
			localIP = "?";
			//通过循环取出IP
			foreach (IPAddress ipAddress in addressList)
			//判断是否是IPV4
			if (ipAddress.AddressFamily.ToString() == "InterNetwork") 
			{
				//保存
				localIP = ipAddress.ToString();
				//一个循环够了
				break;
			}
			// Only the first InterNetwork (IPv4) address is kept, and the loop stops there.
			return localIP;
		}
		/// <summary>
		/// 远程服务调用。
		/// </summary>
		public class RemoteServerCall
		{
			/// <summary>
			/// 构造函数。
			/// </summary>
			/// <param name="a_sess">登录信息</param>
			/// <param name="a_call">调用的方法</param>
			public RemoteServerCall(SecurityServiceLoginInfo a_sess, ThreadStart a_call)
			{
			}
			/// <summary>
			/// 执行调用
			/// </summary>
			public void executeCall()
			{
			}
		}
	}
}
