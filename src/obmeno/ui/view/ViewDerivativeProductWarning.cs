/*
 * Shows a risk-disclosure page in an embedded browser. The constructor runs init right after
 * designer setup. init reads the page name from a public static field on a type found by
 * reflection, appends ".htm", and URL-decodes the result. It then navigates to one of two
 * addresses, chosen by HttpSrv.VIRTUAL_DIRECTORY_CHECK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using lib.ui;
using lib.ui.control;
using lib.util;
using obmeno.ui;

namespace obmeno.ui.view
{
	public partial class ViewDerivativeProductWarning : UIView
	{
		public ViewDerivativeProductWarning()
            : base()
		{
			InitializeComponent();
			this.init();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.initializeControls();
			this.SuspendLayout();
			// 
			// ViewDerivativeProductWarning
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Name = "ViewDerivativeProductWarning";
			this.ResumeLayout(false);
		}

		private void init()
		{
				// If the type or field cannot be resolved, the null result makes the next call
				// throw; init has no catch, so the constructor throws.
				FieldInfo fi1 = Type.GetType("win_lib.ui.app.ClientReportViewer").GetField(
					"_STAFF_CLIENT_RISK_DISCLOSURE", BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Public);

				String file = (String)fi1.GetValue(fi1) + ".htm";

                // The name is decoded before use, so it enters the query string below as decoded
                // text.
                file = HttpSrv.decodeUrl(file);

                if (!HttpSrv.VIRTUAL_DIRECTORY_CHECK)
                {
                    String urlStringBase = MainForm.CLIENT_URL_STRING;

                    this.uiBrowser.Navigate(new Uri(urlStringBase + "/DownloadFileNew.ashx?urlpath=" + file));

                }
                else
                {
                    // Keeps only the last path segment. For example, "docs\risk.htm" splits into
                    // ["docs", "risk.htm"] and yields ".../Template/RDP/risk.htm".
                    String[] files = file.Split(new char[] { '\\', '/' });
                    this.uiBrowser.Navigate(new Uri(HttpSrv.virtualDir + "/Template/RDP/" + files[files.Length - 1])); ;
                }
		}

		protected override void InitLayout()
		{
			base.InitLayout();
		}

		//
		// event handler section
		//

		private void cbIgnore_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void uiBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
		}
	}

}
