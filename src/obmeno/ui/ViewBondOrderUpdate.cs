/*
 * Subclass of ViewBondOrderAmend that adds no behaviour of its own: the constructor chains to the
 * base constructor and Dispose only forwards, so all update-screen logic comes from the amend
 * view.
 */
using System.Windows.Forms;

using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.util;
using lib.ui.table;

using lib.common;
using lib.ui.view;

namespace obmeno.ui
{
  public class ViewBondOrderUpdate : ViewBondOrderAmend
  {
    #region Constructor

    public ViewBondOrderUpdate() : base() { }

    #endregion //Constructor

    #region Public Method

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    #endregion // Public Method

    #region UI

    private void InitializeComponent()
    {

    }

    #endregion //UI

  }
}
