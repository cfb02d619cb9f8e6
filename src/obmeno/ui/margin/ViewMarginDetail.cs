/*
 * Base view for the margin order and portfolio grids. setData widens a copy of the incoming
 * table's schema with the portfolio columns and four suffixed copies of them, loads the rows into
 * the grid and seeds the copies from the base values. getData returns a detached copy of the
 * grid's rows. Deletion goes through the calculator in ViewMarginCalculator when that calculator
 * reports this view as active. Rows with product type BMSFU or instrument IDX_CMP are never
 * deleted. setData attaches the RecordsDeleted handler, and removeEvent detaches it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

using lib.ui.form;
using lib.ui.grid;
using lib.core;
using lib.ui;
using obmeno.model;
using lib.client;

namespace obmeno.ui.margin {
  public partial class ViewMarginDetail : UIFunctionFormView, IViewMarginDetail {
    #region field

    /// <summary>
    /// deleteSelected dereferences this whenever the selected row may be deleted, so it must be set
    /// before such a delete.
    /// </summary>
    public IViewMarginCalculator ViewMarginCalculator { get; set; }

    #endregion

    #region constructor

    public ViewMarginDetail() {
      this.InitializeComponent();
    }

    #endregion

    #region private



    /// <summary>
    /// Adds the portfolio column set where the table lacks it, and four more copies of it, with the
    /// suffixes _i, _mi, _maliB and _mali_i, each as product_code, currency, last_price, four lot
    /// columns and the value, rate and P/L columns. Lots are Int32 and amounts are Decimal, so a
    /// source value that cannot convert fails on assignment.
    /// </summary>
    private void addNewColumn(ref DataTable a_table) {
      // Base columns are added only when absent, so a table that already has one keeps that
      // column's own type and position.
      if (!a_table.Columns.Contains("product_code")) a_table.Columns.Add(new DataColumn("product_code", typeof(System.String)));
      if (!a_table.Columns.Contains("currency")) a_table.Columns.Add(new DataColumn("currency", typeof(System.String)));
      if (!a_table.Columns.Contains("last_price")) a_table.Columns.Add(new DataColumn("last_price", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("base_existing_lot")) a_table.Columns.Add(new DataColumn("base_existing_lot", typeof(System.Int32)));
      if (!a_table.Columns.Contains("base_available_lot")) a_table.Columns.Add(new DataColumn("base_available_lot", typeof(System.Int32)));
      if (!a_table.Columns.Contains("alternate_existing_lot")) a_table.Columns.Add(new DataColumn("alternate_existing_lot", typeof(System.Int32)));
      if (!a_table.Columns.Contains("alternate_available_lot")) a_table.Columns.Add(new DataColumn("alternate_available_lot", typeof(System.Int32)));
      if (!a_table.Columns.Contains("nominal")) a_table.Columns.Add(new DataColumn("nominal", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("bid_value")) a_table.Columns.Add(new DataColumn("bid_value", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("ask_value")) a_table.Columns.Add(new DataColumn("ask_value", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("bid_rate")) a_table.Columns.Add(new DataColumn("bid_rate", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("ask_rate")) a_table.Columns.Add(new DataColumn("ask_rate", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("bid_value_2")) a_table.Columns.Add(new DataColumn("bid_value_2", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("ask_value_2")) a_table.Columns.Add(new DataColumn("ask_value_2", typeof(System.Decimal)));
      if (!a_table.Columns.Contains("pl_value")) a_table.Columns.Add(new DataColumn("pl_value", typeof(System.Decimal)));

      // The suffixed columns are added without a check, so the input must not already contain any
      // of them; adding a name that is already present makes Columns.Add throw
      // DuplicateNameException.
      a_table.Columns.Add(new DataColumn("product_code_i", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("currency_i", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("last_price_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("base_existing_lot_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("base_available_lot_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_existing_lot_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_available_lot_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("nominal_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_rate_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_rate_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_2_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_2_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("pl_value_i", typeof(System.Decimal)));

      a_table.Columns.Add(new DataColumn("product_code_mi", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("currency_mi", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("last_price_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("base_existing_lot_mi", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("base_available_lot_mi", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_existing_lot_mi", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_available_lot_mi", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("nominal_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_rate_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_rate_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_2_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_2_mi", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("pl_value_mi", typeof(System.Decimal)));

      a_table.Columns.Add(new DataColumn("product_code_maliB", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("currency_maliB", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("last_price_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("base_existing_lot_maliB", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("base_available_lot_maliB", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_existing_lot_maliB", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_available_lot_maliB", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("nominal_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_rate_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_rate_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_2_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_2_maliB", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("pl_value_maliB", typeof(System.Decimal)));

      a_table.Columns.Add(new DataColumn("product_code_mali_i", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("currency_mali_i", typeof(System.String)));
      a_table.Columns.Add(new DataColumn("last_price_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("base_existing_lot_mali_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("base_available_lot_mali_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_existing_lot_mali_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("alternate_available_lot_mali_i", typeof(System.Int32)));
      a_table.Columns.Add(new DataColumn("nominal_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_rate_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_rate_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("bid_value_2_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("ask_value_2_mali_i", typeof(System.Decimal)));
      a_table.Columns.Add(new DataColumn("pl_value_mali_i", typeof(System.Decimal)));
    }
    #endregion

    #region public

    /// <summary>
    /// Clone copies only the schema, and the rows are carried over through ItemArray. The source
    /// columns come first in the clone, so each shorter ItemArray fills them and leaves the added
    /// columns at their new-row values. counter relies on each addData appending at the next index
    /// after the empty clone.
    /// </summary>
    public void setData(DataTable a_table) {
      DataTable newTable = a_table.Clone();
      this.addNewColumn(ref newTable);
      grid.setData(newTable);
      int counter = 0;
      foreach(DataRow row in a_table.Rows) {
        DataRow newRow = newTable.NewRow();
        newRow.BeginEdit();
        newRow.ItemArray = row.ItemArray;
        newRow.EndEdit();
        grid.addData(newRow);

        // Each available lot starts equal to its existing lot. In the suffixed sets both columns
        // are new and still empty here, so those available lots are null too.
        grid.setData(counter, "base_available_lot", grid.getData(counter)["base_existing_lot"]);
        grid.setData(counter, "alternate_available_lot", grid.getData(counter)["alternate_existing_lot"]);
        grid.setData(counter, "base_available_lot_i", grid.getData(counter)["base_existing_lot_i"]);
        grid.setData(counter, "alternate_available_lot_i", grid.getData(counter)["alternate_existing_lot_i"]);
        grid.setData(counter, "base_available_lot_mali_i", grid.getData(counter)["base_existing_lot_mali_i"]);
        grid.setData(counter, "alternate_available_lot_mali_i", grid.getData(counter)["alternate_existing_lot_mali_i"]);
        grid.setData(counter, "base_available_lot_mi", grid.getData(counter)["base_existing_lot_mi"]);
        grid.setData(counter, "alternate_available_lot_mi", grid.getData(counter)["alternate_existing_lot_mi"]);
        grid.setData(counter, "base_available_lot_maliB", grid.getData(counter)["base_existing_lot_maliB"]);
        grid.setData(counter, "alternate_available_lot_maliB", grid.getData(counter)["alternate_existing_lot_maliB"]);

        // Product code, currency, last price and nominal are copied into each suffixed set, while
        // that set's value, rate and P/L columns stay null.
        grid.setData(counter, "product_code_i", grid.getData(counter)["product_code"]);
        grid.setData(counter, "currency_i", grid.getData(counter)["currency"]);
        grid.setData(counter, "last_price_i", grid.getData(counter)["last_price"]);
        grid.setData(counter, "nominal_i", grid.getData(counter)["nominal"]);

        grid.setData(counter, "product_code_mali_i", grid.getData(counter)["product_code"]);
        grid.setData(counter, "currency_mali_i", grid.getData(counter)["currency"]);
        grid.setData(counter, "last_price_mali_i", grid.getData(counter)["last_price"]);
        grid.setData(counter, "nominal_mali_i", grid.getData(counter)["nominal"]);
        
        grid.setData(counter, "product_code_mi", grid.getData(counter)["product_code"]);
        grid.setData(counter, "currency_mi", grid.getData(counter)["currency"]);
        grid.setData(counter, "last_price_mi", grid.getData(counter)["last_price"]);
        grid.setData(counter, "nominal_mi", grid.getData(counter)["nominal"]);

        grid.setData(counter, "product_code_maliB", grid.getData(counter)["product_code"]);
        grid.setData(counter, "currency_maliB", grid.getData(counter)["currency"]);
        grid.setData(counter, "last_price_maliB", grid.getData(counter)["last_price"]);
        grid.setData(counter, "nominal_maliB", grid.getData(counter)["nominal"]);
        counter++;
      }
      // Each setData call adds one more subscription of the empty handler, and removeEvent removes
      // one.
      this.addEvent();
    }

    private void l_order_and_portfolio_table_RowDeleted(object sender, DataRowChangeEventArgs e) {
    }

    /// <summary>
    /// Edits to the returned table do not reach the grid. Because rows are added by value array,
    /// every copied row has the Added state, whatever state it had in the grid.
    /// </summary>
    public DataTable getData() {
      DataTable table = grid.getData().Clone();
      foreach(DataRow row in grid.getData().Rows) {
        table.Rows.Add(row.ItemArray);
      }
      return table;
    }

    public void reset() {
      // The data source is detached before the grid is cleared.
      lib.ui.data.ComponentExt.setDataSource(grid, null);
      grid.clear();
    }

    public void deleteSelected() {
      JObject l_data = grid.getSelectedData();
      // Value<string> reads a missing key as null, which matches neither blocked value, so such a
      // row can still be deleted.
      if (l_data.Value<string>("product_type") == "BMSFU" || l_data.Value<string>("instr_code") == "IDX_CMP") {
        return;
      }
      // When the calculator's active view name equals this view's Name, the delete is handed to
      // the calculator; otherwise the selected row is deleted from this grid.
      if(this.ViewMarginCalculator.getActiveView() == Name) {
        this.ViewMarginCalculator.deleteSelected();
      } else {
        grid.delSelectedData();
      }
    }

    protected void removeEvent() {
      grid.RecordsDeleted -= l_order_and_portfolio_table_RowDeleted;
    }

    protected void addEvent() {
      grid.RecordsDeleted += l_order_and_portfolio_table_RowDeleted;
    }

    /// <summary>
    /// Formats the message the same way as the calculator's debugOut and sends it to the main view
    /// prefixed with ClassName.
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param) {
      string l_msg = StringUtil.setTemplateData(a_msg + StringUtil.NVL(a_param), a_param);
      ((obmeno.ui.ViewMain)ViewMain.mainView).debugOut(ClassName + "#" + l_msg);
      #region consolse_cs
      #endregion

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
