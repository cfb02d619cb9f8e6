/*
 * Keeps a scrolling ticker of recent trades for one product in a grid bound to tableTrade, so rows
 * appear as soon as they are added to the table. Live feed messages enter through
 * receiver_MessageReceived. It empties the tables when the product id changes, then passes the
 * message to fillTradeTicker, which appends a trade row and trims the table to the history limit.
 * When the product changes, ViewPriceQuoteTrades_ProductChanged reloads that day's trades from the
 * database into the same table. Both paths share tableTrade and lastProductId.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.appform;
using lib.util;
using obmeno.pricefeed;
using obmeno.info;

#endregion

namespace obmeno.ui
{
  /// <summary>
  /// ViewPriceQuoteTrades
  /// Shows the trade ticker of the current product.
  /// </summary>
  public class ViewPriceQuoteTrades : ViewPriceQuoteDetail
  {
    /// <summary>
    /// Holds both the summary and trades tables, so clearing it empties them together.
    /// </summary>
    protected System.Data.DataSet dataSet;
    /// <summary>
    /// clearScreen gives it one blank row, and the protected hooks take a summary row as their
    /// first argument.
    /// </summary>
    protected System.Data.DataTable tableSummary;
    private System.Data.DataColumn col_product_code;
    private System.Data.DataColumn col_name;
    private System.Data.DataColumn col_status;
    private System.Data.DataColumn col_display_name;
    private System.Data.DataTable tableTrade;
    private lib.ui.control.UIGrid gridTT;
    private System.Data.DataColumn colPrice;
    private System.Data.DataColumn colQty;
    private System.Data.DataColumn colTime;
    private System.Data.DataColumn colType;
    /// <summary>
    /// Product id of the last feed message or reload; each incoming message is compared with it to
    /// decide whether to reset the ticker.
    /// </summary>
    private string lastProductId;
    private lib.ui.control.UIGridColumnStyle gsTime;
    private lib.ui.control.UIGridColumnStyle gsQty;
    private lib.ui.control.UIGridColumnStyle gsPrice;
    private lib.ui.control.UIGridColumnStyle gsBSType;
    private System.Data.DataColumn dataColumn1;
    private lib.ui.control.UIGridColumnStyle gsTradeType;
    private System.ComponentModel.IContainer components;

    public ViewPriceQuoteTrades()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteTrades));
      Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
      this.dataSet = new System.Data.DataSet();
      this.tableSummary = new System.Data.DataTable();
      this.col_product_code = new System.Data.DataColumn();
      this.col_name = new System.Data.DataColumn();
      this.col_status = new System.Data.DataColumn();
      this.col_display_name = new System.Data.DataColumn();
      this.tableTrade = new System.Data.DataTable();
      this.colTime = new System.Data.DataColumn();
      this.colQty = new System.Data.DataColumn();
      this.colPrice = new System.Data.DataColumn();
      this.colType = new System.Data.DataColumn();
      this.dataColumn1 = new System.Data.DataColumn();
      this.gridTT = new lib.ui.control.UIGrid();
      this.gsTime = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsPrice = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsBSType = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsTradeType = new lib.ui.control.UIGridColumnStyle(this.components);
      this.panelHeader.SuspendLayout();
      this.panelContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableSummary)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableTrade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridTT)).BeginInit();
      this.SuspendLayout();
      // 
      // panelHeader
      // 
      this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
      this.txtExchange.DesignTimeLayout = gridEXLayout1;
      this.panelHeader.Size = new System.Drawing.Size(239, 24);
      // 
      // panelContent
      // 
      this.panelContent.Controls.Add(this.gridTT);
      this.panelContent.Size = new System.Drawing.Size(239, 233);
      // 
      // lblDisplayName
      // 
      this.lblDisplayName.Size = new System.Drawing.Size(47, 23);
      // 
      // receiver
      // 
      this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
      // 
      // dataSet
      // 
      this.dataSet.DataSetName = "NewDataSet";
      this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
      this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                 this.tableSummary,
                                                                 this.tableTrade});
      // 
      // tableSummary
      // 
      this.tableSummary.Columns.AddRange(new System.Data.DataColumn[] {
                                                                        this.col_product_code,
                                                                        this.col_name,
                                                                        this.col_status,
                                                                        this.col_display_name});
      this.tableSummary.TableName = "summary";
      // 
      // col_product_code
      // 
      this.col_product_code.ColumnName = "product_code";
      // 
      // col_name
      // 
      this.col_name.ColumnName = "name";
      // 
      // col_status
      // 
      this.col_status.ColumnName = "status";
      // 
      // col_display_name
      // 
      this.col_display_name.ColumnName = "display_name";
      // 
      // tableTrade
      // 
      this.tableTrade.Columns.AddRange(new System.Data.DataColumn[] {
                                                                      this.colTime,
                                                                      this.colQty,
                                                                      this.colPrice,
                                                                      this.colType,
                                                                      this.dataColumn1});
      this.tableTrade.TableName = "trades";
      // 
      // colTime
      // 
      this.colTime.ColumnName = "time";
      // 
      // colQty
      // 
      this.colQty.ColumnName = "qty";
      this.colQty.DataType = typeof(decimal);
      // 
      // colPrice
      // 
      this.colPrice.ColumnName = "price";
      this.colPrice.DataType = typeof(decimal);
      // 
      // colType
      // 
      this.colType.ColumnName = "bs_type";
      // 
      // dataColumn1
      // 
      this.dataColumn1.ColumnName = "trade_type";
      // 
      // gridTT
      // 
      this.gridTT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
      this.gridTT.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
      this.gridTT.DataSource = this.tableTrade;
      gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
      this.gridTT.DesignTimeLayout = gridEXLayout2;
      this.gridTT.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridTT.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridTT.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
      this.gridTT.gridAttribute.allowAddNew = false;
      this.gridTT.gridAttribute.allowDelete = false;
      this.gridTT.gridAttribute.allowEdit = false;
      this.gridTT.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
                                                                                               this.gsTime,
                                                                                               this.gsQty,
                                                                                               this.gsPrice,
                                                                                               this.gsBSType,
                                                                                               this.gsTradeType});
      this.gridTT.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.Dynamic;
      this.gridTT.gridAttribute.showRecordNavigator = false;
      this.gridTT.gridAttribute.showRowHeaders = false;
      this.gridTT.Location = new System.Drawing.Point(0, 0);
      this.gridTT.Name = "gridTT";
      this.gridTT.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
      this.gridTT.Size = new System.Drawing.Size(239, 233);
      this.gridTT.TabIndex = 31;
      // 
      // gsTime
      // 
      this.gsTime.key = "time";
      // 
      // gsQty
      // 
      this.gsQty.dataType = lib.info.DataType.Number;
      this.gsQty.decimalPlaces = -1;
      this.gsQty.key = "qty";
      // 
      // gsPrice
      // 
      this.gsPrice.dataType = lib.info.DataType.Number;
      this.gsPrice.decimalPlaces = -1;
      this.gsPrice.key = "price";
      // 
      // gsBSType
      // 
      this.gsBSType.key = "bs_type";
      // 
      // gsTradeType
      // 
      this.gsTradeType.key = "trade_type";
      // 
      // ViewPriceQuoteTrades
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.Name = "ViewPriceQuoteTrades";
      this.Size = new System.Drawing.Size(247, 265);
      this.ProductChanged += new System.EventHandler(this.ViewPriceQuoteTrades_ProductChanged);
      this.panelHeader.ResumeLayout(false);
      this.panelHeader.PerformLayout();
      this.panelContent.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableSummary)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableTrade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridTT)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private void debugOut(object a_msg,params object[] a_param)
    {
      Library.debugOut(this,a_msg,a_param);
    }

    /// <summary>
    /// Clears every table in dataSet and adds one blank summary row. AcceptChanges then leaves that
    /// row Unchanged instead of Added.
    /// </summary>
    private void clearScreen()
    {
      dataSet.Clear();
      tableSummary.Rows.Add(tableSummary.NewRow());
      tableSummary.AcceptChanges();
    }

    /// <summary>
    /// Hooks for derived views; the base versions handle no field and return false.
    /// </summary>
    protected virtual bool handlePQField(System.Data.DataRow a_summary_row, PQField a_key, String a_value)
    {
      return false;
    }
    protected virtual bool handlePQFieldList(System.Data.DataRow a_summary_row, PQFieldList a_key, System.Collections.IList value)
    {
      return false;
    }

    private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
    {
      // The title joins product and exchange codes, so product ABC on exchange X gives "ABC (X)".
      string lbl_text = e.data.product_code + " (" + e.data.exchange_code + ")";
      this.Text=lbl_text;

      // A message for a different product clears both tables and adds one blank summary row before
      // this trade is added.
      if (this.lastProductId != e.data.product_id) clearScreen();
      // Stored after the comparison so later messages for the same product keep adding to the
      // ticker.
      this.lastProductId = e.data.product_id;

      fillTradeTicker(e.data,this.tableTrade);
    }

    private void fillTradeTicker(PriceQuoteData a_price,DataTable a_table)
    {
      decimal qty = Library.toDecimalFromShortFormString(a_price.getValue(PQField.VOLUME));
      // Only a message with a non-zero volume that is not a complete snapshot is taken as a new
      // trade, so a full refresh never adds a ticker row.
      if ( ( qty != 0 ) && ( !a_price.isCompleteData() ) )
      {
        // The row is built from the message fields; a missing time leaves the time cell empty,
        // while price and qty are parsed to decimal to match the column types.
        DataRow new_row = a_table.NewRow();
        string atime = a_price.getValue(PQField.TradeTime);
        // Keeps the text after the first 11 characters as the time; a time of 11 characters or
        // fewer leaves the cell empty.
        if (!Library.isEmpty(atime) && (atime.Length > 11))
          new_row["time"] = atime.Substring(11);
        new_row["price"] = Library.toDecimal(a_price.getValue(PQField.Price));
        new_row["qty"] = qty;
        new_row["bs_type"] = a_price.getValue(PQField.TradeSide);
        new_row["trade_type"] = a_price.getValue(PQField.TradeType);
        a_table.Rows.Add(new_row);
        // Trims from the front so only the newest PriceQuoteMaxTradeHistCount rows stay; Select()
        // skips rows already marked Deleted, so each pass removes the oldest live row. With a
        // limit of 50 and 51 rows, one pass deletes row 0.
        while (a_table.Select().Length > MTSClientInfo.CurrentFeature.PriceQuoteMaxTradeHistCount)
        {
          a_table.Select()[0].Delete();
        }
        // Deleted rows stay in Rows until AcceptChanges removes them, so this must run after the
        // trim loop.
        a_table.AcceptChanges();
        // Scrolls to the last row so the newest trade is shown.
        this.gridTT.EnsureVisible(this.gridTT.RowCount-1);
      }
    }

    /// <summary>
    /// Runs when the selected product changes and replaces the ticker contents with stored history.
    /// </summary>
    private void ViewPriceQuoteTrades_ProductChanged(object sender, EventArgs e)
    {
      // Loads the trades since the start of the server day, capped at the same history limit the
      // live trim uses.
      DataRow product_row = MTSClientInfo.getProductByCode(this.currentExchange, this.currentProductCode);

      ParameterRow p_param = new ParameterRow();
      string product_id = product_row["product_id"].ToString();
      p_param.addParameter("product_id", product_id);
      // Date drops the time of day, so start_time is midnight of the current server day.
      p_param.addParameter("start_time", UIMainForm.activeMainForm.serverClock.getServerTime().Date);

      // maximum trade history as per the price quote feature settings
      SqlParameterRow last_count_param = new SqlParameterRow();
      // The limit goes in as a replacement text value, separate from the bound parameters in
      // p_param.
      last_count_param.addSqlReplaceParameter("last_count", MTSClientInfo.CurrentFeature.PriceQuoteMaxTradeHistCount.ToString());
      DataTable table = ClientInfo.CurrentDBEngine.retrieveTable(
              "ViewPriceQuoteTrades.GetData",
              p_param, last_count_param);
      // Clears first so Merge replaces the ticker instead of adding to the previous product's
      // rows.
      this.tableTrade.Clear();
      tableTrade.Merge(table);
      // Setting the id here stops the first live message for this product from clearing the
      // history just loaded.
      this.lastProductId = product_id;
    }
  }
}
