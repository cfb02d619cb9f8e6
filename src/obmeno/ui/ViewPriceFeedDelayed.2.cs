/*
 * A price view that loads a delayed quote web page picked by the client's language. The size comes
 * from a default or from a "width,height" string and is passed to the base class's init.
 * initializeUI fills in the language's URL template and wraps the result as an encoded url
 * parameter on the server's quote page. It then navigates there with gotoURL.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using System.Web;
using lib.info;
using lib.convert;
using obmeno.info;
using lib.ui.form;

namespace obmeno.ui
{
	/// <summary>
	/// ViewPriceFeedDelayed 的摘要描述。
	/// </summary>
	public class ViewPriceFeedDelayed : ViewPriceFeed
	{
        private System.ComponentModel.IContainer components;

		public ViewPriceFeedDelayed()
		{
			InitializeComponent();

            init(610, 390);  //default size 
		}

        public ViewPriceFeedDelayed(string a_size)
        {
            InitializeComponent();

            // The string must hold two comma-separated parts, e.g. "800,600" gives init(800, 600);
            // with no comma, index 1 is out of range.
            init(Library.toInt(a_size.Split(',')[0]), Library.toInt(a_size.Split(',')[1]));
        }

        //METHOD -------------------------------------------------------------------
        public override void initializeUI()
		{
            base.initializeUI();

            MTSCommonClientSetting sett = MTSClientInfo.CurrentCommonClientSetting;

            // initial the page URL for language
            string strURL = MTSClientInfo.CurrentFeature.UrlDelayQuote_big5;
            string Lang = ClientInfo.CurrentLanguage; 
            // The dictionary is empty, so convertTemplate receives no values to put into the
            // template.
            IDictionary dict = new Hashtable();           

            // The language codes are "eng", "big5" and "gb"; any other value falls back to the
            // English template.
            if(Lang == "eng")
            {
                strURL = TemplateConvertor.convertTemplate(MTSClientInfo.CurrentFeature.UrlDelayQuote_eng,dict);
            }
            else if(Lang == "big5")
            {
                strURL = TemplateConvertor.convertTemplate(MTSClientInfo.CurrentFeature.UrlDelayQuote_big5,dict);
            }
            else if(Lang == "gb")
            {
                strURL = TemplateConvertor.convertTemplate(MTSClientInfo.CurrentFeature.UrlDelayQuote_gb,dict);
            }
            else
            {
                strURL = TemplateConvertor.convertTemplate(MTSClientInfo.CurrentFeature.UrlDelayQuote_eng,dict);
            }
                        
            // UrlEncode keeps the target URL's own "?" and "&" characters inside the single url
            // query parameter of the server's page.
            string location = getBaseWebUrl() +  sett.ServerSetting.UrlRTQuotes + "?url=" +HttpUtility.UrlEncode(strURL);
            debugOut("on load url = " + location);
            
            gotoURL(location);
		}

        private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this,a_msg,a_param);
		}

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
