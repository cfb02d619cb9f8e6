// Stand-in written for this project for WebKit.NET (WebKit.WebKitBrowser): a plain browser control. It keeps the
// URL and DocumentText it is given, fetches a navigated page's text in the background, shows that text without
// markup, and raises Navigated and DocumentCompleted with the System.Windows.Forms event args the screens handle.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WebKit
{
	public class WebKitBrowser : Control
	{
		private readonly List<Uri> m_history = new List<Uri>();
		private string m_document_text = string.Empty;
		private WebClient m_client;

		public WebKitBrowser()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
		}

		public Uri Url { get; private set; }
		public bool IsBusy { get; private set; }
		public string DocumentTitle { get; private set; } = string.Empty;
		public bool CanGoBack => m_history.Count > 1;

		public string DocumentText
		{
			get { return m_document_text; }
			set
			{
				cancel();
				setDocument(value ?? string.Empty);
				DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(Url));
			}
		}

		public event WebBrowserNavigatedEventHandler Navigated;
		public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

		public void Navigate(string a_url)
		{
			Uri l_uri;
			if (!Uri.TryCreate(a_url, UriKind.Absolute, out l_uri) && !Uri.TryCreate("http://" + a_url, UriKind.Absolute, out l_uri))
			{
				return;
			}
			m_history.Add(l_uri);
			load(l_uri);
		}

		public void GoBack()
		{
			if (CanGoBack)
			{
				m_history.RemoveAt(m_history.Count - 1);
				load(m_history[m_history.Count - 1]);
			}
		}

		/// <summary>Goes back to the first page of this browser's history.</summary>
		public void GoHome()
		{
			if (m_history.Count > 0)
			{
				m_history.RemoveRange(1, m_history.Count - 1);
				load(m_history[0]);
			}
		}

		private void load(Uri a_uri)
		{
			cancel();
			Url = a_uri;
			Navigated?.Invoke(this, new WebBrowserNavigatedEventArgs(a_uri));
			if (a_uri.Scheme == "about")
			{
				setDocument(string.Empty);
				DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(a_uri));
				return;
			}
			IsBusy = true;
			m_client = new WebClient();
			m_client.DownloadStringCompleted += (s, e) =>
			{
				if (e.Cancelled || s != m_client)
				{
					return;
				}
				IsBusy = false;
				setDocument(e.Error == null ? e.Result : "<title>Error</title>" + e.Error.Message);
				DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(a_uri));
			};
			m_client.DownloadStringAsync(a_uri);
		}

		private void cancel()
		{
			if (m_client != null)
			{
				m_client.CancelAsync();
				m_client = null;
			}
			IsBusy = false;
		}

		private void setDocument(string a_text)
		{
			m_document_text = a_text;
			Match l_title = Regex.Match(a_text, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			DocumentTitle = l_title.Success ? WebUtility.HtmlDecode(l_title.Groups[1].Value.Trim()) : string.Empty;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string l_text = Regex.Replace(m_document_text, "<(script|style|title)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			l_text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(l_text, "<br\\s*/?>|</p>|</div>|</tr>", "\n", RegexOptions.IgnoreCase), "<[^>]+>", ""));
			TextRenderer.DrawText(e.Graphics, l_text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				cancel();
			}
			base.Dispose(disposing);
		}
	}
}

// `using WebKitBrowser;` appears in the code without a type taken from it: an internal marker makes the namespace exist.
namespace WebKitBrowser
{
	internal static class NamespaceMarker { }
}
