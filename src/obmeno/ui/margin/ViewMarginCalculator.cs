/*
 * Drives a margin calculator form made of an order detail grid, a portfolio detail grid and an
 * account summary, all fed by the MarginCalculatorController and by remote calls over rmi.
 * importOrder fetches margin data for a client account and splits the rows into portfolio rows and
 * delayed addOrder calls. dataChanged refreshes last prices, registers the products with the price
 * feed and recalculates both detail tables. Each incoming price quote refreshes the summary row,
 * recalculates the portfolio when auto calculate is on, and caches bid, ask and nominal in the
 * controller's cacheData and last* fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

using lib.core;
using lib.ui;
using lib.ui.form;
using lib.ui.grid;
using lib.util.timer;
using obmeno.ui;
using obmeno.pricefeed;
using lib.model;
using obmeno.model;
using lib.client;
using lib.util;

namespace obmeno.ui.margin {
  public partial class ViewMarginCalculator : UIFunctionFormView, IViewMarginCalculator {
    #region constructor

    public ViewMarginCalculator() {
      this.InitializeComponent();
    }

    #endregion

    #region override

    public override void initializeUI() {
      this.init();
    }


    private void init() {
      // The currency list comes from the rmi currency table; existing settings are removed with
      // unapplyAll before they are applied to the new source.
      cmbCcy.setDataSource(((ClientController)ctrl.appController).rmi.getCurrencyTable());
      cmbCcy.unapplyAll();
      cmbCcy.applyControlSettings();
    }

    #endregion

    #region public

    /// <summary>
    /// A null currency keeps the current currency and rate. The grid first receives the portfolio
    /// detail's rows as a new table built by getData, and then both detail views are reset. A
    /// single remote call with data_type ALL and an empty instr_code returns the rows for the
    /// account, and a null result leaves both details empty.
    /// </summary>
    public void importOrder(string a_client_acc_id, string a_ccy, decimal a_ccy_rate) {
      if(a_ccy != null) {
        this.setCurrency(a_ccy, a_ccy_rate);
      }

      grid.setData(marginCalculatorPortfolioDetail.getData());
      marginCalculatorOrderDetail.reset();
      grid.enableInEditMode();
      marginCalculatorPortfolioDetail.reset();
      JObject l_param = new JObject { { "client_acc_id", a_client_acc_id }, { "instr_code", "" }, { "data_type", "ALL" } };
      DataTable l_res = ((ClientController)this.ctrl.appController).rmi.call("MarginCalculatorRI.getDataMarginCalculator", l_param);
      if(l_res == null) {
        return;
      }
      foreach(DataRow row in l_res.Rows) {
        l_param.SetValue("data_type", row.getDecimalValue("base_holding_lot") == 0 ? "ORDER" : "PORTFOLIO");
        // A row whose base_holding_lot is 0 becomes an order, and any other value, negatives
        // included, is imported into the portfolio detail. The order side defaults to B when
        // order_buy_sell is null, and the quantity is base_holding_lot × 10000, which for these
        // rows is 0 × 10000 = 0.
        if(row.getDecimalValue("base_holding_lot") == 0) {
          this.addOrder(row, row.getStringValue("order_buy_sell") ?? "B", ((int)row.getDecimalValue("base_holding_lot")) * 10000);
        } else {
          marginCalculatorPortfolioDetail.getData().ImportRow(row);
        }
      }      
    }

    /// <summary>
    /// Assigning nudCcyRate.Value throws if the rate lies outside the spinner's minimum and
    /// maximum.
    /// </summary>
    public void setCurrency(string a_ccy, decimal a_ccy_rate) {
      cmbCcy.setValue(a_ccy);
      nudCcyRate.Value = a_ccy_rate;
      grid.enableInEditMode();
    }

    /// <summary>
    /// The work is deferred by 500 ms through a VoidTimer whose callback disposes the timer, so it
    /// runs once. The order is added only when both detail views exist, and the account summary is
    /// refreshed before the row is added.
    /// </summary>
    public void addOrder(DataRow a_product, string a_bs_flag, int a_qty) {
      new VoidTimer("addOrder", delegate(VoidTimer sender) {
        if(marginCalculatorOrderDetail != null && marginCalculatorPortfolioDetail != null) {
          lib.ui.data.ComponentExt.enableCellValueChange(grid);
          this.refreshAccountSummary();

          DataRow item = marginCalculatorOrderDetail.addOrder(ctrl.getModel<obmenoModelMarginCalculator>().ClientAccID, a_product, a_bs_flag, a_qty);
        }
        ((VoidTimer)sender).Dispose();
      }, 500, false);
    }

    #endregion

    #region private

    /// <summary>
    /// Uses the first grid row that matches the model's exchange, product and side description.
    /// With no match the summary is cleared. Otherwise the summary is filled from that row, and the
    /// controller's last bid, ask and nominal are written into cacheData for that product.
    /// </summary>
    private void refreshAccountSummary() {
      this.grid.enableInEditMode();
      var l_data = this.ctrl.getModel<obmenoModelMarginCalculator>();

      DataRow l_row = this.grid.getData().AsEnumerable().Where(x => x.Field<string>("exch_id") == l_data.ExchID && 
        x.Field<string>("product_code") == l_data.ProductCode && x.Field<string>("bs_flag") == l_data.BSFlagDesc).FirstOrDefault();

      if(l_row == null) {
        this.marginCalculatorAccount.clearRow();
        this.debugOut("refresh#" + l_data.ClientAccID + "#" + l_data.ExchID + "#" + l_data.ProductCode + "#" + l_data.BSFlagDesc);
      } else {
        this.marginCalculatorAccount.fillRow(l_row);
        this.setBidCache(l_data.ExchID, l_data.ProductCode, ((MarginCalculatorController)this.ctrl).lastBid);
        this.setAskCache(l_data.ExchID, l_data.ProductCode, ((MarginCalculatorController)this.ctrl).lastAsk);
        this.setNominalCache(l_data.ExchID, l_data.ProductCode, ((MarginCalculatorController)this.ctrl).lastNominal);
        this.debugOut("refresh#" + l_data.ClientAccID + "#" + l_data.ExchID + "#" + l_data.ProductCode + "#" + l_data.BSFlagDesc);
        this.debugOut("fillRow#" + getTableData(l_row.Table));
      }
      this.grid.disableCellValueChange();
    }

    /// <summary>
    /// A quote is ignored unless the grid holds a row for its exchange and product with nominal
    /// above 0; a null nominal fails the lifted comparison.
    /// </summary>
    private void priceQuoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
      var row = this.grid.getData().AsEnumerable().Where(x => 
        x.Field<string>("exch_id") == e.ExchCode && 
        x.Field<string>("product_code") == e.ProductCode && 
        x.Field<decimal?>("nominal") > 0);
      if(row.Count() == 0) {
        return;
      }

      // A row for the product with the model's current side must also exist; otherwise the quote
      // is logged and dropped before any recalculation.
      DataRow l_row = this.grid.getData().AsEnumerable().Where(x => 
        x.Field<string>("product_code") == e.ProductCode && 
        x.Field<string>("exch_id") == e.ExchCode && 
        x.Field<string>("bs_flag") == this.ctrl.getModel<obmenoModelMarginCalculator>().BSFlagDesc).FirstOrDefault();
      if(l_row == null) {
        this.debugOut("price_quote_received#!{0}!{1}", e.ProductCode, e.ExchCode);
        return;
      } else {
        this.marginCalculatorAccount.fillRow(l_row);
      }

      // With auto calculate on, the quote goes to the frequency monitor and the portfolio is
      // recalculated. The _i and _mi existing lots are then copied from the recalculated base
      // columns.
      if(((MarginCalculatorController)this.ctrl).isAutoCalculateOn) {
        this.ctrl.frecMonitor.send(new FrequencyEventArgs {
          ExchCode = e.ExchCode,
          ProductCode = e.ProductCode,
          LastPrice = e.FloatLastPrice,
          LastPriceText = e.LastPrice
        });
        this.marginCalculatorPortfolioDetail.setData(((MarginCalculatorController)this.ctrl).calculateMarginPortfolio(marginCalculatorPortfolioDetail.getData()));
        foreach(DataRow row_mi in this.marginCalculatorPortfolioDetail.getData().Rows) {
          row_mi["base_existing_lot_i"] = row_mi["base_existing_lot"];
          row_mi["alternate_existing_lot_i"] = row_mi["alternate_existing_lot"];
          row_mi["base_existing_lot_mi"] = row_mi["base_existing_lot"];
          row_mi["alternate_existing_lot_mi"] = row_mi["alternate_existing_lot"];
        }
      }

      // Only a quote for the product the model is showing updates the cached bid and ask and the
      // controller's last bid, ask and nominal, and then posts the auto refresh message.
      if(e.ExchCode == this.ctrl.getModel<obmenoModelMarginCalculator>().ExchID && e.ProductCode == this.ctrl.getModel<obmenoModelMarginCalculator>().ProductCode) {
        this.setBidCache(e.ExchCode, e.ProductCode, e.FloatBidPrice);
        this.setAskCache(e.ExchCode, e.ProductCode, e.FloatAskPrice);
        ((MarginCalculatorController)this.ctrl).lastBid = e.FloatBidPrice;
        ((MarginCalculatorController)this.ctrl).lastAsk = e.FloatAskPrice;
        ((MarginCalculatorController)this.ctrl).lastNominal = e.Nominal;
        this.notifyAutoRefreshSummary();
      }
      this.debugOut("portfolio#refreshBid#!{0}!{1}!{2}!{3}", e.ExchCode, e.ProductCode, e.BidPrice, e.FloatBidPrice.ToDecimal());
      this.debugOut("portfolio#refreshAsk#!{0}!{1}!{2}!{3}", e.ExchCode, e.ProductCode, e.AskPrice, e.FloatAskPrice.ToDecimal());
    }

    /// <summary>
    /// Writes the value into every cacheData row whose exch_code and product_code match, and
    /// changes nothing when no row matches; the bid and ask setters below follow the same rule.
    /// </summary>
    private void setNominalCache(string a_exchange, string a_code, decimal a_nominal) {
      foreach (DataRow row in ((MarginCalculatorController)this.ctrl).cacheData.Rows) {
        if (row.StringValue("exch_code") == a_exchange && row.StringValue("product_code") == a_code) {
          row.SetValue("nominal", a_nominal);
        }
      }
    }

    private void setBidCache(string a_exchange, string a_code, decimal a_price) {
      foreach (DataRow row in ((MarginCalculatorController)this.ctrl).cacheData.Rows) {
        if (row.StringValue("exch_code") == a_exchange && row.StringValue("product_code") == a_code) {
          row.SetValue("bid_price", a_price);
        }
      }
    }

    private void setAskCache(string a_exchange, string a_code, decimal a_price) {
      foreach (DataRow row in ((MarginCalculatorController)this.ctrl).cacheData.Rows) {
        if (row.StringValue("exch_code") == a_exchange && row.StringValue("product_code") == a_code) {
          row.SetValue("ask_price", a_price);
        }
      }
    }

    /// <summary>
    /// Posts auto_refresh_margin_summary to the app's message queue only when auto calculate is on.
    /// The message carries the model's exchange and product and the controller's last bid, ask and
    /// nominal.
    /// </summary>
    private void notifyAutoRefreshSummary() {
      var l_data = this.ctrl.getModel<obmenoModelMarginCalculator>();

      if (((MarginCalculatorController)this.ctrl).isAutoCalculateOn) {
        this.ctrl.appController.getModel<obmenoModelApp>().MessageQueueNotify("auto_refresh_margin_summary",
          l_data.ExchID, l_data.ProductCode, ((MarginCalculatorController)this.ctrl).lastBid, ((MarginCalculatorController)this.ctrl).lastAsk, ((MarginCalculatorController)this.ctrl).lastNominal);
      }
    }

    /// <summary>
    /// Sends a request built from the model and the current currency and rate, then runs
    /// importOrder with the same account, currency and rate; importOrder makes its own remote call.
    /// </summary>
    private void reload() {
      var l_ctrl = (MarginCalculatorController)this.ctrl;
      var l_param = new JObject {
        { "client_acc_id", l_ctrl.getModel<obmenoModelMarginCalculator>().ClientAccID },
        { "exch_id", l_ctrl.getModel<obmenoModelMarginCalculator>().ExchID },
        { "product_code", l_ctrl.getModel<obmenoModelMarginCalculator>().ProductCode },
        { "currency", (string)this.cmbCcy.getValue() },
        { "currency_rate", this.nudCcyRate.Value }
      };
      var l_res = ((ClientController)this.ctrl.appController).rmi.call("MarginCalculatorRI.getDataMarginCalculator", l_param);

      this.importOrder(l_ctrl.getModel<obmenoModelMarginCalculator>().ClientAccID, (string)this.cmbCcy.getValue(), this.nudCcyRate.Value);
    }

    /// <summary>
    /// Registers every row with the price feed under this class name, then loads price info and
    /// open position for each row's exchange and product, so a repeated pair is loaded once per
    /// row.
    /// </summary>
    private void registerAllProducts(DataTable a_table) {
      obmenoUtil.updatePriceFeed(((ClientController)this.ctrl.appController).appCtrl.view, this.ClassName, this.getRowList(a_table), true);
      foreach (DataRow row in a_table.Rows) {
        obmenoUtil.loadPriceInfoAndOpenPosition(((ClientController)this.ctrl.appController).appCtrl.view, row.StringValue("exch_id"), row.StringValue("product_code"));
      }
    }

    /// <summary>
    /// Marks the form dirty and refreshes last_price from the app's price info for every grid row
    /// except side M. It then registers the grid's products with the price feed and recalculates
    /// the portfolio before the orders. Afterwards the portfolio's _i and _mi existing lots are
    /// copied from its base columns, while the order table's _i and _maliB existing lots are set to
    /// 0.
    /// </summary>
    public void dataChanged() {
      this.dirty = true;
      CurrencyTable curTable = ((ClientController)this.ctrl.appController).rmi.getCurrencyTable();

      this.grid.enableInEditMode();
      foreach (DataRow row in this.grid.getData().Rows) {
        if (row.getStringValue("bs_flag") == "M") {
          continue;
        }
        
        decimal l_last_price = this.ctrl.appController.getPriceInfoEntry(row.StringValue("exch_id"), row.StringValue("product_code")).LastPriceDecimal;
        row["last_price"] = l_last_price.ToString().ToDecimal();
      }
      this.registerAllProducts(this.grid.getData());

      this.marginCalculatorPortfolioDetail.setData(((MarginCalculatorController)this.ctrl).calculateMarginPortfolio(this.marginCalculatorPortfolioDetail.getData()));
      foreach (DataRow row_mi in this.marginCalculatorPortfolioDetail.getData().Rows) {
        row_mi["base_existing_lot_i"] = row_mi["base_existing_lot"];
        row_mi["alternate_existing_lot_i"] = row_mi["alternate_existing_lot"];
        row_mi["base_existing_lot_mi"] = row_mi["base_existing_lot"];
        row_mi["alternate_existing_lot_mi"] = row_mi["alternate_existing_lot"];
      }
      this.marginCalculatorOrderDetail.setData(((MarginCalculatorController)this.ctrl).calculateMarginOrder(this.marginCalculatorOrderDetail.getData()));
      foreach (DataRow row_i in this.marginCalculatorOrderDetail.getData().Rows) {
        row_i["base_existing_lot_i"] = 0;
        row_i["alternate_existing_lot_i"] = 0;
        row_i["base_existing_lot_maliB"] = 0;
        row_i["alternate_existing_lot_maliB"] = 0;
      }

      this.grid.enableInEditMode();
    }

    /// <summary>
    /// Deletes from the order detail when the tbMarginOrder tab is selected and from the portfolio
    /// detail otherwise, then re-enables cell value change on the grid.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e) {
      if (this.tabMarginDetail.SelectedTab.Name == "tbMarginOrder") {
        this.marginCalculatorOrderDetail.deleteSelected();
      } else {
        this.marginCalculatorPortfolioDetail.deleteSelected();
      }
      lib.ui.data.ComponentExt.enableCellValueChange(grid);
    }

    /// <summary>
    /// Restores fixed defaults: currency type BC for all three limits, rate 1, maximum 2,500,000,
    /// limit 5,000,000 and NPD 0. Each spinner's range must allow its value or the assignment
    /// throws.
    /// </summary>
    private void resetLimit() {
      cmbCcyTypeMt.setValue("BC");
      nudCcyRateMt.Value = 1;
      nudMaximumMt.Value = 2500000;

      cmbCcyTypeMlt.setValue("BC");
      nudLimitMlt.Value = 5000000;

      cmbCcyTypeNpd.setValue("BC");
      nudNPD.Value = 0;
    }

    /// <summary>
    /// setTemplateData fills the message with StringUtil.NVL of the params appended, and the result
    /// is sent to the main view prefixed with ClassName and "#".
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param) {
      string l_msg = StringUtil.setTemplateData(a_msg + StringUtil.NVL(a_param), a_param);
      ((obmeno.ui.ViewMain)ViewMain.mainView).debugOut(ClassName + "#" + l_msg);
      #region consolse_cs
      #endregion

    }

    /// <summary>
    /// Builds "{column!value}," for each column of the table's first row, with DBNull written as
    /// empty text, then drops the trailing comma. For example, columns a=1 and b=null give
    /// {a!1},{b!}. The table needs at least one row and one column.
    /// </summary>
    private string getTableData(DataTable l_table) {
      StringBuilder buffer = new StringBuilder();
      foreach (DataColumn col in l_table.Columns) {
        buffer.Append("{");
        buffer.Append(col.ColumnName);
        buffer.Append("!");
        buffer.Append(l_table.Rows[0][col.ColumnName] == DBNull.Value ? "" : l_table.Rows[0][col.ColumnName]);
        buffer.Append("},");
      }
      buffer.Remove(buffer.Length-1, 1);
      return buffer.ToString();
    }

    /// <summary>
    /// Tab 0 hides add, shows delete and recalculates the portfolio detail; any other tab shows add
    /// and hides delete without recalculating.
    /// </summary>
    private void tabMarginDetail_Selected(object sender, TabControlEventArgs e) {
      int index = e.TabPageIndex;
      if (index == 0) {
        this.btnAdd.Hide();
        this.btnDel.Show();

        this.marginCalculatorPortfolioDetail.setData(((MarginCalculatorController)this.ctrl).calculateMarginPortfolio(marginCalculatorPortfolioDetail.getData()));

      } else {
        this.btnAdd.Show();
        this.btnDel.Hide();
      }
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
