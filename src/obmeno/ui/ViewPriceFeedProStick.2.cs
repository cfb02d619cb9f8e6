/*
 * Builds the address of a real-time quotes web page for the signed-in user and hands it to the
 * inherited browser view when the UI is initialized. initializeUI first runs the base
 * initialization, then asks the security service for the user's remarks. It appends the site id,
 * the current language and the remark stored under PSTICK_RTQUOTE_USER as query parameters to a
 * fixed page path. That whole path is then URL-encoded and passed as the url parameter of the
 * configured RTQuotes address. The constructor creates the designer components before calling the
 * inherited init with a fixed size.
 */
namespace obmeno.ui {
    using System.Collections;
    using lib.ui.appform;
    using System.Windows.Forms;
    using lib.util;
    using lib.info;
    using lib.ui;
    using lib.exception;
    using lib.service;
    using obmeno.info;
    using System.Web;

    /// <summary>
    /// pass param of RTQuotes
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ViewPriceFeedProStick : ViewPriceFeed {

        /// <summary>
        /// 設計工具所需的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ViewPriceFeedProStick ()
            : base() {

            InitializeComponent();
            // Runs after InitializeComponent so the designer container already exists; both
            // numbers are passed unchanged to the inherited init.
            init(615,390);
        }

        /// <summary for="PriceFeedView.debugOut">
        /// 輸出除錯信息
        /// </summary>
        private void debugOut (object a_msg,params object[] a_param) {
            Library.debugOut(this,a_msg,a_param);
        }

        /// <summary>
        /// init the parameter of AppServerController when login
        /// </summary>
        public override void initializeUI () {
            base.initializeUI();
            // initialize service
            MTSCommonClientSetting commonClientSetting = MTSClientInfo.CurrentCommonClientSetting;
            string path = "/mts.web/RTQuotes_ProStick.aspx";
            // initialize web URL
            ISecurityService service = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
            //url of rtquotes
            IDictionary result = service.getUserRemarks();
            // The inner query values are joined with plain concatenation; they are protected only
            // by the single encoding step below.
            path=path+"?site="+AppInfo.CurrentSecuritySession.site_id
                + "&language="+ ClientInfo.CurrentLanguage
                + "&user="+result["PSTICK_RTQUOTE_USER"];
            // Example: site S1 and language en give
            // /mts.web/RTQuotes_ProStick.aspx?site=S1&language=en&user=..., and encoding turns its
            // ? and & into part of one url value instead of extra outer parameters.
            string url = getBaseWebUrl()
                + commonClientSetting.ServerSetting.UrlRTQuotes
                + "?url=" + HttpUtility.UrlEncode(path);

            debugOut("on load url = " + url);
            gotoURL(url);
        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
