namespace obmeno.ui {
  using lib.ui.form;
  using lib.info;
	using System.ComponentModel;

  /// <summary>
  /// Summary description for ViewPriceQuote
  /// </summary>
  public class ViewPriceQuote : UIFunctionFormView {
    protected obmeno.pricefeed.PriceQuoteReceiver receiver;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ViewPriceQuote() : base() {

      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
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
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.receiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
      this.SuspendLayout();

      this.receiver.Reconnected += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_Reconnected);
      this.receiver.Disconnected += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_Disconnected);
      
      autoCreateToolBar = false;
      this.Name = "ViewPriceQuote";
      this.Size = new System.Drawing.Size(264, 152);
      this.ResumeLayout(false);
    }
    #endregion

    // Members =============
    public override void initializeUI() {
      base.initializeUI();

      receiver.quoteConnector = ((MainForm) MainForm.activeMainForm).priceQuoteConnector;
      ensureConnected();
    }

    protected void ensureConnected() {
      receiver.quoteConnector.ensureConnected();
    }

    private void receiver_Disconnected(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e) {
      if (FindForm() != null) {
        FindForm().Text = ClientInfo.msg("ViewOrderBook.Reconnecting", new string[0]);
      }
    }

    private void receiver_Reconnected(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e) {
      if (FindForm() != null) {
        FindForm().Text = Text;
      }
    }

    [DefaultValue(false)]
    public override bool autoCreateToolBar {
      get {
        return base.autoCreateToolBar;
      }
      set {
        base.autoCreateToolBar = value;
      }
    }
  }
}
