/*
 * A login screen that specialises UIViewLogin by overriding its hooks. Four of them return null:
 * the password-encryption, login, station-config user code and IP lookups. The password-change
 * hook reports DialogResult.OK without showing a dialog. The pre-main-form, after-login and
 * broadcast receiver setup and teardown hooks have empty bodies.
 */
#region USING =========================================================
using System.Windows.Forms;

using Microsoft.Win32;

using mts.client;
using obmeno.ui.usercontrol;

using lib.client;
using lib.common;
using lib.common.util;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.usercontrol;
using lib.ui.util;
using lib.userinfo;
using lib.util;
using lib.cache;

using lib.security;
using lib.streaming;
using LPF.Utility.EncryptionLib;
using Newtonsoft.Json.Linq;
#endregion ========================================================USING
namespace obmeno.ui
{
	public class ViewLogin : UIViewLogin
	{
		public ViewLogin()
			: base()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing) 
		{
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent() {
		}
        #endregion

        #region MTSTEC 용
        private void debugOut(object a_msg, params object[] a_param)
        {
        }


        /// <summary>
        /// Returns null for any site, login info, user and password; none of the arguments are
        /// read.
        /// </summary>
        protected override string getEncryptPassword(string a_site, SecurityServiceBeforeLoginInfo a_login_info, string a_user, string a_pwd)
        {
            return null;
        }

        /// <summary>
        /// Reports OK for every site without displaying a dialog to the user.
        /// </summary>
        protected override DialogResult showChangePasswordDialog(string a_site)
        {
            return DialogResult.OK;
        }

        //=================================================================
        //
        //ID 찾기 or password 찾기 
        //================================================================
        private void lblResetPwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        protected override void beforeMainFormLoad()
        {
        }

        /// <summary>
        /// Returns null regardless of site, station, language, credentials or the device flag, so
        /// no login info is produced here.
        /// </summary>
        protected override SecurityServiceLoginInfo login(
           string a_site,
           string a_station,
           string a_lang,
           string a_user,
           string a_pwd,
           bool a_loginUserDevice)
        {
            return null;
        }

        /// <summary>
        /// Returns null, so no user code is supplied for saving the station configuration.
        /// </summary>
        protected override string getUserCodeForSaveStationConfig()
        {
            return null;
        }

        protected override void afterLogin(SecurityServiceLoginInfo a_login_info)
        {
        }

        #region IP with Dropdown
        /// <summary>
        /// Returns null for every site; no address is resolved here.
        /// </summary>
        protected override string getIP(
           string a_site)
        {
            return null;
        }
        #endregion

  #region SERVER BROADCAST
        /// <summary>
        /// The broadcast receiver hooks have empty bodies, so no receiver is created here or
        /// released on teardown.
        /// </summary>
        protected override void initBroadcastReceiver()
        {
        }

        protected override void disposeBroadcastReceiver()
        {
        }

        /// <summary>
        /// Handles no broadcast messages; the body is empty.
        /// </summary>
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
        }

        #endregion

        #endregion        
    }
}
