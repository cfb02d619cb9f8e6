/*
 * Shows a quote provider's page through the server's quote wrapper page at 790 by 560.
 * initializeUI starts from a fixed inner page path and adds site, language and the user's
 * credentials from the user remarks. It URL-encodes that inner URL into the wrapper's url
 * parameter and navigates. Only the inner page address, without its query, is logged.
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
	using Library = lib.util.Library;
	using ObjectRepository = lib.service.ObjectRepository;
	using DebugLog = lib.util.DebugLog;
	using MTSClientInfo = obmeno.info.MTSClientInfo;
	using MTSCommonClientSetting = obmeno.info.MTSCommonClientSetting;
	using MTSClientServerSetting = obmeno.info.MTSClientServerSetting;
	/// <summary>
	/// Summary description for ViewPriceFeedInfocast.
	/// </summary>
	[ComVisible(true)]
	public class ViewPriceFeedInfocast : ViewPriceFeed
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedInfocast()
		{
			InitializeComponent();

			// Fixed size, larger than the other quote views apart from the 810 by 600 variant.
			init(790, 560);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();

			MTSCommonClientSetting clientSetting = MTSClientInfo.CurrentCommonClientSetting;

			string url = "/mts.web/RTQuotes_Infocast.aspx";
			// Taken before the query is appended, so this value is the inner page address without
			// site, language or credentials.
			string urlBase = getBaseWebUrl() + url;
			// A non-security service gives null through as, and the next call then throws
			// NullReferenceException.
			ISecurityService service = ObjectRepository.getServerService(ServiceNames.SECURITY)as ISecurityService;
			System.Collections.IDictionary remarks = service.getUserRemarks();
			// The remark keys are read exactly as written here; a null or non-string value becomes
			// an empty parameter.
			url = url + "?site=" + AppInfo.CurrentSecuritySession.site_id + "&language=" + ClientInfo.CurrentLanguage + "&user=" + HttpUtility.UrlEncode(remarks["INFOCAST_RTQUOTE_USR"] as string)
				+ "&password=" + HttpUtility.UrlEncode(remarks["INFOCAST_RTQUOTE_PWD"] as string);
			// The inner URL is encoded again for the wrapper, so "?site=1" travels as
			// "%3fsite%3d1".
			string urlFinal = getBaseWebUrl() + clientSetting.ServerSetting.UrlRTQuotes + "?url=" + HttpUtility.UrlEncode(url);

			// Logs urlBase, the inner page address, not the wrapper address that is navigated to.
			debugOut("on load url = " + urlBase);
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
					// Releases the container created in InitializeComponent.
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
