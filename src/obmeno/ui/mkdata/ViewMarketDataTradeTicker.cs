/*
 * Shows the trades carried in one market data message in a grid, with the newest trade on top.
 * distributeMarketData reads the TT_sum field and splits it into trades and then into columns. It
 * wraps each trade in an MKDataTTFeeder row and replaces every grid row with the new set, while
 * clearMarketData empties the grid. MKDataTTFeeder is the row object the grid addresses by field
 * name, and it prepares one PropertyChangedEventArgs per field in its static constructor.
 * InitializeComponent must run first, because it creates gridTT, which the other methods use.
 */
using System.Windows.Forms;
using System.Xml;

using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using Dapfor.Net.Misc;
using lib.ui;
using lib.ui.component;
using lib.ui.form;
using lib.common;
using lib.client;
using obmeno.common;
using obmeno.pricefeed.Pelvodex;

namespace obmeno.ui.mkdata
{
  public partial class ViewMarketDataTradeTicker : ViewMarketDataDetail
  {
    public partial class MKDataTTFeeder : System.ComponentModel.INotifyPropertyChanged
    {
      #region Constructors

      public MKDataTTFeeder()
      {
      }

      public MKDataTTFeeder(FeederType rowType)
      {
        RowType = rowType;
      }

      #endregion

      #region static fields

      /// <summary>
      /// Builds each event-args object once per type, so notifications can reuse it instead of
      /// allocating a new one on every change.
      /// </summary>
      static MKDataTTFeeder()
      {
        ArgsRowType = new System.ComponentModel.PropertyChangedEventArgs(FieldRowType);
        ArgsTime = new System.ComponentModel.PropertyChangedEventArgs(FieldTime);
        ArgsTag = new System.ComponentModel.PropertyChangedEventArgs(FieldTag);
        ArgsPrice = new System.ComponentModel.PropertyChangedEventArgs(FieldPrice);
        ArgsVol = new System.ComponentModel.PropertyChangedEventArgs(FieldVol);
      }

      #endregion

      #region Properties

      [Field("RowType")]
      public FeederType RowType { get; set; }

      [Field("Time")]
      public string Time { get; set; }

      [Field("Tag")]
      public string Tag { get; set; }

      [Field("Price")]
      public string Price { get; set; }

      [Field("Vol")]
      public string Vol { get; set; }

      /// <summary>
      /// Set from the trade's position in TT_sum, so 0 is the oldest trade.
      /// </summary>
      public int Seq { get; set; }

      #endregion

      #region Public methods

      public MKDataTTFeeder clone()
      {
        // MemberwiseClone makes a shallow copy, which is enough for the string and enum values.
        // The PropertyChanged delegate is copied too, so the clone starts with the same
        // subscribers as the original.
        return (MKDataTTFeeder)this.MemberwiseClone();
      }

      #region Events

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      #endregion

      #endregion

      #region Private methods

      private void Notify(System.ComponentModel.PropertyChangedEventArgs args)
      {
        // The event field is null when no handler is attached, so the event is raised only if
        // someone listens.
        if (PropertyChanged != null)
          PropertyChanged(this, args);
      }

      #endregion
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ViewMarketDataTradeTicker()
    {
      InitializeComponent();
    }

    public override void initializeUI()
    {
      base.initializeUI();
    }

    public override void clearMarketData()
    {
      gridTT.Rows.Clear();
    }

    public override void SubmitSnapshot()
    {
    }

    /// <summary>
    /// The trades of the data (TT_sum: "time,price,quantity" a trade, '@' between, oldest first) fill the
    /// ticker, the latest on top.
    /// </summary>
    public override void distributeMarketData(MarketData a_data)
    {
      // A message without TT_sum leaves the rows already shown as they are.
      if (!a_data.isFieldPresent(MKDField.TT_sum))
      {
        return;
      }
      // RemoveEmptyEntries drops empty pieces, for example after a trailing '@', so no blank rows
      // are added.
      string[] l_trades = lib.util.Library.toString(a_data.getField(MKDField.TT_sum)).Split(new char[] { '@' }, System.StringSplitOptions.RemoveEmptyEntries);
      // The grid is rebuilt from scratch on each message that has TT_sum, so the new field fully
      // replaces the old list.
      gridTT.Rows.Clear();
      // Walking from the last entry adds the newest trade first. For
      // "09:30,10.5,100@09:31,10.6,200", the 09:31 row with Seq 1 is added, then the 09:30 row
      // with Seq 0.
      for (int i = l_trades.Length - 1; i >= 0; i--)
      {
        string[] l_cols = l_trades[i].Split(',');
        MKDataTTFeeder l_row = new MKDataTTFeeder(MKDataTTFeeder.FeederType.Content);
        l_row.Seq = i;
        l_row.Time = l_cols[0];
        // A missing column becomes an empty string, so a trade of just "09:32" gives a row with
        // only Time filled and no IndexOutOfRangeException.
        l_row.Price = l_cols.Length > 1 ? l_cols[1] : "";
        l_row.Vol = l_cols.Length > 2 ? l_cols[2] : "";
        gridTT.Rows.Add(l_row);
      }
    }

    private void copyMKDataTTFeeder(MKDataTTFeeder a_dest, MKDataTTFeeder a_src)
    {
    }

    private void gridTT_PaintCell(object sender, PaintCellEventArgs e)
    {
    }

    #region ====== ui design ======

    public override void setLayoutTheme(XmlNode a_theme_node)
    {
    }

    public override void resizeLayout()
    {
    }

    public override void repaintLayout()
    {
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private lib.ui.control.UIGrid2 gridTT;

    /// <summary>
    /// createGrid takes the field names and header texts in matching order, which gives the columns
    /// Time, Price and Volume.
    /// </summary>
    private void InitializeComponent()
    { 
      this.gridTT = createGrid("gridTT", new string[] { MKDataTTFeeder.FieldTime, MKDataTTFeeder.FieldPrice, MKDataTTFeeder.FieldVol }, new string[] { "Time", "Price", "Volume" });
      this.SuspendLayout();
      this.panelProduct.Visible = true;
      this.gridTT.Dock = DockStyle.Fill;
      this.Controls.Add(this.gridTT);
      this.gridTT.BringToFront();
      this.ClientSize = new System.Drawing.Size(330, 260);
      this.Name = "ViewMarketDataTradeTicker";
      this.ResumeLayout(false);
    }

    #endregion

    #endregion
  }
}
