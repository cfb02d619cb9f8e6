/*
 * Grid monitor view that reloads the current data view of its grid every 30 seconds from a
 * WinForms timer, and also when the refresh toolbar action fires. The timer is created in
 * initializeUI rather than in the constructor, so it exists only after that call. Dispose stops
 * the timer, detaches the tick handler and releases it before the base disposal runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dapfor.Utils;
using Janus.Windows.GridEX;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using lib.common;
using obmeno.ui.control;
using lib.ui.appgrid;
using mts.client; 


namespace obmeno.ui.view
{
  public partial class ViewAEGroupMonitor : UIFunctionFormView
  {
    public ViewAEGroupMonitor() : base()
    {
      InitializeComponent();
    }

    public override void initializeUI()
    {
      base.initializeUI();
      this.timer = new Timer();
      // 30000 ms gives one refresh every 30 seconds.
      this.timer.Interval = 30000;
      this.timer.Tick += this.timer_Tick;

      this.timer.Enabled = true;
    }

    private void tbRefresh_ActionPerformed(object sender, EventArgs e)
    {
      this.grid.DataView.RefreshCurrent();
      // Re-enabling after a manual refresh keeps polling active even if the timer had been
      // switched off.
      this.timer.Enabled = true;
    }

    private void timer_Tick(object sender, EventArgs e)
    {
      this.grid.DataView.RefreshCurrent();
      this.timer.Enabled = true;
    }


    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.createControls();
      this.SuspendLayout();
      // 
      // ViewAEGroupMonitor
      // 
      this.Name = "ViewAEGroupMonitor";
      this.ResumeLayout(false);

    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      // The timer is still null if initializeUI never ran, so this check lets disposal go ahead
      // without it.
      if (disposing && this.timer != null)
      {
        this.timer.Stop();
        this.timer.Tick -= this.timer_Tick;
        this.timer.Dispose();
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    

  }
}
