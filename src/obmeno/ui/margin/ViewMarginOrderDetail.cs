/*
 * Order detail grid for the margin calculator. addOrder turns a product row plus a side and
 * quantity into a new row on the product's table, filled from the controller's last trade, bid,
 * ask and nominal. It copies the identity columns into the four suffixed sets, adds the row to the
 * grid, flags a change on the controller and asks the calculator to recalculate.
 */
using System.Data;
using System.Windows.Forms;

using lib.core;
using lib.util.timer;
using obmeno.model;
using obmeno.common;
using obmeno.pricefeed;
using lib.client;
using lib.ui.grid;
using lib.ui.form;
using obmeno.ui;
using lib.ui;
using lib.model;
using lib.util;

namespace obmeno.ui.margin {
  public partial class ViewMarginOrderDetail : ViewMarginDetail {
    #region constructor

    public ViewMarginOrderDetail()
        : base() {
      this.InitializeComponent();
    }
    #endregion

    #region public

    public DataRow addOrder(string a_client_acc, DataRow a_product, string a_bs_flag, int a_qty) {
      // A negative quantity or a null product shows a message and returns null; a quantity of 0 is
      // accepted.
      if(a_qty < 0) {
        MessageBox.Show("Qty cannot less than 0");
        return null;
      }
      if (a_product == null) {
        MessageBox.Show("Cannot find product");
        return null;
      }
      // price_point_dp falls back to 0 and lot_size to 1 when the product has no value.
      int l_price_point_dp = a_product.getIntegerValue("price_point_dp") ?? 0;
      int l_lot_size = a_product.getIntegerValue("lot_size") ?? 1;

      #region init_portfolio_row

      DataRow l_row = null;
      // A non-IDR product takes its rates and nominal from the controller and gets a signed lot:
      // side B keeps the quantity and any other side negates it, so S with 5 gives -5. Bid and ask
      // values are the last bid or ask times nominal, e.g. 1.5 × 1000 = 1500.
      if(a_product.getStringValue("product_curr_code") != "IDR") {
        l_row = a_product.Table.newRow(
              "exch_id", a_product.getStringValue("exch_id"),
              "product_code", a_product.getStringValue("instr_code"),
              "currency", a_product.getStringValue("product_curr_code"),
              "last_price", ((MarginCalculatorController)this.ctrl).lastTrading,
              "bid_rate", ((MarginCalculatorController)this.ctrl).lastBid,
              "ask_rate", ((MarginCalculatorController)this.ctrl).lastAsk,
              "nominal", ((MarginCalculatorController)this.ctrl).lastNominal,
              "base_existing_lot", a_bs_flag == "B" ? a_qty : -a_qty,
              "base_available_lot", a_bs_flag == "B" ? a_qty : -a_qty,
              "alternate_existing_lot", 0,
              "alternate_available_lot", 0,
              "bid_value", ((MarginCalculatorController)this.ctrl).lastBid * ((MarginCalculatorController)this.ctrl).lastNominal,
              "ask_value", ((MarginCalculatorController)this.ctrl).lastAsk * ((MarginCalculatorController)this.ctrl).lastNominal,
              "bid_value_2", 0,
              "ask_value_2", 0,
              "pl_value", 0);
      } else {
        // An IDR product gets rate 1 and zero lots, nominal and values, whatever the quantity and
        // side.
        l_row = a_product.Table.newRow(
              "exch_id", a_product.getStringValue("exch_id"),
              "product_code", a_product.getStringValue("instr_code"),
              "currency", a_product.getStringValue("product_curr_code"),
              "last_price", ((MarginCalculatorController)this.ctrl).lastTrading,
              "bid_rate", 1,
              "ask_rate", 1,
              "nominal", 0,
              "base_existing_lot", 0,
              "base_available_lot", 0,
              "alternate_existing_lot", 0,
              "alternate_available_lot", 0,
              "bid_value", 0,
              "ask_value", 0,
              "bid_value_2", 0,
              "ask_value_2", 0,
              "pl_value", 0);
      }


      // Each suffixed set repeats the base product code, currency, last price and nominal, as
      // setData does for loaded rows.
      l_row.setValue("product_code_i", l_row.getStringValue("product_code"));
      l_row.setValue("currency_i", l_row.getStringValue("currency"));
      l_row.setValue("last_price_i", l_row.getDecimalValue("last_price"));
      l_row.setValue("nominal_i", l_row.getDecimalValue("nominal"));

      l_row.setValue("product_code_mali_i", l_row.getStringValue("product_code"));
      l_row.setValue("currency_mali_i", l_row.getStringValue("currency"));
      l_row.setValue("last_price_mali_i", l_row.getDecimalValue("last_price"));
      l_row.setValue("nominal_mali_i", l_row.getDecimalValue("nominal"));

      l_row.setValue("product_code_mi", l_row.getStringValue("product_code"));
      l_row.setValue("currency_mi", l_row.getStringValue("currency"));
      l_row.setValue("last_price_mi", l_row.getDecimalValue("last_price"));
      l_row.setValue("nominal_mi", l_row.getDecimalValue("nominal"));

      l_row.setValue("product_code_maliB", l_row.getStringValue("product_code"));
      l_row.setValue("currency_maliB", l_row.getStringValue("currency"));
      l_row.setValue("last_price_maliB", l_row.getDecimalValue("last_price"));
      l_row.setValue("nominal_maliB", l_row.getDecimalValue("nominal"));
      #endregion

      // After the row is added, true is appended to recordChanged and makeChange runs. dataChanged
      // then recalculates both details, so ViewMarginCalculator must be set.
      this.grid.addData(l_row);
      ((MarginCalculatorController)this.ctrl).recordChanged.Add(true);
      ((MarginCalculatorController)this.ctrl).makeChange();

      this.ViewMarginCalculator.dataChanged();


      return l_row;
    }
    #endregion

    #region dispose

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
