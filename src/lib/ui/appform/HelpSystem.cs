using System;
using System.Windows.Forms;
using lib.info;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// Opens the help pages in a browser: the help address is the setting HelpUrl, the query given is
	/// put after it; the page opened is kept as the last help page (HelpController).
	/// </summary>
	public class HelpSystem
	{
		private WebBrowser m_browser;

		public HelpSystem(WebBrowser a_browser)
		{
			m_browser = a_browser;
		}

		/// <summary>Opens the help with the query a_query ("&amp;name=value..."); without a HelpUrl setting nothing opens.</summary>
		public void Open(string a_query)
		{
			string l_url = ClientInfo.getSetting("HelpUrl");
			if (Library.isEmpty(l_url))
			{
				return;
			}
			string l_query = (a_query ?? "").TrimStart('&');
			if (l_query.Length > 0)
			{
				l_url += (l_url.IndexOf('?') < 0 ? "?" : "&") + l_query;
			}
			HelpController.getInstance().LastPageFilePath = l_url;
			m_browser.Navigate(l_url);
		}
	}
}
