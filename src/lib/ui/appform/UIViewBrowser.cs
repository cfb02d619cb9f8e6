using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;
using mts.busLib;

namespace lib.ui.appform
{
	/// <summary>
	/// A function screen that shows a web page in an embedded browser. A page that asks for a new
	/// window opens it in a new form (createStartNewWindowForm) showing another browser view on that
	/// address; m_size ("width,height") gives the size of such a form.
	/// </summary>
	public class UIViewBrowser : UIFunctionFormView
	{
		protected WebBrowser browser;
		protected string m_size;

		public UIViewBrowser()
		{
			this.browser = new WebBrowser();
			this.browser.Dock = DockStyle.Fill;
			this.browser.Name = "browser";
			this.browser.NewWindow += new CancelEventHandler(this.browser_NewWindow);
			this.autoCreateToolBar = false;
		}

		#region browser
		/// <summary>Shows the page of a_url.</summary>
		public void gotoURL(string a_url)
		{
			// the address is logged without its parameters: a page's user and password go there
			debugOut("gotoURL", a_url == null || a_url.IndexOf('?') < 0 ? a_url : a_url.Substring(0, a_url.IndexOf('?')));
			this.browser.Navigate(a_url);
		}

		/// <summary>Calls a script function of the page shown; null when no page is loaded.</summary>
		public object callJavaScript(string a_function, params object[] a_args)
		{
			if (this.browser.Document == null)
			{
				return null;
			}
			return this.browser.Document.InvokeScript(a_function, a_args);
		}

		private void browser_NewWindow(object sender, CancelEventArgs e)
		{
			string l_url = this.browser.StatusText;
			UIBrowserNavigatingEventArgs l_args = new UIBrowserNavigatingEventArgs(l_url);
			browser_StartNewWindow(sender, l_args);
			e.Cancel = l_args.Cancel;
		}

		/// <summary>Opens the page that asks for a new window in a form of its own, unless createStartNewWindowForm gives none.</summary>
		protected virtual void browser_StartNewWindow(object sender, UIBrowserNavigatingEventArgs e)
		{
			UIViewBrowser l_view = new UIViewBrowser();
			l_view.m_size = this.m_size;
			UIForm l_form = createStartNewWindowForm(l_view);
			if (l_form == null)
			{
				return;
			}
			e.Cancel = true;
			l_form.Show();
			if (!Library.isEmpty(e.url))
			{
				l_view.gotoURL(e.url);
			}
		}

		protected virtual UIForm createStartNewWindowForm(UIViewBrowser a_view)
		{
			UIForm l_form = UIForm.createForm(a_view);
			if (!Library.isEmpty(m_size))
			{
				string[] l_size = m_size.Split(',');
				l_form.ClientSize = new System.Drawing.Size(Library.toInt(l_size[0]), Library.toInt(l_size[1]));
			}
			return l_form;
		}
		#endregion

		public override void initializeUI()
		{
			base.initializeUI();
			if (!this.Controls.Contains(this.browser))
			{
				this.Controls.Add(this.browser);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// a page view may let go of its browser before (it is still among the controls, disposed with them)
			if (disposing && this.browser != null)
			{
				this.browser.Dispose();
			}
			base.Dispose(disposing);
		}

		#region window of the view
		/// <summary>Gives the view the size of a_param (its form opens with it) and puts the browser in it.</summary>
		public void initializeForm(ViewControlWinParam a_param)
		{
			this.Size = new System.Drawing.Size(a_param.width, a_param.height);
			if (!this.Controls.Contains(this.browser))
			{
				this.Controls.Add(this.browser);
			}
		}

		/// <summary>The state of the form the view is in; Normal while it is in none.</summary>
		public FormWindowState WindowState
		{
			get
			{
				Form l_form = FindForm();
				return l_form == null ? FormWindowState.Normal : l_form.WindowState;
			}
		}

		public lib.ui.control.enumAnchorCustom AnchorCustom { get; set; }
		#endregion
	}
}
