/*
 * The main application window. Once the base form's initForm has run, it sets up two quote
 * connectors from client feature settings with per-host overrides, starts an optional auto-fill
 * listener, and attaches a broadcast receiver with a product cache refresh filter to the base
 * socket connector. A "SPAN" cache refresh message resets the product SPAN info cache, then
 * refreshes the portfolio page of each open client position view. On logout the connectors and
 * listener are disposed, one site writes an audit row, and the base logout runs last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using lib.util;
using lib.net;
using lib.ui;
using lib.ui.form;
using lib.app;
using lib.info;
using lib.streaming;

using obmeno.info;

namespace obmeno.ui
{
	public class MainForm : lib.ui.appform.UIMainForm
	{
		public obmeno.pricefeed.PriceQuoteConnector priceQuoteConnector;
		public obmeno.control.AFEAutoFillListener afeAutoFill;
		public obmeno.pricefeed.PriceQuoteConnector marketDepthQuoteConnector;

		private lib.streaming.BroadcastReceiver broadcastReceiver;
		private obmeno.streaming.ProductSPANCacheRefreshFilter productCacheFilter = 
				new obmeno.streaming.ProductSPANCacheRefreshFilter();
		
		private System.ComponentModel.IContainer components;

		#region constructor, initialization

		/// <summary>True once the main form is made (the screens opened before it set up nothing that needs it).</summary>
		public static bool IsMainFormInitialized()
		{
			return activeMainForm != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MainForm() 
		{
			this.InitializeComponent();
			// init runs after InitializeComponent, which sets WindowState to Normal, so the form
			// ends up maximized; swapping the two calls would leave it at Normal.
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{
			WindowState = FormWindowState.Maximized;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void connectSocketConnector()
		{
			// Each connector first takes its host and port from the feature and server settings. A
			// named host entry then overrides them field by field.
			this.priceQuoteConnector.maxPriceQuoteDataCacheSize =
				MTSClientInfo.CurrentFeature.PriceQuoteDataClientCacheSize;
			this.priceQuoteConnector.loginTokenKey =
				MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PriceQuoteLoginTokenKey;
			this.priceQuoteConnector.compressedPriceQuoteData =
				MTSClientInfo.CurrentFeature.CompressPriceQuoteData;
			this.priceQuoteConnector.hostName = MTSClientInfo.CurrentFeature.PriceQuoteServer;
			this.priceQuoteConnector.portNo = MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PortQuoteDistribution;
			// The "PF" entry replaces only the parts it fills in. A blank server name and port 0
			// keep both defaults. A name with port 0 replaces the host but keeps the setting's
			// port.
			HostInfo h = ClientInfo.getConnectHost("PF");
			if (!Library.isEmpty(h.serverName))
				this.priceQuoteConnector.hostName = h.serverName;
			if (h.servicePort > 0)
				this.priceQuoteConnector.portNo = h.servicePort;

			// The market depth connector shares the login token key but gets no cache size or
			// compression setting. Its overrides come from the "MDPF" entry, under the same
			// blank-name and port-zero rules.
			this.marketDepthQuoteConnector.loginTokenKey =
					MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PriceQuoteLoginTokenKey;
			this.marketDepthQuoteConnector.hostName = MTSClientInfo.CurrentFeature.MarketDepthQuoteServer;
			this.marketDepthQuoteConnector.portNo = MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PortMarketDepthQuote;
			h = ClientInfo.getConnectHost("MDPF");
			if (!Library.isEmpty(h.serverName))
				this.marketDepthQuoteConnector.hostName = h.serverName;
			if (h.servicePort > 0)
				this.marketDepthQuoteConnector.portNo = h.servicePort;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.priceQuoteConnector = new obmeno.pricefeed.PriceQuoteConnector(this.components);
			this.afeAutoFill = new obmeno.control.AFEAutoFillListener(this.components);
			this.marketDepthQuoteConnector = new obmeno.pricefeed.PriceQuoteConnector(this.components);
			this.broadcastReceiver = new lib.streaming.BroadcastReceiver(this.components);
			this.SuspendLayout();
			// 
			// priceQuoteConnector
			// 
			this.priceQuoteConnector.autoReconnect = true;
			this.priceQuoteConnector.parentControl = this;
			// 
			// marketDepthQuoteConnector
			// 
			this.marketDepthQuoteConnector.autoReconnect = true;
			this.marketDepthQuoteConnector.parentControl = this;
			// 
			// broadcastReceiver
			// 
			this.broadcastReceiver.autoRefreshFilterWhenRemove = false;
			this.broadcastReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_MessageReceived);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(632, 446);
			this.Name = "MainForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Normal;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initForm(object a_preload_cache)
		{
			// The base form is set up first. The quote connectors are configured before the
			// listener starts and before the receiver is bound.
			base.initForm(a_preload_cache);

			connectSocketConnector();
			// The auto-fill listener below starts only when its configured port is positive; port
			// 0 or a negative port leaves it idle.
			this.socketConnector.autoReconnectCount = MTSClientInfo.CurrentFeature.AutoSocketConnectorReconnectCount;
			// start auto fill listener
			if (MTSClientInfo.CurrentFeature.AFEAutoFillListenerPort > 0)
				this.afeAutoFill.startListening(MTSClientInfo.CurrentFeature.AFEAutoFillListenerPort);

			// The receiver reads from the same socket connector as the base form. ensureConnected
			// is called before the filter is set, so the filter is applied to a connected
			// receiver.
			broadcastReceiver.socketReceiver = socketConnector;
			broadcastReceiver.socketReceiver.ensureConnected();
			broadcastReceiver.setFilter(productCacheFilter, false);
		}
		#endregion

		#region event handler
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Lite builds get " (Lite)" appended to the title when the form loads.
			if (MTSClientInfo.isLiteVersion)
				this.Text = this.Text + " (Lite)";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void logout()
		{
			// Each dispose has its own try block, so a failure is passed to Library.errHandle and
			// the next dispose still runs.
			try
			{
				priceQuoteConnector.Dispose();
			}
			catch (Exception e)
			{
				Library.errHandle(this, e);
			}

			try
			{
				marketDepthQuoteConnector.Dispose();
			}
			catch (Exception e)
			{
				Library.errHandle(this, e);
			}

			try
			{
				afeAutoFill.Dispose();
			}
			catch (Exception e)
			{
				Library.errHandle(this, e);
			}

			// The audit row is written for this one site id only.
			if (lib.info.AppInfo.CurrentSecuritySession.site_id == "BRIBEVIK")
			{
				lib.data.Transaction tr = new lib.data.Transaction();
				lib.service.IDBEngine dbEngine =
					(lib.service.IDBEngine)lib.service.ObjectRepository.getServerService(
					lib.info.ServiceNames.DB_ENGINE);
				lib.service.ISecurityService securitySvc =
					(lib.service.ISecurityService)lib.service.ObjectRepository.getServerService(
					lib.info.ServiceNames.SECURITY);
				lib.data.AuditLogParameter aParam = new lib.data.AuditLogParameter();
				aParam.sys_user = lib.info.ClientInfo.CurrentLogonUser;
				// The logout time comes from the database engine, not the client clock.
				aParam.sys_updtime = dbEngine.getSysDateTime();
				lib.security.SecuritySession session =
					securitySvc.getLoginSession(lib.info.AppInfo.CurrentSecuritySession.site_id,
					lib.info.AppInfo.CurrentSecuritySession.session_id);
				// When no login session is found, the IP is left unset and the row is still
				// written.
				if (session != null)
					aParam.ip = session.ip;
				aParam.func_code = "MTS.Logout";
				aParam.action = "Logout";
				
				obmeno.data.BRIBEVIKAuditTrailLogger atlogger = new obmeno.data.BRIBEVIKAuditTrailLogger();
				System.Collections.Generic.List<lib.data.AuditLogParameter> auditParams = new System.Collections.Generic.List<lib.data.AuditLogParameter>();
				auditParams.Add(aParam);
				// A null statement from the logger means nothing is executed.
				lib.data.SqlStatementTransactionObject statement = atlogger.logAuditTrail(null, auditParams.ToArray());
				if (statement != null)
				{
					tr = new lib.data.Transaction();
					tr.addSqlStatement(statement);
					dbEngine.executeTransaction(tr);
				}
			}
			
			// The base logout runs only after the connectors are disposed and any audit row is
			// written.
			base.logout();
		}
		#endregion

		#region private method

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			// Messages that are not CacheRefreshMessage, or whose cacheType is not "SPAN", are
			// ignored.
			obmeno.streaming.CacheRefreshMessage msg = e.data as obmeno.streaming.CacheRefreshMessage;
			if (msg != null)
			{
				if (msg.cacheType == "SPAN")
				{
					debugOut("product span cache refresh message received");

					// The cache is reset before any view is refreshed.
					MTSClientInfo.resetProductSPANInfoCache();
					// The views are found through the static activeMainForm, not this instance.
					// Null entries are skipped.
					foreach (ViewClientPositionBase view in lib.ui.appform.UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(typeof(ViewClientPositionBase)))
					{
						if (view != null)
							view.refreshPortfolioPage();
					}
				}
			}
		}

		/// <summary>The address of the client's web host (setting ClientUrl).</summary>
		public static string CLIENT_URL_STRING
		{
			// When the setting is missing, an empty string is returned rather than null.
			get { return lib.info.ClientInfo.getSetting("ClientUrl") ?? ""; }
		}
	}
}
