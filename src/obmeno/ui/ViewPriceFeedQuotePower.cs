/*
 * Shows a quote provider's page through the server's quote wrapper page at 630 by 330.
 * initializeUI reads the inner page address from server settings and appends site, language and
 * the user's provider credentials from the user remarks. It URL-encodes the result as the
 * wrapper's url parameter and navigates, without logging.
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
	using Library = lib.util.Library;
	using DebugLog = lib.util.DebugLog;
	using ObjectRepository = lib.service.ObjectRepository;
	using MTSClientInfo = obmeno.info.MTSClientInfo;
	using MTSCommonClientSetting = obmeno.info.MTSCommonClientSetting;
	using MTSClientServerSetting = obmeno.info.MTSClientServerSetting;
	/// <summary>
	/// Summary description for ViewPriceFeedQuotePower.
	/// </summary>
	[ComVisible(true)]
	public class ViewPriceFeedQuotePower : ViewPriceFeed
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedQuotePower()
		{
			InitializeComponent();

			// The smallest fixed height among these quote views.
			init(630, 330);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();

			MTSCommonClientSetting clientSetting = MTSClientInfo.CurrentCommonClientSetting;

			// The inner page address comes from a server setting.
			string url = clientSetting.ServerSetting.UrlRTQuotesQuotePower;
			// A direct cast throws InvalidCastException if the service is not an ISecurityService.
			lib.service.ISecurityService service = (lib.service.ISecurityService)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.SECURITY);
			System.Collections.IDictionary remarks = service.getUserRemarks();
			// Each credential is encoded once here and once more in the wrapper URL. "a&b" becomes
			// "a%26b" and then "a%2526b".
			url = url + "?site=" + AppInfo.CurrentSecuritySession.site_id + "&language=" + ClientInfo.CurrentLanguage + "&user=" + HttpUtility.UrlEncode(remarks["QPOWER_RTQUOTE_USER"] as string)
				+ "&password=" + HttpUtility.UrlEncode(remarks["QPOWER_RTQUOTE_PWD"] as string);
			// The wrapper page receives the inner URL as a single encoded url value.
			string urlFinal = getBaseWebUrl() + clientSetting.ServerSetting.UrlRTQuotes 
				+ "?url=" + HttpUtility.UrlEncode(url);

			// Navigation follows base initialization.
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
					// Disposes the container created in InitializeComponent before base cleanup.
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
