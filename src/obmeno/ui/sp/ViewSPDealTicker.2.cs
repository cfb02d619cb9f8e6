/*
 * Shows a rolling list of trades for one product at a time. initializeUI points the quote receiver
 * at the main form's shared price quote connector, makes sure it is connected, and applies the
 * grid settings. setProductId then clears the grid and subscribes the receiver to only that
 * product. Each incoming message for the current product that has a nonzero last size and is not
 * complete data becomes a grid row. The grid is then trimmed to twenty rows.
 */
namespace obmeno.ui.sp {

	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
  using System.ComponentModel;
	
	using lib.ui.form;  
	using obmeno.info;

  /// <summary>
  /// Summary description for ViewSPDealTicker
  /// </summary>
  public class ViewSPDealTicker : UIFunctionFormView, IViewSP {

    // members ==========================
    private string currentProductId;

    // form component ===================
    private System.ComponentModel.IContainer components;
    public lib.ui.control.UIGrid2 grid;
    private obmeno.pricefeed.PriceQuoteReceiver quoteReceiver;
    private lib.ui.control.UIGridColumnStyle gsProductCode;
    private lib.ui.control.UIGridColumnStyle gsQty;
    private lib.ui.control.UIGridColumnStyle gsPrice;
    private lib.ui.control.UIGridColumnStyle gsTime;
    private lib.ui.control.UIGridColumnStyle gsSrc;

    // ctor, init, dispose ==============
    public ViewSPDealTicker() {
      InitializeComponent();
    }

    public override void initializeUI() {
      base.initializeUI();

      SPUtil.initGrid(grid);

      // The connector comes from the active main form, which is cast to MainForm, and it is
      // connected before any product is registered.
      quoteReceiver.quoteConnector = ((MainForm) MainForm.activeMainForm).priceQuoteConnector;
      quoteReceiver.quoteConnector.ensureConnected();

      refreshScreenSetting();
    }

