/*
 * Derives an order cancel view from ViewOrderAmend, inheriting its retrieve, update, cancel,
 * shortcut and password members and adding only a font setter. Its Dispose calls the amend view's,
 * which calls UIFunctionFormView's, so disposal passes through both bases.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using lib.business;
using lib.client;
using lib.common;
using lib.events;
using lib.ui;
using lib.ui.events;
using lib.ui.form;
using lib.ui.util;
using mts.dde;
using obmeno.streaming;
using Janus.Windows.GridEX;

using lib.report;
using mts.business;
using obmeno.common;
using mts.config;
using obmeno.order;
using mts.param;


namespace obmeno.ui
{
  /// <summary>
  /// UI for order cancel view.
  /// </summary>
  public class ViewOrderCancel :
    ViewOrderAmend
  {
    #region Initialization
    public ViewOrderCancel()
    {
    }

    /// <summary>
    /// Overrides the amend view's dispose and calls it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    #region Designer generated code
    private void InitializeComponent()
    {
    }
    #endregion
    #endregion Initialization

    #region Methods
    /// <summary>
    /// Keeps nothing from the given font, so later reads of the view's font are unaffected.
    /// </summary>
    public void setFontSize(Font a_font)
    {
    }
    #endregion Methods
  }
}
