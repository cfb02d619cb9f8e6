/*
 * Shows a quote provider's page through the server's quote wrapper page at a fixed 615 by 390
 * size. initializeUI starts from a fixed inner page path and appends site, language and the user's
 * provider credentials from the user remarks. It URL-encodes that inner URL as the url parameter
 * of the wrapper address, logs only the wrapper address and navigates.
 */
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

namespace obmeno.ui
{
	using DebugLog = lib.util.DebugLog;
	using Library = lib.util.Library;
	using ObjectRepository = lib.service.ObjectRepository;
	using MTSClientInfo = obmeno.info.MTSClientInfo;
	using MTSCommonClientSetting = obmeno.info.MTSCommonClientSetting;
	using MTSClientServerSetting = obmeno.info.MTSClientServerSetting;
	/// <summary>
	/// Summary description for ViewPriceFeedETNet.
	/// </summary>
	[ComVisible(true)]
	public class ViewPriceFeedETNet : ViewPriceFeed
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedETNet()
		{
			InitializeComponent();

			// Fixed size; unlike the width-and-height string constructor elsewhere, this view
			// takes no size argument.
			init(615, 390);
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

			string url = "/mts.web/RTQuotes_ETNet.aspx";
			// A direct cast throws InvalidCastException if the service is not an ISecurityService.
			lib.service.ISecurityService service = (lib.service.ISecurityService)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.SECURITY);
			// With as string, a missing or non-string remark becomes null. UrlEncode(null) returns
			// null, which concatenates as empty.
			System.Collections.IDictionary remarks = service.getUserRemarks();
			// Credentials come from the ETNET user remarks and are added encoded to the inner
			// URL.
			url = url + "?site=" + AppInfo.CurrentSecuritySession.site_id + "&language=" + ClientInfo.CurrentLanguage + "&user=" + HttpUtility.UrlEncode(remarks["ETNET_RTQUOTE_USER"] as string)
				+ "&password=" + HttpUtility.UrlEncode(remarks["ETNET_RTQUOTE_PWD"] as string);
			string urlBase = getBaseWebUrl() + clientSetting.ServerSetting.UrlRTQuotes;
			// Second encoding: an inner "&user=x" reaches the wrapper as "%26user%3dx", so it
			// travels as one parameter value.
			string urlFinal = urlBase 
				+ "?url=" + HttpUtility.UrlEncode(url);

			// urlBase has no query, so the credentials in urlFinal stay out of the debug log.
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
					// Disposes the container created in InitializeComponent before the base cleans
					// up.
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