    public void refreshScreenSetting() {
      // refresh global setting
      SPUtil.refreshSPGridSetting(grid);

      // update font which is user define
      // headerGroup index id is 0
      grid.Headers[0].Appearance.RowFont = SPUtil.UserTickerFont;
      // Index 0 is the single header built in InitializeComponent, so both its row font and its
      // caption font follow the user's ticker font.
      grid.Headers[0].Appearance.ColumnCaptionFont = SPUtil.UserTickerFont;
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    // function =========================
    public void setProductId(string a_product_id) {
      DataRow drProduct = MTSClientInfo.getProductById(a_product_id);
      // The title has the form "<base text> * <product_code>(<group name>)".
      base.FindForm().Text = base.Text + " * " + drProduct["product_code"].ToString() + "(" + MTSClientInfo.getProductNameFromProductGroup(drProduct) + ")";

      currentProductId = a_product_id;
      // The grid is cleared before the subscription changes, so trades of the previous product do
      // not stay listed.
      grid.Rows.Clear();

      // Unregistering everything first leaves exactly one product subscribed.
      quoteReceiver.unregisterAllProducts();
      quoteReceiver.registerProductId(new string[] { a_product_id });
    }

    private void quoteReceiver_MessageReceived(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e) {
      try {
        pricefeed.PriceQuoteData pqd = e.data;

        if (e.data.product_id == currentProductId) {
          // A message counts as a trade only when its last size is nonzero and it is not complete
          // data. Full quotes are skipped so they do not fill the ticker.
          decimal v_qty = lib.util.Library.toDecimalFromShortFormString(pqd.getValue(pricefeed.PQField.LAST_SIZE));

          // trade ticker user dzerowqty==isCompleteData() to test whether is trade 
          // because alot of quote will display in trade ticker
          if (v_qty != 0 && !pqd.isCompleteData()) { 
            IDictionary param = new Hashtable();

            string time = pqd.getValue(pricefeed.PQField.LAST_TIME);
            // Only the text from index 11 onward is kept. For example, a 19-character value keeps
            // its last 8 characters, and a value of 11 characters or fewer leaves create_time
            // unset.
            if (!lib.util.Library.isEmpty(time) && time.Length > 11) {
              param["create_time"] = time.Substring(11);
            }

            param["product_code"] = pqd.product_code;
            param["price"] = lib.util.Library.toDecimal(pqd.getValue(pricefeed.PQField.LAST));
            param["qty"] = v_qty;
            param["src"] = pqd.getValue(pricefeed.PQField.EXCHANGE_CODE);

            // The keys in param match the column Ids set in InitializeComponent.
            grid.Rows.Add(param);

            // Removes rows at index 0 one at a time until at most 20 remain.
            while (grid.Rows.Count > 20) {
              grid.Rows.RemoveAt(0);
            }
          }
        }
      }
      catch (Exception exp) {
        // Any failure while building a row is passed to errHandle, so it does not escape the event
        // handler.
        lib.util.ClientLib.errHandle(this, exp);
      }
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
      Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
      Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
      Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
      Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
      Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
      Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
      this.grid = new lib.ui.control.UIGrid2();
      this.gsProductCode = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsPrice = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsTime = new lib.ui.control.UIGridColumnStyle(this.components);
      this.gsSrc = new lib.ui.control.UIGridColumnStyle(this.components);
      this.quoteReceiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.SuspendLayout();
      // 
      // grid
      // 
      this.grid.Appearance.HorizontalLines = true;
      this.grid.Appearance.VerticalLines = true;
      this.grid.DataConnection.AllowNew = false;
      this.grid.DataMember = "trades";
      this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid.FocusSettings.Color = System.Drawing.Color.Navy;
      this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.grid.gridAttribute.allowAddNew = false;
      this.grid.gridAttribute.allowDelete = false;
      this.grid.gridAttribute.allowEdit = false;
      this.grid.gridAttribute.columnAutoResize = false;
      this.grid.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsProductCode,
            this.gsQty,
            this.gsPrice,
            this.gsTime,
            this.gsSrc});
      this.grid.gridAttribute.showRecordNavigator = false;
      header1.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Maroon, System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240))))), true, System.Drawing.Color.Gainsboro, Dapfor.Net.Ui.GradientDirection.BottomToTop);
      header1.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))));
      column1.Id = "is_own_deal";
      column1.Name = ".";
      column1.Width = 60;
      column2.Appearance.CellTextAlignment = new System.Nullable<System.Drawing.ContentAlignment>(System.Drawing.ContentAlignment.MiddleCenter);
      column2.Id = "product_code";
      column2.Name = "product_code";
      column2.Width = 54;
      column3.Id = "qty";
      column3.Name = "qty";
      column3.Width = 60;
      column4.Appearance.CellTextAlignment = new System.Nullable<System.Drawing.ContentAlignment>(System.Drawing.ContentAlignment.MiddleCenter);
      column4.Id = "price";
      column4.Name = "price";
      column4.Width = 53;
      column5.Appearance.CellTextAlignment = new System.Nullable<System.Drawing.ContentAlignment>(System.Drawing.ContentAlignment.MiddleCenter);
      column5.Id = "create_time";
      column5.Name = "create_time";
      column5.Width = 60;
      column6.Appearance.CellTextAlignment = new System.Nullable<System.Drawing.ContentAlignment>(System.Drawing.ContentAlignment.MiddleCenter);
      column6.Id = "src";
      column6.Name = "src";
      column6.Width = 60;
      header1.Columns.Add(column1);
      header1.Columns.Add(column2);
      header1.Columns.Add(column3);
      header1.Columns.Add(column4);
      header1.Columns.Add(column5);
      header1.Columns.Add(column6);
      this.grid.Headers.Add(header1);
      this.grid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Never;
      this.grid.Highlighting.Color = System.Drawing.Color.Maroon;
      this.grid.Location = new System.Drawing.Point(0, 0);
      this.grid.Name = "grid";
      this.grid.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
      this.grid.noScrollWhenRowClick = true;
      this.grid.Selection.Enabled = false;
      this.grid.Size = new System.Drawing.Size(353, 202);
      this.grid.Sort.Enabled = false;
      this.grid.Sort.MultipleEnabled = false;
      this.grid.TabIndex = 2;
      this.grid.TabStop = false;
      // 
      // gsProductCode
      // 
      this.gsProductCode.headerText = "=Code";
      this.gsProductCode.key = "product_code";
      // 
      // gsQty
      // 
      this.gsQty.headerText = "=Qty";
      this.gsQty.key = "qty";
      // 
      // gsPrice
      // 
      this.gsPrice.headerText = "=Price";
      this.gsPrice.key = "price";
      // 
      // gsTime
      // 
      this.gsTime.headerText = "=Time";
      this.gsTime.key = "create_time";
      // 
      // gsSrc
      // 
      this.gsSrc.headerText = "=Src";
      this.gsSrc.key = "src";
      // 
      // quoteReceiver
      // 
      this.quoteReceiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.quoteReceiver_MessageReceived);
      // 
      // ViewSPDealTicker
      // 
      this.autoCreateToolBar = false;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.Controls.Add(this.grid);
      this.Name = "ViewSPDealTicker";
      this.Size = new System.Drawing.Size(353, 202);
      this.Controls.SetChildIndex(this.grid, 0);
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
