/*
 * A ViewPriceFeed subclass that is visible to COM and adds no behaviour of its own: its designer
 * setup and debug output are empty, and initializeUI is overridden with an empty body, so the base
 * version does not run.
 */
using System.Windows.Forms;

using lib.core;
using lib.util.timer;
using obmeno.model;
using obmeno.common;
using obmeno.pricefeed;
using lib.client;
using lib.ui.grid;
using obmeno.ui;
using lib.ui;
using WebKitBrowser;
using lib.util;

namespace obmeno.ui {
  [global::System.Runtime.InteropServices.ComVisible(true)]
  public partial class ViewPriceFeedProStick : ViewPriceFeed {
    #region constructor

    public ViewPriceFeedProStick() {
      this.InitializeComponent();
    }

    #endregion

    #region override

    private void debugOut(object a_msg, params object[] a_param) {
    }

    public override void initializeUI() {
    }

    #endregion



    #region dispose

    /// <summary>
    /// Designer components are freed only when disposing is true; the base Dispose runs in both
    /// cases.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
    }

    #endregion
  }
}
