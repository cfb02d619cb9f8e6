/*
 * A form view implementing IViewOrderInputQty whose overrides and handlers all have empty bodies,
 * so it builds nothing, stores no settings and always reports a zero quantity.
 */
using System;
using System.Windows.Forms;

using lib.common;
using lib.common.view.ui;
using lib.common.form.ui.misc;
using lib.common.form.ui.grid;
using lib.common.abst;
using lib.common.misc;
using lib.common.event_args;
using lib.common.form.ui.key;

using obmeno.common;
using obmeno.common.data;
using obmeno.common.misc;
using lib.ui.form;
using lib.ui;
using lib.ui.custom;

namespace obmeno.ui {
/// <summary>
/// The ui used to set the quantities for bid/offer orders for DLR04 Mode 36.
/// </summary>
  public class ViewOrderInputQty36 : UIFunctionFormView , IViewOrderInputQty {
    public ViewOrderInputQty36() {
    }

    public override void initializeUI() {
    }
    
    /// <summary>
    /// The passed setting is discarded, so nothing is kept for getMiscSettings.
    /// </summary>
    public override void setMiscSettings (string a_setting) {        
    }
        
    public override string getMiscSettings() {               
      // Always null, since no settings are stored.
      return null ; 
    }  
    
    /// <summary>
    /// Quantity of the order
    /// </summary>
    /// <returns>The order quantity</returns>
    public decimal getQty() {
      // Always zero; no field holds a quantity to return.
      return 0M;
    }        

    private void InitializeComponent() {
    }

    /// <summary>
    /// Empty body, so a quantity selection changes nothing here.
    /// </summary>
    private void viewQtySelect36_QtySelected(object sender, EventArgs e) {
    }
  }  
}
