/*
 * Declares a market data detail view whose rows are MKDataWRTFeeder objects, each holding a row
 * type and five generic string columns, Col1 to Col5. The row class follows the trade ticker's
 * row: the static constructor builds one PropertyChangedEventArgs per field once, Notify raises
 * PropertyChanged when a handler is attached, and clone makes a shallow copy. The view adds
 * DisplayRow and DisplayCol as plain integer settings, plus WarrantMode, which starts as true.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml;

using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using Dapfor.Net.Misc;
using lib.ui;
using lib.ui.form;
using lib.common;
using lib.client;
using obmeno.common;
using obmeno.common.datastruct.mk.info;
using obmeno.pricefeed.Pelvodex;

namespace obmeno.ui.mkdata
{
  public partial class ViewMarketDataWarrantList : ViewMarketDataDetail
  {
    public partial class MKDataWRTFeeder : System.ComponentModel.INotifyPropertyChanged
    {
      #region Constructors

      public MKDataWRTFeeder()
      {
      }

      public MKDataWRTFeeder(FeederType rowType)
      {
        RowType = rowType;
      }

      #endregion

      #region static fields

      /// <summary>
      /// Creates the shared event-args once per type, using the Field name constants as property
      /// names.
      /// </summary>
      static MKDataWRTFeeder()
      {
        ArgsRowType = new System.ComponentModel.PropertyChangedEventArgs(FieldRowType);
        ArgsCol1 = new System.ComponentModel.PropertyChangedEventArgs(FieldCol1);
        ArgsCol2 = new System.ComponentModel.PropertyChangedEventArgs(FieldCol2);
        ArgsCol3 = new System.ComponentModel.PropertyChangedEventArgs(FieldCol3);
        ArgsCol4 = new System.ComponentModel.PropertyChangedEventArgs(FieldCol4);
        ArgsCol5 = new System.ComponentModel.PropertyChangedEventArgs(FieldCol5);
      }

      #endregion

      #region Properties

      /// <summary>
      /// Each Field attribute gives its property the name by which it is addressed as a data field.
      /// </summary>
      [Field("RowType")]
      public FeederType RowType { get; set; }

      [Field("Col1")]
      public string Col1 { get; set; }

      [Field("Col2")]
      public string Col2 { get; set; }

      [Field("Col3")]
      public string Col3 { get; set; }

      [Field("Col4")]
      public string Col4 { get; set; }

      [Field("Col5")]
      public string Col5 { get; set; }

      #endregion

      #region Public methods

      public MKDataWRTFeeder clone()
      {
        // The copy is shallow, so the PropertyChanged delegate is copied along with the values and
        // the clone shares its subscribers.
        return (MKDataWRTFeeder)this.MemberwiseClone();
      }

      #region Events

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      #endregion

      #endregion

      #region Private methods

      private void Notify(System.ComponentModel.PropertyChangedEventArgs args)
      {
        // With no handler attached the event field is null, so nothing is raised.
        if (PropertyChanged != null)
          PropertyChanged(this, args);
      }

      #endregion
    }

    /// <summary>
    /// A plain auto-property with no range check, so any int, negatives included, is stored as
    /// given.
    /// </summary>
    public int DisplayRow { get; set; }

    public int DisplayCol { get; set; }

    /// <summary>
    /// The initializer runs before the constructor body, so every new view starts with WarrantMode
    /// true unless a caller sets it false.
    /// </summary>
    public bool WarrantMode { get; set; } = true;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ViewMarketDataWarrantList()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void initializeUI()
    {
    }

    #region ====== Public methods ======

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void clearMarketData()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SubmitSnapshot()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void distributeMarketData(MarketData a_data)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void updateRankWarrant()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void updateRankCBBC()
    {
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void importTo3ColsGrid(string[] a_products)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void importToGrid(string[] a_products)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string getTag(string a_value)
    {
      return default(string);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string getVal(string a_value)
    {
      return default(string);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridWRT_PaintCell(object sender, PaintCellEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btCBBC_Click(object sender, EventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string toProductId(string a_exchange, string a_product_code)
    {
      return default(string);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void warrantReceiver_MessageReceived(object sender, MarketDataReceiverEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridWRT_MouseDown(object sender, MouseEventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void gridWRT_MouseMove(object sender, MouseEventArgs e)
    {
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btPage_MouseEnter(object sender, EventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btPage_MouseLeave(object sender, EventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btWarrent_Click(object sender, EventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void setupPage()
    {
    }

    #region ====== ui design time ======

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void setLayoutTheme(XmlNode a_theme_node)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void resizeLayout()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void repaintLayout()
    {
    }
    #endregion

    #endregion

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
        // Hands disposal to the base class unchanged.
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
    }

    #endregion
  }
}
