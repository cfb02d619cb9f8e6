/*
 * Runs the application's main window. Its Load handler starts the broadcast receiver and the
 * validator loader while a busy counter is shown. The receiver's messages then drive the
 * connection status panel and the alert line. initForm applies the optional loading style and menu
 * bar before the base setup, then opens the taskbar and sets a title built from the product name
 * and client version. Toolbar handlers open dialogs or toggle the saved shortcut file, and logout
 * sends a broker IP query before the base logout runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using obmeno.order;
using Dapfor.Win32;
using lib.core.LocalSetting;
using System.IO.Pipes;
using lib.floor.Veltevel.Joc;
using lib.ui.form;
using lib.util.diagnostic;
using Loader = mts.core.ValidatorLoader;
using lib.ui.appform;
using lib.client.message;
using bsmart.management;
using bsmart.common;
using lib.streaming;
using System.Net.NetworkInformation;
using Ping = System.Net.NetworkInformation.Ping;
using Microsoft.Win32;

namespace obmeno.ui
{
	public class MainForm : UIMainForm
	{
        public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        private void init()
        {
            // Entries come in groups of four: key, status text, colour and caption. The keys "Cor"
            // and "MD" are the ones the broadcast handler passes to setStatus, so a key renamed
            // here must be renamed there too.
            this.spnConnStatus.setStatusList(new String[]{
				"Cor",		"Connected",	Color.ForestGreen.ToString(),	"Connection",
				"Cor",		"Broken",		Color.Red.ToString(),			"Connection",
				"MD",		"Active",		Color.ForestGreen.ToString(),	"MarketData",
				"MD",		"Inactive",		Color.Red.ToString(),			"MarketData",
			});
        }

		private void connectSocketConnector()
        {
            // The NMIP client is fetched by the connector's message index, and the receiver below
            // is built on it.
            bsmart.management.NMIPClient l_client = mw.mgr.getNMIPClient(obmeno.core.UserSocketConnector.MESSAGE_NMIP_INDEX);
            broadcastReceiver = new BroadcastReceiver(l_client, BroadcastReceiver.BROADCAST);
            // Both handlers are attached before start(), so no message or disconnect raised after
            // the receiver starts can go unheard.
            broadcastReceiver.MessageReceived += new EventHandler<BroadcastReceiverEventArgs>(this.broadcastReceiver_MessageReceived);
            broadcastReceiver.Disconnected += new EventHandler<BroadcastReceiverEventArgs>(this.broadcastReceiver_Disconnected);
            broadcastReceiver.start();
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MainForm
			// 
			this.Name = "MainForm";
            this.ResumeLayout(false);

		}
        #endregion
		public override void initForm(Object a_preload_cache)
		{
            // The loading style opens only when the setting equals 1 and createLoadingPage returns
            // true for the logo window's display name.
            if (mw.mgr.Setting.getConfig().IsApplyStyle == 1 && win.createLoadingPage(typeof(MainForm), mw.mgr.Right.getWindowDisplayName(mw.menuConditionUserGroup, "X_BSMART_LOGO")))
            {
                win.loadCurrentModal(typeof(MainForm)).openWindowStyle(1);
            }
			if(mw.mgr.Right.isWindowVisibleInMainMenu(mw.menuConditionUserGroup, "X_BSMART_LOGO"))
			{
				// The menu bar is built with the splash turned off, and only when the logo window
				// is visible in the main menu for the user's group.
				lib.core.catalog.MenuSetting l_setting = new lib.core.catalog.MenuSetting("");
				l_setting.ShowSplash = false;
				l_setting.initializeMenuBar();
			} 
            mw.doDebug(DebugLevel.MEMO, "Load System Shortcuts");
            // The base setup runs after the style and menu steps above and before the taskbar is
            // opened.
            base.initForm(a_preload_cache);

            mw.openTaskbar(TaskbarManager.MODE.MODE_EXTENDING, true);

            // The title reads the product name followed by version and build number in brackets.
            // For example, version "4.1" and build "207" give "Name (4.1.207)".
            this.Text = BrandingManager.Instance(mw.mgr).BrandingInformation.ProductName 
						+ " (" + this.mw.mgr.Api.ClientInfo.version + "." + this.mw.mgr.Api.ClientInfo.buildno + ")";
		}

		private void SPLockWin_ActionPerformed(object sender, System.EventArgs e)
		{
			mw.openDialogForm(typeof(LockScreenDialog),
				new LockScreenDialogArgs(mw.mgr.User.UserId), this);
		}

		private void SPSaveF_ActionPerformed(object sender, System.EventArgs e)
		{
            // The shortcut file acts as a toggle: when one exists it is deleted, otherwise the
            // current list is written out.
            if (mw.mgr.ShortCut.hasFileData())
            {
                mw.mgr.ShortCut.deleteFile();

                mw.setMsgPanelRedMsg("Shortcut list deleted.");
            }
            else
            {
                mw.mgr.ShortCut.saveToFile();

                mw.setMsgPanelRedMsg("Shortcut list kept.");
            }
		}

		private void SPSaveO_ActionPerformed(object sender, System.EventArgs e)
		{
			// An order list with no tables stops here with error 1021.
			if(mw.mgr.OrderHelper.getOrderListData().Tables.Count == 0)
			{
				mw.errorBox(1021);
				return;
			}
			//elite function not available for general user
			mw.errorBox(1021);
			return;
		}

		private void SPConnStatus_ActionPerformed(object sender, System.EventArgs e)
		{
			mw.openDialogForm(typeof(ConnectionStatusDialog), null);
		}

		private void SPHelp_ActionPerformed(object sender, System.EventArgs e)
		{
			mw.openDialogForm(typeof(HelpDialog), null);
		}

		// Event handling
		private void MainForm_Load(object sender, System.EventArgs e)
		{
            // MAIN APPLICATION STARTUP PROCESS
            setMsgPanelBusyCounter(true);
            // The receiver is connected before the validator loader starts. The busy counter set
            // just before is cleared only after both steps and the panel message reset.
            connectSocketConnector();
            initValidatorLoader();
            setMsgPanelMsg();
            setMsgPanelBusyCounter(false);
		}

        private void checkIP()
        {
            SendHandler l_sender = new SendHandler(mw);
            l_sender.Method = "GET";
            l_sender.Target = "remote_broker_ip";
            l_sender.add("resolver", "XRESOLVER0980");
            l_sender.add("cmd", "REMOTE_BROKER_IP");
            l_sender.add("user_id", this.mw.mgr.User.UserId);
            l_sender.send();
        }

        protected override void logout()
        {
            // The query reads the current user id, so it is sent before base.logout() runs.
            checkIP();
            base.logout();
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
            mw.doDebug(DebugLevel.L2VERBOSE, this.GetType().ToString(), "", a_msg, a_param);
        }

        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
            // Every received batch is logged to the message panel before its command is inspected,
            // so messages with unmatched commands are still logged.
            logMessages(spnMsgLog, e.m_messages);

			// A status message updates one panel entry: TransactionServer maps to "Cor" and
			// PriceFeedServer to "MD", while any other client type changes nothing. The handler
			// returns in every case.
			if (e.m_message.Header( "command" ).Equals( "NMIP_STATUS" ))
			{
				if (e.m_message.Line(0).getString( "client_type" ).Equals("TransactionServer"))
				{
					spnConnStatus.setStatus("Cor", e.m_message.Line(0).getString( "last_status" ));
				}
				else if (e.m_message.Line(0).getString( "client_type" ).Equals("PriceFeedServer"))
				{
					spnConnStatus.setStatus("MD", e.m_message.Line(0).getString( "last_status" ));
				}
			

				return;
			}
			if (e.m_message.Header( "command" ).Equals( "QUERY" ))
			{
				// Only a QUERY aimed at pfds_alert that carries a message header becomes an alert;
				// other QUERY messages are ignored.
				if (e.m_message.Header( "target" ).Equals( "pfds_alert" ))
				{	
					String l_msg = "";

					if (e.m_message.Header( "message" ) != null)
					{
						l_msg = e.m_message.Header( "message" );
						addAlertMsg(l_msg);

						return;
					}

				}
			}
        }


        public override void addAlertMsg(string a_msg)
        {
            // Empty text goes to the red message line, and any other text goes to the error line.
            if (Utilities.isEmpty(a_msg))
            {
                setMsgPanelRedMsg(a_msg);
            }
            else
            {
                setMsgPanelErrMsg(a_msg);
            }
        }

        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private bool compareVersion(string version1, string version2)
        {
            try
            {
				// A positive result from the utility shows error 1034 and returns false. Zero
				// returns true. A negative result shows error 1032 and returns false.
				int l_bsmart_comapare = mw.mgr.utilities.compareVersion(version1, version2);
                if (l_bsmart_comapare > 0)
                {
                    mw.errorBox(1034);
                    return false;
                }
                else if (l_bsmart_comapare == 0)
                {
                    return true;
                }
                else if (l_bsmart_comapare < 0)
                {
                    mw.errorBox(1032);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // If the comparison throws, error 1032 is shown, but the method falls through and
                // returns true.
                mw.errorBox(1032);
            }
            return true;
        }

        private string GetVersionFromRegistry()
        {
            string l_curr_ver = null;
            try
            {
                // Both hives are read under the same path, built from the upper-cased credential
                // name: CurrentUser first, then LocalMachine.
                RegistryKey l_reg = Registry.CurrentUser.OpenSubKey("Software\\Bsmart\\" + obmeno.common.credential.name.ToUpper() + "\\SystemSetting", false);
                if (l_reg != null)
                {
                    l_curr_ver = (string)l_reg.GetValue("SystemVersion");
                    l_reg.Close();
                }
                // When the LocalMachine key exists, its value replaces the CurrentUser one. This
                // happens even when GetValue returns null there because the value is missing.
                l_reg = Registry.LocalMachine.OpenSubKey("Software\\Bsmart\\" + obmeno.common.credential.name.ToUpper() + "\\SystemSetting", false);
                if (l_reg != null)
                {
                    l_curr_ver = (string)l_reg.GetValue("SystemVersion");
                    l_reg.Close();
                }
            }
            catch(Exception e)
            {
                // A failure while reading leaves the result at whatever was read so far, possibly
                // null, and shows a message asking for a manual update.
                mw.errorBox("Online application cannot retrieve version number from windows registry. Please update new version manually. ");
            }

            return l_curr_ver;
        }
	}
}
