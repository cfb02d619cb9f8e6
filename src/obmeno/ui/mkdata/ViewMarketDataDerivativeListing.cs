/*
 * Overrides the ViewMarketDataDetail hooks for theme, layout, market data, listing refresh and
 * sorting, and declares paint, mouse and row handlers for two derivative grids, a receiver
 * callback and a thread-pool callback. As written, each override and handler body is empty,
 * toProductId and getUpDownColor return default values, and fitFilter accepts every feeder.
 * Dispose only forwards to the base class. No method here reads or writes a field, so the view
 * holds no state of its own and no call order matters between its members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Xml;

using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using Dapfor.Net.Misc;
using lib.ui;
using lib.ui.form;
using lib.common;
using lib.client;
using obmeno.common;
using obmeno.pricefeed.Pelvodex;
using obmeno.common.datastruct.mk.info;

namespace obmeno.ui.mkdata
{
  /// <summary>
  /// Detail view listing derivatives in two grids, gridDerivative1 and gridDerivative2.
  /// gridDerivative2 also handles mouse and header events for sorting and filtering.
  /// </summary>
  public class ViewMarketDataDerivativeListing : ViewMarketDataDetail
  {
    #region constructors

    /// <summary>
    /// Runs only the implicit base constructor; InitializeComponent is not called, so no grid is
    /// created or wired here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ViewMarketDataDerivativeListing()
    {
    }

    #endregion

    #region public methods

    /// <summary>
    /// Unlike the trade ticker's override, this one does not call base.initializeUI, so the base
    /// class setup does not run through this view.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void initializeUI()
    {
    }

    #region ====== ui design time ======

    /// <summary>
    /// Ignores a_theme_node, so a null node and a full theme node have the same effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void setLayoutTheme(XmlNode a_theme_node)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void resizeLayout()
    {
    }

    #endregion

    /// <summary>
    /// Nothing is cleared here, so whatever rows the grids hold stay until another path removes
    /// them.
    /// </summary>
    public override void clearMarketData()
    {
    }

    /// <summary>
    /// Ignores a_data entirely, a null one included, so no field is read and no row changes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void distributeMarketData(MarketData a_data)
    {
    }

    /// <summary>
    /// Reads neither the derivative list nor the product type, so no product is registered by this
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void registerDerivatives(string a_listDerivative, string a_product_type)
    {
    }

    /// <summary>
    /// Ignores the dictionary, so an empty, null or full snapshot leaves the view unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void loadSnapshotData2(Dictionary<string, string> a_snapshotData)
    {
    }

    /// <summary>
    /// Both PaintCell handlers leave e untouched and never call getUpDownColor, so cells draw as
    /// the grid draws them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative1_PaintCell(object sender, PaintCellEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative2_PaintCell(object sender, PaintCellEventArgs e)
    {
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative1_PaintRow(object sender, PaintRowEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative2_PaintRow(object sender, PaintRowEventArgs e)
    {
    }

    /// <summary>
    /// Builds the product key from exchange and product code. Any caller that matches rows by this
    /// key must use the same pair order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string toProductId(string a_exchange, string a_product_code)
    {
      // default(string) is null, so every exchange and code pair yields the same null key, and any
      // lookup keyed on it cannot tell products apart.
      return default(string);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Color getUpDownColor(string a_compare)
    {
      // default(Color) equals Color.Empty, so every a_compare value, including null, gets the same
      // color.
      return default(Color);
    }

    /// <summary>
    /// The receiver event is taken and dropped, so nothing from e reaches either grid.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void derivativeReceiver_MessageReceived(object sender, MarketDataReceiverEventArgs e)
    {
    }

    /// <summary>
    /// Decides whether a feeder row is shown under the current filter. The shown body accepts every
    /// row.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private bool fitFilter(MKDataDerivative2Feeder a_feeder)
    {
      // Because true is returned unconditionally, a null feeder also passes.
      return true;
    }

    /// <summary>
    /// Does not consult fitFilter or any sort setting, so the listing is not rebuilt by this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void refreshListing()
    {
    }

    /// <summary>
    /// Keeps no sort state to clear, so calling it before or after updateSorting has no effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void resetSorting()
    {
    }

    /// <summary>
    /// Takes the sort settings from the caller. resetSorting is the separate path that clears them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void updateSorting(SortSettings a_sorting)
    {
    }

    /// <summary>
    /// The three gridDerivative2 mouse handlers act on no event, so clicks, moves and leaving the
    /// grid change neither sorting nor filtering.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative2_MouseDown(object sender, MouseEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative2_MouseMove(object sender, MouseEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative2_MouseLeave(object sender, EventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void repaintLayout()
    {
    }

    /// <summary>
    /// Neither header paint handler changes e, so both grids paint their headers unaltered.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative2_PaintHeader(object sender, PaintHeaderEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative1_PaintHeader(object sender, PaintHeaderEventArgs e)
    {
    }

    /// <summary>
    /// Takes an object state argument, the signature a thread-pool callback needs, so it may run
    /// off the UI thread.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void processRequest(object state)
    {
    }


    /// <summary>
    /// Two snapshot loaders, loadSnapshotData and loadSnapshotData2, take the same dictionary
    /// shape. Check which one a caller uses before changing either.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void loadSnapshotData(Dictionary<string, string> a_snapshotData)
    {
    }

    /// <summary>
    /// A row added to gridDerivative2 gets no extra handling here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridDerivative2_RowAdded(object sender, GridRowEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
        // Forwards disposal to the base class; this view has nothing of its own to release first.
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates and adds no controls, and the class declares no grid fields for it to set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
    }

    #endregion

    #endregion
  }
}
