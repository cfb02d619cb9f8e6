/*
 * Shows an announcement web page in a browser view, built from the "announce_url" system setting
 * with the current site and language filled in by the template converter. An optional
 * "width,height" constructor argument stores a size that initializeUIForm applies to the host
 * form. initializeUI builds the URL and navigates to it, and each visibility change navigates to
 * it again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using lib.ui.appform;
using obmeno.info;
using lib.info;
using lib.client;
using System.Web;
using System.Drawing;
using System;
using System.Runtime.CompilerServices;
using AxSTOCKCHARTXLib;

namespace obmeno.ui
{
	public partial class ViewCompanyAnnounce : UIViewBrowser
	{
		private System.Drawing.Size? defaultFormSize = null;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewCompanyAnnounce() : base()
		{
			this.InitializeComponent();
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewCompanyAnnounce(string a_size) : base()
		{
			this.InitializeComponent();
			// The string needs at least two comma-separated parts, e.g. "800,600" gives width 800
			// and height 600.
			this.init(lib.util.Library.toInt(a_size.Split(',')[0]), lib.util.Library.toInt(a_size.Split(',')[1]));
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUIForm()
		{
			base.initializeUIForm();
			// Stays null after the parameterless constructor, so the form keeps its own size.
			if (defaultFormSize != null) {
				FindForm().Size= defaultFormSize.Value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void init(int w, int h)
		{
			this.defaultFormSize = new System.Drawing.Size(w, h);
		}
		
		
		private string myUrl;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();
			myUrl = OBMENOClientInfo.systemSetting()["announce_url"].ToString();
			string lang = ClientInfo.CurrentLanguage;
			
			System.Collections.IDictionary elements = new System.Collections.Hashtable();
			elements["site"] = AppInfo.CurrentSecuritySession.site_id;
			elements["language"] = lang;
			
			myUrl = (lib.convert.TemplateConvertor.convertTemplate(myUrl, elements));
			
			
			browser.ObjectForScripting = this;
			// Link navigation inside the page stays enabled only for site "BSMART".
			if (AppInfo.CurrentSecuritySession.site_id != "BSMART") {
				this.browser.AllowNavigation = false;
			}
			if (!lib.util.Library.isEmpty(myUrl)) {
				gotoURL(myUrl);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewCompanyAnnounce_VisibleChanged(object sender, System.EventArgs e)
		{
			// Reuses the URL built in initializeUI, so showing the view again reloads the page.
			if (!lib.util.Library.isEmpty(myUrl)) {
				gotoURL(myUrl);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewCompanyAnnounce_Click(object sender, System.EventArgs e)
		{
		}
	}
}
