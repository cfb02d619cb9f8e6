/*
 * Declares the state behind a client portfolio view that derives from UIView and implements
 * IViewClientPortfolio. It holds a DataSet with tables for cash, portfolio holdings, a summary,
 * orders and tableClOrder, along with their columns and the UIGrid column styles that show them.
 * It also holds context menus, total labels and page-navigation controls. The constructor runs
 * InitializeComponent before init, so designer-built controls and tables already exist when init
 * runs. Dispose releases everything registered in the components container. Nested classes pair
 * each summary caption and value label with the definition that describes it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using lib.ui.control;
using lib.util;
using lib.client;
using lib.common;
using Janus.Windows.GridEX;
using System.Collections;
using obmeno.control;
using obmeno.service;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using lib.message;
using Janus.Windows.Common;
using Newtonsoft.Json;
using lib.util.config;
using Newtonsoft.Json.Linq;
using obmeno.common;
using lib.streaming;
using Font=System.Drawing.Font;

namespace obmeno.ui
{
  public partial class ViewClientPortfolioSecurities20 : UIView, IViewClientPortfolio
  {
    /// <summary>
    /// Starts as null, so any reader has to handle the case where no value has been assigned yet.
    /// </summary>
    private string prBasRowFilter = null;
    /// <summary>
    /// Maps a string key to a decimal. It is only declared here and stays null until something
    /// creates it.
    /// </summary>
    private Dictionary<string, decimal> dict_productID_cost = null;
    /// <summary>
    /// Held as an instance of the nested SummaryFieldDefinitions type. It is null until assigned.
    /// </summary>
    private SummaryFieldDefinitions summaryFieldDefs;

    #region Built-in fields
    /// <summary>
    /// Protected, so derived views can read it. It is null until a row is assigned.
    /// </summary>
    protected DataRow currentCacc = null;
    private DataSet dataSet;
    private DataTable tableCash;
    private DataColumn dataColumn1;
    private DataColumn dataColumn3;
    private DataColumn dataColumn4;
    private DataColumn dataColumn27;
    private DataColumn dataColumn28;
    private DataTable tablePortfolio;
    private DataColumn dataColumn14;
    private DataColumn dataColumn5;
    private DataColumn dataColumn6;
    private DataColumn dataColumn7;
    private DataColumn dataColumn11;
    private DataColumn dataColumn12;
    private DataColumn dataColumn13;
    private DataColumn dataColumn9;
    private DataColumn dataColumn15;
    private DataColumn dataColumn26;
    protected DataTable tableSummary;
    private DataColumn dataColumn16;
    private DataColumn dataColumn17;
    private DataColumn dataColumn18;
    private DataColumn dataColumn19;
    private DataColumn dataColumn20;
    private DataColumn dataColumn21;
    private DataColumn dataColumn22;
    private DataColumn dataColumn23;
    private DataColumn dataColumn24;
    private DataColumn dataColumn25;
    /// <summary>
    /// A non-generic IDictionary, so its keys and values come back as object and have to be cast by
    /// whoever reads them.
    /// </summary>
    private IDictionary limitExcludeCcy;
    private UIGridColumnStyle gsCashCcy;
    private UIGridColumnStyle gsCashAmt;
    private UIGridColumnStyle gsCashAvailAmt;
    private UIGridColumnStyle gsCashBaseAmt;
    private UIGridColumnStyle gsCashOutstandBuy;
    private UIGridColumnStyle gsProProductCode;
    private UIGridColumnStyle gsProProductName;
    private UIGridColumnStyle gsProQty;
    private UIGridColumnStyle gsProAvailQty;
    private UIGridColumnStyle gsProCcy;
    private UIGridColumnStyle gsProAvailBaseLV;
    private UIGridColumnStyle gsProAvailBaseMV;
    private UIGridColumnStyle gsProNominal;
    private UIGridColumnStyle gsProLoanPercent;
    private UIGridColumnStyle gsProAction;
    private UIGridColumnStyle gsProOutstandQty;
    private DataColumn dataColumn29;
    private IContainer components;
    private DataColumn dataColumn30;
    private DataColumn dataColumn31;
    private DataColumn dataColumn32;
    private DataColumn dataColumn33;
    private UIGridColumnStyle gsExchange;
    private DataColumn dataColumn34;
    private DataColumn dataColumn35;
    private DataColumn dataColumn36;
    private DataColumn dataColumn37;
    private DataColumn dataColumn38;
    private DataColumn dataColumn39;
    private DataColumn dataColumn8;
    private DataColumn dataColumn2;
    private UIGridColumnStyle gsProMaxSellQty;
    private DataColumn dataColumn10;
    private TextBoxCcy txtCcy;
    private UIGrid gridCash;
    private UITableLayoutPanel tableLayoutPanel;
    private UISplitContainer splitContainer;
    private UIGrid gridPortfolio;
    private DataColumn dataColumn40;
    private DataColumn dataColumn41;
    private DataColumn dataColumn42;
    private UIGridColumnStyle gsProAllBaseMV;
    private DataColumn dataColumn43;
    private DataColumn dataColumn44;
    private DataColumn dataColumn45;
    private DataColumn dataColumn46;
    private DataColumn dataColumn47;
    private UIGridColumnStyle gsProActionPQ;
    private DataColumn dataColumn48;
    private DataColumn dataColumn49;
    private UIGridColumnStyle gsProAvgCost;
    private DataColumn dataColumn50;
    private DataColumn dataColumn51;
    private DataColumn dataColumn52;

    private UIContextMenu contextMenuCash;
    private System.Windows.Forms.MenuItem menuShowCashDetail;

    /// <summary>
    /// Holds two public string fields and has no behaviour of its own. Both fields are null until
    /// set.
    /// </summary>
    public class Setting
    {
      public string portfolioColums;
      public string portfolioFont;
    }

    private UIContextMenu contextMenuProduct;
    private System.Windows.Forms.MenuItem menuShowProductDetail;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem menuItem2;
    private DataColumn dataColumn53;
    private DataColumn dataColumn54;
    private DataColumn dataColumn55;
    private DataColumn dataColumn56;
    private DataColumn dataColumn57;
    private UIGridColumnStyle gsProTrend;
    private DataColumn dataColumn58;
    private DataColumn dataColumn59;
    private DataColumn dataColumn60;
    private DataColumn dataColumn61;
    private DataColumn dataColumn62;
    private DataColumn dataColumn63;
    private DataColumn dataColumn64;
    private UIGridColumnStyle gsISIN;
    private UIGridColumnStyle gsBloombergCode;
    private DataColumn dataColumn65;
    private DataColumn dataColumn66;

    /// <summary>
    /// Defaults to false, so the behaviour it guards stays off unless code sets it.
    /// </summary>
    private bool stationShowLastPriceWhenSellPortfolio = false;
    /// <summary>
    /// Non-generic like limitExcludeCcy, so lookups return object or null and need a cast.
    /// </summary>
    private IDictionary productMargin;

    private UIGridColumnStyle gsProBasePL;
    private UIGridColumnStyle gsProBasePLPercentage;
    private DataColumn dataColLoanCounterLimit;

    private DataTable tableOrder;
    private DataColumn dataColumn67;
    private UIGridColumnStyle gsProOutstandClQty;
    private UIGridColumnStyle gsProAvailSellQty;
    private DataColumn dataColumn68;
    private DataColumn dataColumn69;
    private DataColumn dataColumn70;
    private DataColumn dataColumn71;
    private DataColumn dataColumn72;
    private DataColumn dataColumn73;
    private DataTable tableClOrder;

    /// <summary>
    /// A plain WinForms ContextMenu, unlike the UIContextMenu fields used for contextMenuCash and
    /// contextMenuProduct.
    /// </summary>
    private System.Windows.Forms.ContextMenu l_product_menu;
    #endregion
    /// <summary>
    /// The next three fields take default values: null for the string and 0 for both decimals.
    /// </summary>
    private string l_client_group_list;
    private decimal l_max_debit;
    private decimal l_min_avail_bal;
    private DataColumn dataColumn74;
    private DataColumn dataColumn75;
    private DataColumn col_rate;
    private DataColumn charge;
    private DataColumn dataColumn76;
    private DataColumn dataColumn77;
    private UILabel uiLabel4;
    private System.Windows.Forms.Label lb_pl;
    private UILabel uiLabel3;
    private System.Windows.Forms.Label lb_lv;
    private UILabel uiLabel1;
    private System.Windows.Forms.Label lb_mv;
    private System.Windows.Forms.Button btn_nextPage;
    private System.Windows.Forms.Button btn_prevPage;
    private System.Windows.Forms.Label lb_totalPage;
    private System.Windows.Forms.NumericUpDown numericUpDown1;
    private UILabel lb_pagetext;

    /// <summary>
    /// A decimal field that is 0 until assigned. Any code that divides by it must handle that zero.
    /// </summary>
    private decimal l_multiple_value;
    private DataColumn row_index;
    private UIGridColumnStyle gsShortsellMarginRatio;
    private DataColumn dataColumn78;
    private DataColumn dataColumn79;
    private DataColumn dataColumn80;
    private DataColumn dataColumn81;
    private DataColumn dataColumn82;
    private DataColumn dataColumn83;
    private DataColumn dataColumn84;
    private UIGridColumnStyle gsShortsellMargin;
    private DataColumn dataColumn85;
    private DataColumn dataColumn86;
    private DataColumn dataColumn87;

    /// <summary>
    /// The container is created before InitializeComponent, so components the designer code
    /// registers with it are released in Dispose. The call to init comes last because it can only
    /// work with controls and tables that InitializeComponent has already built.
    /// </summary>
    public ViewClientPortfolioSecurities20()
    {
      // Required designer variable.
      components = new System.ComponentModel.Container();
      InitializeComponent();
      init();
    }
    
    // Clean up any resources being used.
    protected override void Dispose( bool disposing )
    {
      // Managed components are released only on an explicit Dispose (disposing true), not on the
      // finalizer path. base.Dispose runs in both cases.
      if( disposing )
      {
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Links a caption label and a value label to the definition they display.
    /// SummaryFieldDefinition has a field pointing back the other way, and neither class keeps the
    /// two links in step, so whoever sets one side must also set the other.
    /// </summary>
    public class SummaryField
    {
      public UILabel lblCaption;
      public UILabel lblValue;
      public SummaryFieldDefinition definition;
    }

    /// <summary>
    /// Wraps a private non-generic IDictionary, which starts as null.
    /// </summary>
    public class SummaryFieldDefinitions
    {
      private IDictionary definitions;
    }

    /// <summary>
    /// Holds the caption and tooltip strings for one summary entry, plus the SummaryField built
    /// from it.
    /// </summary>
    public class SummaryFieldDefinition
    {
      public string captionText;
      public string toolTipText;
      public SummaryField field;
    }
    
  }
}
