/*
 * Larger 810 by 600 variant of a quote page view. It uses its own server setting for the inner
 * page but the same credential remark keys as the 610 by 400 view. initializeUI appends site,
 * language and the encoded user name and password to that inner URL. It then encodes it as the url
 * parameter of the wrapper page and navigates.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using lib.info;
using lib.ui;
using lib.command;
using lib.util;
using System.Collections;
using lib.report;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using lib.service;

namespace obmeno.ui
{
	using DebugLog = lib.util.DebugLog;
	using Library = lib.util.Library;
	using ObjectRepository = lib.service.ObjectRepository;
	using MTSClientInfo = obmeno.info.MTSClientInfo;
	using MTSCommonClientSetting = obmeno.info.MTSCommonClientSetting;
	using MTSClientServerSetting = obmeno.info.MTSClientServerSetting;
	/// <summary>
	/// Summary description for ViewPriceFeedFinet.
	/// </summary>
	[ComVisible(true)]
	public class ViewPriceFeedFinet_800_600 : ViewPriceFeed
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedFinet_800_600()
		{
			InitializeComponent();

			// The only size difference from the smaller view; the page itself comes from a
			// separate setting.
			init(810, 600);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();

			MTSCommonClientSetting clientSetting = MTSClientInfo.CurrentCommonClientSetting;

			// A separate setting lets the larger layout point at a different inner page.
			string url = clientSetting.ServerSetting.UrlRTQuotesFinet_800_600;
			ISecurityService service = ObjectRepository.getServerService(ServiceNames.SECURITY) as ISecurityService;			
			// A missing remark gives null through as string, which ends up as an empty parameter
			// value.
			System.Collections.IDictionary remarks = service.getUserRemarks();
			// User name and password are added encoded to the inner URL.
			url = url + "?site=" + AppInfo.CurrentSecuritySession.site_id + "&language=" + ClientInfo.CurrentLanguage + "&user=" + HttpUtility.UrlEncode(remarks["FINET_RTQUOTE_USER"] as string)
				+ "&password=" + HttpUtility.UrlEncode(remarks["FINET_RTQUOTE_PWD"] as string);
			// The wrapper address prefix is the same as the smaller view's; only the encoded inner
			// URL differs.
			string urlFinal = getBaseWebUrl() + clientSetting.ServerSetting.UrlRTQuotes 
				+ "?url=" + HttpUtility.UrlEncode(url);

			// Navigation occurs after base initialization; nothing is logged in this view.
			gotoURL(urlFinal);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Disposes the container created in InitializeComponent.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
