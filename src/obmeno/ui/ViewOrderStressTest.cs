/*
 * Declares three Windows Forms views: a price-quote list built on ViewPriceQuoteListBase that also
 * implements IDdeSupport, and two high-volume order-input views derived from ViewOrderInputGlobal
 * and ViewOrderInputVELTEVEL. The quote list is set up by its constructor, which calls init, which
 * calls InitializeComponent. It declares two receiver_MessageReceived overloads, one per quote
 * event-args type, and keeps a Hashtable and two zero-value strings as statics. All three classes
 * log through an identical private debugOut tagged "View". Both order views override initializeUI
 * to run the base setup and override sendOrderBefore, which takes an OrderInputInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.events;
using obmeno.common;
using obmeno.common.DapforBusinessData;
using obmeno.common.datatype;
using obmeno.interfaces;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.pricefeed.solace;
using mts.util;
using obmeno.common.wcfservice;

namespace obmeno.ui
{
  /// <summary>
  /// Inherits the quote-list behaviour of ViewPriceQuoteListBase and overrides its hooks for UI
  /// setup, form setup, saved settings and filling a feeder from price-quote values.
  /// </summary>
  public class ViewPriceQuoteIndexConstituent : ViewPriceQuoteListBase, IDdeSupport
  {
    #region Public Event

    /// <summary>
    /// Uses the standard mouse handler signature, so subscribers receive the button, click count
    /// and position of the click, the same shape grid_RowClick takes.
    /// </summary>
    public event System.Windows.Forms.MouseEventHandler RowClick;

    /// <summary>
    /// Plain EventHandler, so subscribers receive only the sender and empty-shaped EventArgs with
    /// no product details attached.
    /// </summary>
    public event EventHandler AddingProduct;

    #endregion Public Event

    #region Public Constructor

    /// <summary>
    /// All setup goes through init, so the designer-built controls exist as soon as construction
    /// returns.
    /// </summary>
    public ViewPriceQuoteIndexConstituent()
    {
      init();
    }

    #endregion Public Constructor


    #region Private Constructor

    /// <summary>
    /// Invoked from the constructor; this is the one place in the class where InitializeComponent
    /// is called.
    /// </summary>
    private void init()
    {
      InitializeComponent();
    }

    #endregion Private Constructor


    #region Dispose

    /// <summary>
    /// Adds no cleanup of its own and forwards the disposing flag unchanged, so the base quote-list
    /// view decides what to release.
    /// </summary>
    protected override void Dispose(bool disposing)
    {

      base.Dispose(disposing);
    }

    #endregion
    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }

    #endregion
    #region Private Method

    /// <summary>
    /// Builds a log entry and hands it to DebugUtil with this view as source. When a_msg is a
    /// string, it is paired with a_param in a new ResourceString, so debugOut("loaded {0}", 3) logs
    /// a ResourceString holding that text and the argument 3. Any other object, such as an
    /// exception, is logged as given, and a_param is dropped.
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param)
    {
      object l_msg;
      // The as-cast yields null for non-string objects instead of throwing, so it serves as a type
      // test. A null a_msg also fails it and reaches the else branch, which logs null.
      if (a_msg as string != null)
      {
        l_msg = new ResourceString((string)a_msg, a_param);
      }
      else
      {
        l_msg = a_msg;
      }

      // Every entry from this view gets the same "View" category, whatever the message.
      ResourceString l_type = new ResourceString("View");
      DebugUtil.debug(this, l_type, l_msg);
    }

    #endregion

    #region Public Method

    public void setExchange(String a_exchange)
    {
    }

    public void setMessage(String a_message)
    {
    }

    #endregion Public Method


    #region Function Property
    #endregion



    #region PublicDataAccessInterface method
    #endregion

    #region for interface method

    private String formatSignAndNumber(decimal a_num, int a_decimal_denom)
    {
      return null;
    }

    #endregion

    #region Private Method

    /// <summary>
    /// Overload for quotes from SolaceDistributor. It shares its name with the next method, and the
    /// compiler picks between the two by the event-args type of the delegate it is bound to.
    /// </summary>
    private void receiver_MessageReceived(object sender, SolaceDistributor.PriceQuoteEventArgs e)
    {
    }

    /// <summary>
    /// Overload for PriceQuoteReceiverEventArgs, the second quote event type. A subscription binds
    /// here only when the event's delegate carries this args type.
    /// </summary>
    private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
    {
    }

    /// <summary>
    /// Overrides the base list's hook that receives a feeder, the raw price-quote values as an
    /// object array and the product id they belong to.
    /// </summary>
    protected override void setFeederByPQData(Feeder feeder, Object[] a_pq_values, string a_product_id)
    {
    }


    private void updateDataRow(DataRow a_row, PriceQuoteData a_data, PQField a_field)
    {
    }

    private void grid_BeforeDeletingRecords(object sender, CancelEventArgs e)
    {
    }

    private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
    }

    // 初始化畫面
    public override void initializeUI()
    {
    }


    private void ViewPriceQuoteList_Load(object sender, EventArgs e)
    {
    }

    #endregion Private Method

    public override void initializeUIForm()
    {
    }
    
    private void contextMenuBuy_ActionPerformed(object sender, StateEventArgs e)
    {
    }

    private void contextMenuSell_ActionPerformed(object sender, StateEventArgs e)
    {
    }

    private void openOrderInput(decimal a_price)
    {
    }

    public void showContextMenu(string a_bs, Feeder a_feeder, int a_x, int a_y)
    {
    }

    public int rowCount
    {
      get { return 0; }
    }

    protected void addProduct(string a_id, string a_order_qty)
    {
    }

    protected virtual string getExchange()
    {
      return null;
    }

    void txtStock_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void menuResetSummaryView_Click(object sender, EventArgs e)
    {
    }

    private void recalcColumnSetRowCount()
    {
    }

    protected void resetToSummaryView()
    {
    }

    protected void resetToMarketDepthView()
    {
    }
    private void menuResetMarketDepthView_Click(object sender, EventArgs e)
    {
    }

    private void menuShowDetail_Click(object sender, System.EventArgs e)
    {
    }

    /// 設定畫面記錄的參數
    public override void setMiscSettings(string a_setting)
    {
    }

    public DataRow[] getRegisteredProducts()
    {
      return null;
    }

    /// 讀取畫面記錄的參數
    public override string getMiscSettings()
    {
      return null;
    }

    private void txtExchange_ValueChanged(object sender, System.EventArgs e)
    {
    }

    private void grid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
    }

    private void menuShowChart_Click(object sender, System.EventArgs e)
    {
    }

    private void menuShowTrade_Click(object sender, System.EventArgs e)
    {
    }

    private void menuShowPriceDepth_Click(object sender, System.EventArgs e)
    {
    }

    private void setHeaderVisible(bool a_visible)
    {
    }

    private void menuHideHeader_Click(object sender, EventArgs e)
    {
    }

    private void btnSearch_Click(object sender, System.EventArgs e)
    {
    }

    private void menuAddProduct_Click(object sender, System.EventArgs e)
    {
    }

    private void searchProduct()
    {
    }

    private void loadConstituent(string index_product_id)
    {

    }



    private void menuRemoveProduct_Click(object sender, System.EventArgs e)
    {
    }

    void menuQuoteRequest_Click(object sender, System.EventArgs e)
    {
    }

    private void grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
    }

    private void grid_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
    }

    private void checkGridAutoSort()
    {
    }

    private void swapDataRow(int l_idx1, int l_idx2)
    {
    }

    private void btnDown_Click(object sender, EventArgs e)
    {
    }

    private void btnUp_Click(object sender, EventArgs e)
    {
    }

    private void grid_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
    {
    }

    private void grid_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
    {
    }

    private void grid_DragDrop(object sender, DragEventArgs e)
    {
    }

    private void grid_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e)
    {
    }

    private void grid_FontChanged(object sender, System.EventArgs e)
    {
    }

    private void txtStock_LookupValueChanging(object sender, lib.ui.events.LookupValueChangingEventArgs e)
    {
    }

    private void grid_RecordsDeleted(object sender, System.EventArgs e)
    {
    }

    private void grid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
    }

    // 依小數點數格式化顯示
    private void formatPrice(Janus.Windows.GridEX.RowLoadEventArgs e, string a_col, int a_decimal_denom)
    {
    }

    /// <summary>
    /// Overload that returns text for a bare decimal, while the row-event overload of the same name
    /// works on a named grid column. Both take the same a_decimal_denom argument.
    /// </summary>
    private string formatPrice(decimal a_num, int a_decimal_denom)
    {
      return null;
    }


    private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e)
    {
    }
    private StyleChangeInfo[] getStyleChangeInfos(string a_changeInfoStr)
    {
      return null;
    }

    private void grid_PaintCell(object sender, PaintCellEventArgs e)
    {
	}

    private void grid_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
    {
    }


    public void setResgisterProductLimit(int a_max_count)
    {
    }

    public void setPriceFormat(string a_price_format)
    {
    }

    private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
    {
    }

    private static void DrawOrders(long? a_bid, long? a_ask, Rectangle bounds, Graphics graphics)
    {
    }

    private void grid_GroupingChanged(object sender, GridHeaderEventArgs e)
    {
    }
    public void setEnableOrderQty(bool a_enable)
    {
    }


    /// <summary>
    /// Nested public type, so outside code names it as
    /// ViewPriceQuoteIndexConstituent.SelectedProductInfo. It declares only a parameterless
    /// constructor.
    /// </summary>
    public class SelectedProductInfo
    {
      public SelectedProductInfo()
      {
      }
    }

    private void grid_RowRemoved(object sender, GridRowEventArgs e)
    {
    }

    private Color getColor(decimal a_chg_change, Color ori_color)
    {
      return default(Color);
    }

    /// <summary>
    /// Static, so a single table is shared by every instance of this view and lives as long as the
    /// type is loaded. As a non-generic Hashtable, it stores keys and values as object, so reads
    /// need a cast.
    /// </summary>
    private static Hashtable instrumentHashtable = new Hashtable();
    /// <summary>
    /// Static strings holding the literal zero and zero-percent text, shared by every instance
    /// rather than created per view.
    /// </summary>
    private static String zeroString = "0";
    private static String zeroPrecentString = "0 %";


    // 是否設定預設交易所
    public void setDefaultExchange(bool flag)
    {
    }

    // 是否設定第一行為預設AddIndexConstituent
    public void setFirstRowDefault(bool flag)
    {
    }

    private void grid_CellClicked(object sender, GridCellEventArgs e)
    {
    }

    public string getDdeString(string a_id, string a_function)
    {
      return null;
    }

    private void btn_start_Click(object sender, System.EventArgs e)
    {
    }

    private void btn_stop_Click(object sender, System.EventArgs e)
    {
    }

    private void ViewPriceQuoteList_Leave(object sender, EventArgs e)
    {
    }

    private void uiButton1_Click(object sender, EventArgs e)
    {
    }
  }


  #region HIGH VOLUME
  /// <summary>
  /// Order-input view layered on ViewOrderInputGlobal. It keeps the base behaviour and overrides
  /// only initializeUI and sendOrderBefore.
  /// </summary>
  public class ViewOrderInputGlobalHighVolume : obmeno.ui.ViewOrderInputGlobal
  {
    #region constructor
    public ViewOrderInputGlobalHighVolume()
    {
    }
    #endregion constructor
    #region getters/setters
    #endregion getters/setters
    #region public methods
    /// <summary>
    /// Runs the base view's setup first, so any setup placed after this call can rely on the base
    /// controls being initialised.
    /// </summary>
    public override void initializeUI()
    {
      base.initializeUI();
    }
    public void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code,
    string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, 
      string a_validity, DateTime a_expiry_date, bool a_t1_session)
    {
    }
    #endregion public methods
    #region component
    private void InitializeComponent()
    {
    }
    #endregion component
    #region overrides
    protected override void sendOrderBefore(OrderInputInfo a_info)
    {
    }
    #endregion overrides
    #region private methods
    /// <summary>
    /// Identical to the quote list's debugOut: strings are wrapped with a_param in a
    /// ResourceString, and other objects are logged as given, under the "View" category with this
    /// order view as source.
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param)
    {
      object l_msg;
      if (a_msg as string != null)
      {
        l_msg = new ResourceString((string)a_msg, a_param);
      }
      else
      {
        l_msg = a_msg;
      }

      ResourceString l_type = new ResourceString("View");
      DebugUtil.debug(this, l_type, l_msg);
    }

    private void btnAOSettle_Click(object sender, System.EventArgs e)
    {
    }
    #endregion

    #region setters/getters
    private void ViewOrderInputGlobalStressTest_SaveBefore(object sender, CancelEventArgs e)
    {
    }
    private void txtNum_TextChanged(object sender, System.EventArgs e)
    {
    }
    
    #endregion setters/getters
  }
  #endregion HIGH VOLUME
  #region HIGH VOLUME
  /// <summary>
  /// High-volume order entry for the Hong Kong market, built on the VELTEVEL order input view.
  /// </summary>
  public class ViewOrderInputVELTEVELHighVolume : obmeno.ui.ViewOrderInputVELTEVEL
  {
    #region constructor
    public ViewOrderInputVELTEVELHighVolume()
    {
    }
    #endregion constructor
    #region  flow functions
    /// <summary>
    /// Releases nothing of its own and leaves all cleanup to the base view when this view is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {

      base.Dispose(disposing);
    }
    #endregion
    #region component designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    /// 
    private void InitializeComponent()
    {
    }

    #endregion
    #region setters/getters
    private void txtNum_TextChanged(object sender, System.EventArgs e)
    {
    } 
    #endregion setters/getters
    #region overrides
    /// <summary>
    /// Hook run before each VELTEVEL order is sent; here it leaves the order info unchanged.
    /// </summary>
    protected override void sendOrderBefore(OrderInputInfo a_info)
    {
    }
    #endregion overrides
    #region private methods
    /// <summary>
    /// Same wrapping rule as the other two debugOut copies. Each is private to its class, so
    /// changing the log format means editing all three.
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param)
    {
      object l_msg;
      if (a_msg as string != null)
      {
        l_msg = new ResourceString((string)a_msg, a_param);
      }
      else
      {
        l_msg = a_msg;
      }

      ResourceString l_type = new ResourceString("View");
      DebugUtil.debug(this, l_type, l_msg);
    }
    #endregion private methods
    #region events/delegates/actions
    private void btnAOSettle_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Calls the VELTEVEL base setup first. In this class, initializeUI, Dispose and
    /// sendOrderBefore are the only overrides.
    /// </summary>
    public override void initializeUI()
    {
      base.initializeUI();
    }
    private void ViewOrderInputVELTEVELStressTest_SaveBefore(object sender, CancelEventArgs e)
    {
    }
    #endregion events/delegates/actions
  }

  #endregion HIGH VOLUME
}
