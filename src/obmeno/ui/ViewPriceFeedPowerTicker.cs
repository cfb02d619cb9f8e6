/*
 * A price-feed view that, when its UI initializes, builds a relative quotes-page address carrying
 * the site, language and two values from the user's security remarks. It then URL-encodes that
 * address as the `url` query parameter of the configured quotes address and navigates there. The
 * constructor runs InitializeComponent before passing 660 and 410 to init.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using lib.client;
using lib.util;
using lib.service;
using lib.info;

using obmeno.info;
using lib.data;
using System.Web;


namespace obmeno.ui
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ViewPriceFeedPowerTicker : obmeno.ui.ViewPriceFeed
    {
        private System.ComponentModel.IContainer components;

        public ViewPriceFeedPowerTicker()
        {
            InitializeComponent();
            init(660, 410);
        }

        #region debug tools

        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }
        #endregion

        #region client init

        public override void initializeUI()
        {

            // The base initialization runs before this view builds its address.
            base.initializeUI();

            MTSCommonClientSetting setting = MTSClientInfo.CurrentCommonClientSetting;
            string sUrl = "/mts.web/RTQuotes_PowerTicker.aspx";

            // Security
            ISecurityService service = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
            // The remarks are cast to IDictionary below; a missing key yields null via `as
            // string`, UrlEncode returns null, and the parameter ends up empty.
            object user_remark = service.getUserRemarks();

            // Only the user and password values are encoded here; site and language are appended
            // as they are.
            sUrl = sUrl

                + "?site=" + AppInfo.CurrentSecuritySession.site_id
                + "&language=" + ClientInfo.CurrentLanguage
                + "&user=" + HttpUtility.UrlEncode(((System.Collections.IDictionary)user_remark)["PTICKER_RTQUOTE_USER"] as string)
                + "&password=" + HttpUtility.UrlEncode(((System.Collections.IDictionary)user_remark)["PTICKER_RTQUOTE_PWD"] as string);

            // The whole inner address is encoded again, so its `?` and `&` stay inside the single
            // `url` value (e.g. `?site=` becomes `%3fsite%3d`).
            String strURL = this.getBaseWebUrl() + setting.ServerSetting.UrlRTQuotes + "?url=" +  HttpUtility.UrlEncode(sUrl);


            // The logged address leaves out the query, so the remark values are not written out.
            debugOut("on load url = " + this.getBaseWebUrl() + setting.ServerSetting.UrlRTQuotes);
            this.gotoURL(strURL);
        }



        #endregion

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal; the base Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




    }
}
