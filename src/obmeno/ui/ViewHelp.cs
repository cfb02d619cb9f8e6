/*
 * Help window built on the browser view UIViewBrowser. InitializeComponent reuses the base class's
 * browser control, wraps it in a HelpSystem and hooks the VisibleChanged and Paint events.
 * initializeUIForm strips the window chrome. initializeUI sizes the form and then opens a query
 * string through the HelpSystem. Each time the form becomes visible, it navigates straight to the
 * help page most recently recorded by the HelpController singleton.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.util;
using lib.ui.control;
using lib.util;
using obmeno.common;
using Dapfor.Net;
using lib;
using lib.client;
using lib.common;
using System.Data.SqlClient;
using lib.ui.export;
using obmeno.common.@event;
using obmeno.common.control;
using obmeno.common.form;

namespace obmeno.ui
{
  public class ViewHelp : UIViewBrowser
  {
    public ViewHelp()
    {
      InitializeComponent();
    }

    public ViewHelp(string a_size)
    {
      InitializeComponent();
    }

    public override void initializeUIForm()
    {
      base.initializeUIForm();
      // With the maximize, minimize, icon and taskbar entries all turned off, the form shows as a
      // bare panel.
      UIActiveFormUtil.setMaximizeBox(this, false);
      UIActiveFormUtil.setMinimizeBox(this, false);
      UIActiveFormUtil.setShowIcon(this, false);
      UIActiveFormUtil.setShowInTaskbar(this, false);
      UIActiveFormUtil.setControlBox(this, false); // Close Window Button is controlled by parent control
    }

    private void ViewHelp_Paint(object sender, PaintEventArgs e)
    {
    }

    protected void init(int w, int h)
    {
    }

    public override void initializeUI()
    {
      // The runtime type name is passed rather than a fixed string, so a subclass supplies its own
      // name along with the values 1140 and 780.
      ViewControlWinParam winParam = new ViewControlWinParam(this.GetType().Name, 1140, 780);
      initializeForm(winParam);
      // Runs after initializeForm, so the form already has its window parameters when the
      // HelpSystem is asked to open the string.
      OpenUrlByBrowser();
    }


    private void OpenUrlByBrowser()
    {
      // The string starts empty, so even the first pair is prefixed with "&"; for example, Normal
      // state and site S1 give "&Host=Normal&Site=S1&Timestamp=<ticks>". DateTime.Now.Ticks counts
      // 100-nanosecond units and so differs between calls.
      string l_url = (string.Empty);

      l_url += "&" + "Host" + "=" + this.WindowState;
      l_url += "&" + "Site" + "=" + UIUtility.getCurrentSite();
      l_url += "&" + "Timestamp=" + DateTime.Now.Ticks;

      // Any exception from Open is swallowed, so a failed open leaves the browser unchanged and
      // initializeUI still returns normally.
      try
      {
        system1.Open(l_url);
      }
      catch (Exception)
      {
      }
      finally
      {
      }

    }

    private void CloseForm()
    {
      this.Close();
    }


    private void ViewHelp_VisibleChanged(object sender, EventArgs e)
    {
      // Only the transition to visible acts; hiding the form leaves the current page as it is.
      if (this.Visible)
      {
        // A null or empty path returns early, so the browser keeps whatever page it already shows.
        if (HelpController.getInstance().LastPageFilePath == null ||
            HelpController.getInstance().LastPageFilePath.Equals(string.Empty))
        {
          return;
        }
        webBrowser1.Navigate(HelpController.getInstance().LastPageFilePath);
      }
    }
    private void ViewHelp_Click(object sender, EventArgs e)
    {
    }

      protected override void Dispose(bool disposing)
      {
        if (disposing && (components != null)) {
          components.Dispose();
        }
        base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
        this.components = new System.ComponentModel.Container();
        this.webBrowser1 = this.browser;
        this.system1 = new HelpSystem(this.webBrowser1);
        this.SuspendLayout();

        this.VisibleChanged += new System.EventHandler(this.ViewHelp_VisibleChanged);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewHelp_Paint);
        this.ClientSize = new System.Drawing.Size(960, 720);
        this.AnchorCustom = enumAnchorCustom.None;

        this.ResumeLayout(false);

      }

      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// The base class's browser control, assigned in InitializeComponent rather than newly
      /// created, so navigation here drives the control that UIViewBrowser owns.
      /// </summary>
      private WebBrowser webBrowser1;
      /// <summary>
      /// Built around webBrowser1, so Open and Navigate act on the same browser.
      /// </summary>
      private HelpSystem system1;
      #endregion
    }
}
