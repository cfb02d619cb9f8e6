/*
 * Subclass of the price feed view that loads a different quote page. In initializeUI it fills the
 * UrlOtherRTQuote template with the session's site id and the current language. The result is
 * URL-encoded as the url query parameter of the RTQuotes page, and that page is opened on the base
 * web URL. Both focus-key overrides return false, so focus keys are not handled here. Sizing and
 * status-text command handling are inherited from ViewPriceFeed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using lib.ui;
using lib.ui.appform;
using lib.info;
using lib.util;
using obmeno.info;

using System.Runtime.CompilerServices;

using lib.convert;
using mts.proxy;

using obmeno.control;
using lib.util.thread;

namespace obmeno.ui
{
	public class ViewPriceFeedOther : ViewPriceFeed
	{
		private System.ComponentModel.IContainer components = null;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedOther()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Sets the 610 by 390 default size, the same one the base constructor sets.
			init(610, 390);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedOther(string a_size)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent(); 
			
			// Parses "width,height" exactly as the base constructor does.
			init(Library.toInt(a_size.Split(',')[0]), Library.toInt(a_size.Split(',')[1]));
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();

			MTSCommonClientSetting csetting = MTSClientInfo.CurrentCommonClientSetting;

			String urlDelayQuote_big5 = MTSClientInfo.CurrentFeature.UrlDelayQuote_big5;

			String sLanguage = ClientInfo.CurrentLanguage;

			IDictionary dictionary = new Hashtable();

			// These two keys are the placeholders filled in the UrlOtherRTQuote template.
			dictionary.Add("site", AppInfo.CurrentSecuritySession.site_id);
			dictionary.Add("language", sLanguage);

			urlDelayQuote_big5 = TemplateConvertor.convertTemplate(MTSClientInfo.CurrentFeature.UrlOtherRTQuote, dictionary);

			// The final URL is the base web URL, then the RTQuotes path, then ?url= and the
			// encoded target. Encoding keeps the target's own ? and & inside the one query value.
			String sUrl = getBaseWebUrl() + csetting.ServerSetting.UrlRTQuotes + "?url=" + HttpUtility.UrlEncode(urlDelayQuote_big5);

			debugOut("on load url = " + sUrl);

			// Navigation happens after base.initializeUI has already hooked the status-text
			// handler.
			gotoURL(sUrl);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(Object a_msg, params Object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Returning false leaves every key to the browser page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isFocusPreviousKey(System.Windows.Forms.Keys keyData)
		{
			// focusing key is not applicable for this view.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isFocusNextKey(System.Windows.Forms.Keys keyData)
		{
			// focusing key is not applicable for this view.
			return false;
		}

		#region Windows Form Designer generated code
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		
	}
}
