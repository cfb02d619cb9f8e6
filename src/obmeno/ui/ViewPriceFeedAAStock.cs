/*
 * Shows a quote provider's page through the server's quote wrapper page. initializeUI builds an
 * inner URL carrying site, language, and a user name and password taken from the user remarks. It
 * URL-encodes that whole inner URL as the url parameter of the wrapper address and navigates
 * there. The size comes from a "width,height" string or defaults to 610 by 390.
 */
using System;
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
	/// Summary description for ViewPriceFeedAAStock.
	/// </summary>
	[ComVisible(true)]
	public class ViewPriceFeedAAStock : ViewPriceFeed
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedAAStock(string a_size)
		{
			InitializeComponent();			
			// "800,600" gives init(800, 600). A string without a comma throws
			// IndexOutOfRangeException at index 1.
			init(Library.toInt(a_size.Split(',')[0]), Library.toInt(a_size.Split(',')[1]));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedAAStock()
		{
			InitializeComponent();			
			init(610, 390);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			// Base setup runs before navigation is requested.
			base.initializeUI();

			MTSCommonClientSetting clientSetting = MTSClientInfo.CurrentCommonClientSetting;

			// Credentials come from the user remarks under the AASTOCK keys and are added
			// encoded to the inner URL.
			string url = clientSetting.ServerSetting.UrlRTQuotesAAStock;
			// The as cast yields null for a non-security service, and the next call would then
			// throw NullReferenceException.
			ISecurityService service = ObjectRepository.getServerService(ServiceNames.SECURITY) as ISecurityService;			
			System.Collections.IDictionary remarks = service.getUserRemarks();
			// Convert.ToString turns a null remark into an empty string, so a missing value sends
			// an empty user or password.
			url = url + "?site=" + AppInfo.CurrentSecuritySession.site_id + "&language=" + ClientInfo.CurrentLanguage + "&user=" + HttpUtility.UrlEncode(Convert.ToString(remarks["AASTOCK_RTQUOTE_USER"]))
				+ "&password=" + HttpUtility.UrlEncode(Convert.ToString(remarks["AASTOCK_RTQUOTE_PWD"]));
			string urlBase = getBaseWebUrl() + clientSetting.ServerSetting.UrlRTQuotes;
			// The inner URL is encoded a second time. A password "a&b" becomes "a%26b" inside and
			// "a%2526b" in urlFinal, so the wrapper sees the inner form after one decode.
			string urlFinal = urlBase 
						+ "?url=" + HttpUtility.UrlEncode(url);


			// Only the wrapper address is logged, without the query that holds the credentials.
			debugOut("on load url = " + urlBase);
			gotoURL(urlFinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is created in InitializeComponent, so it is disposed together with
				// the view.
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
