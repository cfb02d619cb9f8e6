using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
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
	using Library = lib.util.Library;
	using ObjectRepository = lib.service.ObjectRepository;
	using DebugLog = lib.util.DebugLog;
	using MTSClientInfo = obmeno.info.MTSClientInfo;
	using MTSCommonClientSetting = obmeno.info.MTSCommonClientSetting;
	using MTSClientServerSetting = obmeno.info.MTSClientServerSetting;
	/// <summary>
	/// Summary description for ViewPriceFeedAFE.
	/// </summary>
	[ComVisible(true)]
	public class ViewPriceFeedAFE : ViewPriceFeed
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedAFE()
		{
			InitializeComponent();

			// Fixed view size for this feed.
			init(615, 390);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();

			MTSCommonClientSetting clientSetting = MTSClientInfo.CurrentCommonClientSetting;

			// Inner path is fixed here, not read from the server setting as in the other feed
			// views.
			string url = "/mts.web/RTQuotes_AFE_smx.aspx";
			ISecurityService service = ObjectRepository.getServerService(ServiceNames.SECURITY) as ISecurityService;			
			System.Collections.IDictionary remarks = service.getUserRemarks();
			// User name and password come from the AFE user remarks and are added encoded to the
			// inner URL.
			url = url + "?site=" + AppInfo.CurrentSecuritySession.site_id + "&language=" + ClientInfo.CurrentLanguage + "&user=" + HttpUtility.UrlEncode(System.Convert.ToString(remarks["AFE_RTQUOTE_USER"]))
				+ "&password=" + HttpUtility.UrlEncode(System.Convert.ToString(remarks["AFE_RTQUOTE_PWD"]));
			// The whole inner URL is encoded as the "url" parameter, so its own query survives as
			// one value.
			string urlFinal = getBaseWebUrl() + clientSetting.ServerSetting.UrlRTQuotes 
				+ "?url=" + HttpUtility.UrlEncode(url);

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
