/*
 * Shows one client account's cash by currency, its product holdings in a grid that is paged by
 * buttons, and a summary row that drives the purchasing power and limit labels. retrievePortfolio
 * loads cash, holdings and limits from server services into three tables of one DataSet. It then
 * calls setOutstandingOrders to lay pending order amounts over them, and refreshSummary recomputes
 * the summary row. After that, handleMessageReceived applies trade, cash move and product move
 * messages as deltas through setCash and setProduct, and refreshes the summary after each message.
 * retrievePortfolio must run first, since it sets currentCacc and adds the single summary row that
 * refreshSummary writes to.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using lib.util;
using lib.ui;
using lib.ui.control;
using lib.ui.process;
using lib.ui.events;
using lib.info;
using lib.process;
using lib.exception;
using lib.service;
using lib.streaming;

using obmeno.info;
using obmeno.order;
using obmeno.streaming;
using obmeno.cache;

namespace obmeno.ui {

	/// <summary>
	/// ViewKioskPortfolio.
	/// </summary>
	public class ViewKioskPortfolio : UIView {
		private lib.ui.control.UILabel uiLabel9;
		private lib.ui.control.UILabel txtAvailPP;
		private lib.ui.control.UILabel uiLabel6;
		private lib.ui.control.UILabel lblPP;
		private lib.ui.control.UILabel uiLabel4;
		private lib.ui.control.UILabel lblPPLimit;
		/// <summary>
		/// Bound to tablePortfolio; its column keys must match that table's column names, which the
		/// rest of the class indexes as strings.
		/// </summary>
		private lib.ui.control.UIGrid gridPortfolio;
		/// <summary>
		/// Holds tableCash, tablePortfolio and tableSummary; retrievePortfolio merges server tables
		/// into it by table name.
		/// </summary>
		private System.Data.DataSet dataSet;
		/// <summary>
		/// One row per currency. setCash adjusts it, and setOutstandingOrders fills its
		/// outstand_buy columns.
		/// </summary>
		private System.Data.DataTable tableCash;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn27;
		private System.Data.DataColumn dataColumn28;
		/// <summary>
		/// One row per exchange_code and product_code pair. The sort set in init lets setProduct
		/// find rows by that pair.
		/// </summary>
		private System.Data.DataTable tablePortfolio;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn26;
		/// <summary>
		/// Holds exactly one row once retrievePortfolio has run; the right-hand labels bind to its
		/// columns.
		/// </summary>
		private System.Data.DataTable tableSummary;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn25;
		private lib.ui.control.UIGridColumnStyle gsCashCcy;
		private lib.ui.control.UIGridColumnStyle gsCashAmt;
		private lib.ui.control.UIGridColumnStyle gsCashAvailAmt;
		private lib.ui.control.UIGridColumnStyle gsCashAvailBaseAmt;
		private lib.ui.control.UIGridColumnStyle gsCashOutstandBuy;
		private lib.ui.control.UIGridColumnStyle gsProProductCode;
		private lib.ui.control.UIGridColumnStyle gsProProductName;
		private lib.ui.control.UIGridColumnStyle gsProQty;
		private lib.ui.control.UIGridColumnStyle gsProAvailQty;
		private lib.ui.control.UIGridColumnStyle gsProCcy;
		private lib.ui.control.UIGridColumnStyle gsProAvailBaseLV;
		private lib.ui.control.UIGridColumnStyle gsProAvailBaseMV;
		private lib.ui.control.UIGridColumnStyle gsProNominal;
		private lib.ui.control.UIGridColumnStyle gsProLoanPercent;
		private lib.ui.control.UIGridColumnStyle gsProAction;
		private lib.ui.control.UIGridColumnStyle gsProOutstandQty;
		private System.Data.DataColumn dataColumn29;
		private UILabel txtCash;
		private UILabel uiLabel1;
		private UIButton btnDown;
		private UIButton btnUp;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Raised when a grid row is clicked, with this view as the sender.
		/// </summary>
		public event MouseEventHandler RowClick ;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ViewKioskPortfolio()
		{
			// init must follow InitializeComponent, which creates tablePortfolio.
			InitializeComponent();
			init();
		}

		private void init() {
			// The two-key sort is what lets setProduct call FindRows with (exchange_code,
			// product_code); FindRows throws on an unsorted view, and the key order must match
			// this sort.
			tablePortfolio.DefaultView.Sort = "exchange_code, product_code";
		}

		/// <summary>
		/// Disposing the components container also disposes the grid column styles created with it.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// The column names and table names set here are the string keys used by every method
		/// below.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridPortfolio_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.tableSummary = new System.Data.DataTable();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.txtCash = new lib.ui.control.UILabel();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.txtAvailPP = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.lblPP = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.lblPPLimit = new lib.ui.control.UILabel();
            this.tableCash = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.gsCashCcy = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCashAmt = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCashAvailAmt = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCashAvailBaseAmt = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCashOutstandBuy = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gridPortfolio = new lib.ui.control.UIGrid();
            this.tablePortfolio = new System.Data.DataTable();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.gsProProductCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProProductName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProAvailQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProCcy = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProAvailBaseLV = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProAvailBaseMV = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProNominal = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProLoanPercent = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProAction = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProOutstandQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataSet = new System.Data.DataSet();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.btnDown = new lib.ui.control.UIButton();
            this.btnUp = new lib.ui.control.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.tableSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // tableSummary
            // 
            this.tableSummary.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn29});
            this.tableSummary.TableName = "summary";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "total_portfolio";
            this.dataColumn16.DataType = typeof(decimal);
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "limit_pp";
            this.dataColumn17.DataType = typeof(decimal);
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "used_limit";
            this.dataColumn18.DataType = typeof(decimal);
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "avail_pp";
            this.dataColumn19.DataType = typeof(decimal);
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "cash";
            this.dataColumn20.DataType = typeof(decimal);
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "mv";
            this.dataColumn21.DataType = typeof(decimal);
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "lv";
            this.dataColumn22.DataType = typeof(decimal);
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "cash_lv";
            this.dataColumn23.DataType = typeof(decimal);
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "limit_loan";
            this.dataColumn24.DataType = typeof(decimal);
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "avail_loan";
            this.dataColumn25.DataType = typeof(decimal);
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "outstand_buy";
            this.dataColumn29.DataType = typeof(decimal);
            // 
            // txtCash
            // 
            this.txtCash.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtCash.bindingDataMember = "cash";
            this.txtCash.bindingDataSource = this.tableSummary;
            this.txtCash.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txtCash.formatString = "n2";
            this.txtCash.Location = new System.Drawing.Point(148, 4);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(92, 23);
            this.txtCash.TabIndex = 83;
            this.txtCash.Text = "";
            this.txtCash.ValueChanged += new System.EventHandler(this.txtCash_ValueChanged);
            // 
            // uiLabel9
            // 
            this.uiLabel9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel9.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.uiLabel9.Location = new System.Drawing.Point(4, 4);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(140, 23);
            this.uiLabel9.TabIndex = 82;
            this.uiLabel9.Text = "=TotalAvailCash";
            // 
            // txtAvailPP
            // 
            this.txtAvailPP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtAvailPP.bindingDataMember = "avail_pp";
            this.txtAvailPP.bindingDataSource = this.tableSummary;
            this.txtAvailPP.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txtAvailPP.formatString = "n2";
            this.txtAvailPP.Location = new System.Drawing.Point(148, 88);
            this.txtAvailPP.Name = "txtAvailPP";
            this.txtAvailPP.Size = new System.Drawing.Size(92, 23);
            this.txtAvailPP.TabIndex = 81;
            this.txtAvailPP.Text = "";
            this.txtAvailPP.ValueChanged += new System.EventHandler(this.txtAvailPP_ValueChanged);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel6.bindingDataMember = "limit_pp";
            this.uiLabel6.bindingDataSource = this.tableSummary;
            this.uiLabel6.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.uiLabel6.formatString = "n2";
            this.uiLabel6.Location = new System.Drawing.Point(148, 60);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(92, 23);
            this.uiLabel6.TabIndex = 79;
            this.uiLabel6.Text = "";
            // 
            // lblPP
            // 
            this.lblPP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPP.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblPP.Location = new System.Drawing.Point(4, 88);
            this.lblPP.Name = "lblPP";
            this.lblPP.Size = new System.Drawing.Size(140, 23);
            this.lblPP.TabIndex = 77;
            this.lblPP.Text = "=AvailPP";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel4.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.uiLabel4.Location = new System.Drawing.Point(4, 32);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(140, 23);
            this.uiLabel4.TabIndex = 76;
            this.uiLabel4.Text = "=OutstandBuy";
            // 
            // lblPPLimit
            // 
            this.lblPPLimit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPPLimit.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblPPLimit.Location = new System.Drawing.Point(4, 60);
            this.lblPPLimit.Name = "lblPPLimit";
            this.lblPPLimit.Size = new System.Drawing.Size(140, 23);
            this.lblPPLimit.TabIndex = 75;
            this.lblPPLimit.Text = "=TradingLimit.PP";
            // 
            // tableCash
            // 
            this.tableCash.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn27,
            this.dataColumn28});
            this.tableCash.TableName = "cash";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ccy";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "amt";
            this.dataColumn2.DataType = typeof(decimal);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "avail_amt";
            this.dataColumn3.DataType = typeof(decimal);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "avail_base_amt";
            this.dataColumn4.DataType = typeof(decimal);
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "outstand_buy";
            this.dataColumn27.DataType = typeof(decimal);
            // 
            // dataColumn28
            // 
            this.dataColumn28.Caption = "outstand_buy_lv";
            this.dataColumn28.ColumnName = "outstand_buy_lv";
            this.dataColumn28.DataType = typeof(decimal);
            // 
            // gsCashCcy
            // 
            this.gsCashCcy.headerText = "=Ccy";
            this.gsCashCcy.key = "ccy";
            // 
            // gsCashAmt
            // 
            this.gsCashAmt.dataType = lib.info.DataType.Numeric;
            this.gsCashAmt.headerText = "=Amt";
            this.gsCashAmt.key = "amt";
            // 
            // gsCashAvailAmt
            // 
            this.gsCashAvailAmt.dataType = lib.info.DataType.Numeric;
            this.gsCashAvailAmt.headerText = "=Cash";
            this.gsCashAvailAmt.key = "avail_amt";
            // 
            // gsCashAvailBaseAmt
            // 
            this.gsCashAvailBaseAmt.dataType = lib.info.DataType.Numeric;
            this.gsCashAvailBaseAmt.headerText = "=AvailAmt";
            this.gsCashAvailBaseAmt.key = "avail_base_amt";
            // 
            // gsCashOutstandBuy
            // 
            this.gsCashOutstandBuy.dataType = lib.info.DataType.Numeric;
            this.gsCashOutstandBuy.headerText = "=OutstandBuy";
            this.gsCashOutstandBuy.key = "outstand_buy";
            // 
            // gridPortfolio
            // 
            this.gridPortfolio.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridPortfolio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.gridPortfolio.DataSource = this.tablePortfolio;
            gridPortfolio_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>portfolio</Caption><Columns Collection=\"true\"><Column0 ID=\"product_code\"><Caption>product_code</Caption><DataMember>product_code</DataMember><Key>product_code</Key><Position>0</Position><Width>57</Width></Column0><Column1 ID=\"avail_qty\"><Caption>avail_qty</Caption><DataMember>avail_qty</DataMember><FormatString>c</FormatString><Key>avail_qty</Key><Position>1</Position><TextAlignment>Far</TextAlignment><Width>121</Width></Column1><Column2 ID=\"product_name\"><Caption>product_name</Caption><DataMember>product_name</DataMember><Key>product_name</Key><Position>2</Position><Visible>False</Visible><Width>115</Width></Column2><Column3 ID=\"outstand_qty\"><Caption>outstand_qty</Caption><DataMember>outstand_qty</DataMember><Key>outstand_qty</Key><Position>3</Position><TextAlignment>Far</TextAlignment><Visible>False</Visible><Width>77</Width></Column3><Column4 ID=\"action\"><Bound>False</Bound><Key>action</Key><Position>4</Position><Visible>False</Visible><Width>33</Width></Column4><Column5 ID=\"qty\"><Caption>qty</Caption><DataMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>5</Position><TextAlignment>Far</TextAlignment><Visible>False</Visible><Width>70</Width></Column5><Column6 ID=\"ccy\"><Caption>ccy</Caption><DataMember>ccy</DataMember><Key>ccy</Key><Position>6</Position><Visible>False</Visible></Column6><Column7 ID=\"nominal\"><Caption>nominal</Caption><DataMember>nominal</DataMember><DefaultGroupPrefix>nominal:</DefaultGroupPrefix><FormatString>c</FormatString><Key>nominal</Key><Position>7</Position><TextAlignment>Far</TextAlignment><Visible>False</Visible><Width>84</Width></Column7><Column8 ID=\"avail_base_mv\"><AggregateFunction>Sum</AggregateFunction><Caption>avail_base_mv</Caption><DataMember>avail_base_mv</DataMember><FormatString>c</FormatString><Key>avail_base_mv</Key><Position>8</Position><TextAlignment>Far</TextAlignment><Visible>False</Visible><Width>125</Width></Column8><Column9 ID=\"loan_percent\"><Caption>loan_percent</Caption><DataMember>loan_percent</DataMember><FormatString>c</FormatString><Key>loan_percent</Key><Position>9</Position><TextAlignment>Far</TextAlignment><Visible>False</Visible><Width>64</Width></Column9><Column10 ID=\"avail_base_lv\"><AggregateFunction>Sum</AggregateFunction><Caption>avail_base_lv</Caption><DataMember>avail_base_lv</DataMember><FormatString>c</FormatString><Key>avail_base_lv</Key><Position>10</Position><TextAlignment>Far</TextAlignment><Visible>False</Visible><Width>133</Width></Column10><Column11 ID=\"exchange_code\"><DataMember>exchange_code</DataMember><Key>exchange_code</Key><Position>11</Position><Visible>False</Visible></Column11></Columns><GroupCondition ID=\"\" /><Key>portfolio</Key></RootTable></GridEXLayoutData>";
            this.gridPortfolio.DesignTimeLayout = gridPortfolio_DesignTimeLayout;
            this.gridPortfolio.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridPortfolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.gridPortfolio.gridAttribute.allowAddNew = false;
            this.gridPortfolio.gridAttribute.allowDelete = false;
            this.gridPortfolio.gridAttribute.allowEdit = false;
            this.gridPortfolio.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsProProductCode,
            this.gsProProductName,
            this.gsProQty,
            this.gsProAvailQty,
            this.gsProCcy,
            this.gsProAvailBaseLV,
            this.gsProAvailBaseMV,
            this.gsProNominal,
            this.gsProLoanPercent,
            this.gsProAction,
            this.gsProOutstandQty});
            this.gridPortfolio.gridAttribute.showRowHeaders = false;
            this.gridPortfolio.Location = new System.Drawing.Point(4, 116);
            this.gridPortfolio.Name = "gridPortfolio";
            this.gridPortfolio.Size = new System.Drawing.Size(180, 130);
            this.gridPortfolio.TabIndex = 73;
            this.gridPortfolio.TabStop = false;
            this.gridPortfolio.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridPortfolio_RowClick);
            this.gridPortfolio.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridPortfolio_LoadingRow);
            // 
            // tablePortfolio
            // 
            this.tablePortfolio.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn14,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn10,
            this.dataColumn13,
            this.dataColumn9,
            this.dataColumn15,
            this.dataColumn26});
            this.tablePortfolio.TableName = "portfolio";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "action";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "product_code";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "product_name";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "qty";
            this.dataColumn7.DataType = typeof(decimal);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "avail_qty";
            this.dataColumn8.DataType = typeof(decimal);
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "ccy";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "nominal";
            this.dataColumn12.DataType = typeof(decimal);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "avail_base_mv";
            this.dataColumn10.DataType = typeof(decimal);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "loan_percent";
            this.dataColumn13.DataType = typeof(decimal);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "avail_base_lv";
            this.dataColumn9.DataType = typeof(decimal);
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "exchange_code";
            this.dataColumn15.ColumnName = "exchange_code";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "outstand_qty";
            this.dataColumn26.DataType = typeof(decimal);
            // 
            // gsProProductCode
            // 
            this.gsProProductCode.headerText = "=Code";
            this.gsProProductCode.key = "product_code";
            // 
            // gsProProductName
            // 
            this.gsProProductName.headerText = "=Name";
            this.gsProProductName.key = "product_name";
            // 
            // gsProQty
            // 
            this.gsProQty.dataType = lib.info.DataType.Numeric;
            this.gsProQty.decimalPlaces = 0;
            this.gsProQty.headerText = "=Qty";
            this.gsProQty.key = "qty";
            // 
            // gsProAvailQty
            // 
            this.gsProAvailQty.dataType = lib.info.DataType.Numeric;
            this.gsProAvailQty.decimalPlaces = 0;
            this.gsProAvailQty.headerText = "=Qty";
            this.gsProAvailQty.key = "avail_qty";
            // 
            // gsProCcy
            // 
            this.gsProCcy.headerText = "=Ccy";
            this.gsProCcy.key = "ccy";
            // 
            // gsProAvailBaseLV
            // 
            this.gsProAvailBaseLV.dataType = lib.info.DataType.Numeric;
            this.gsProAvailBaseLV.headerText = "=LV";
            this.gsProAvailBaseLV.key = "avail_base_lv";
            // 
            // gsProAvailBaseMV
            // 
            this.gsProAvailBaseMV.dataType = lib.info.DataType.Numeric;
            this.gsProAvailBaseMV.headerText = "=MV";
            this.gsProAvailBaseMV.key = "avail_base_mv";
            // 
            // gsProNominal
            // 
            this.gsProNominal.dataType = lib.info.DataType.Numeric;
            this.gsProNominal.decimalPlaces = -1;
            this.gsProNominal.headerText = "=Nominal";
            this.gsProNominal.key = "nominal";
            // 
            // gsProLoanPercent
            // 
            this.gsProLoanPercent.dataType = lib.info.DataType.Numeric;
            this.gsProLoanPercent.headerText = "=LoanPercent";
            this.gsProLoanPercent.key = "loan_percent";
            // 
            // gsProAction
            // 
            this.gsProAction.editStyle = lib.ui.control.UIGridColumnEditStyle.HyperLink;
            this.gsProAction.key = "action";
            this.gsProAction.LinkClicked += new lib.ui.events.UIGridCellEventHandler(this.gsProAction_LinkClicked);
            // 
            // gsProOutstandQty
            // 
            this.gsProOutstandQty.dataType = lib.info.DataType.Numeric;
            this.gsProOutstandQty.decimalPlaces = 0;
            this.gsProOutstandQty.headerText = "=OutstandSell";
            this.gsProOutstandQty.key = "outstand_qty";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableCash,
            this.tablePortfolio,
            this.tableSummary});
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.uiLabel1.bindingDataMember = "outstand_buy";
            this.uiLabel1.bindingDataSource = this.tableSummary;
            this.uiLabel1.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.uiLabel1.formatString = "n2";
            this.uiLabel1.Location = new System.Drawing.Point(148, 32);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(92, 23);
            this.uiLabel1.TabIndex = 84;
            this.uiLabel1.Text = "";
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnDown.Enabled = false;
            this.btnDown.imageName = "down.ico";
            this.btnDown.imageSize = new System.Drawing.Size(48, 48);
            this.btnDown.Location = new System.Drawing.Point(188, 180);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(54, 54);
            this.btnDown.TabIndex = 86;
            this.btnDown.TabStop = false;
            this.btnDown.Text = "";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnUp.Enabled = false;
            this.btnUp.imageName = "up.ico";
            this.btnUp.imageSize = new System.Drawing.Size(48, 48);
            this.btnUp.Location = new System.Drawing.Point(188, 120);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(54, 54);
            this.btnUp.TabIndex = 85;
            this.btnUp.TabStop = false;
            this.btnUp.Text = "";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // ViewKioskPortfolio
            // 
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.txtCash);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.txtAvailPP);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.lblPP);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.lblPPLimit);
            this.Controls.Add(this.gridPortfolio);
            this.Name = "ViewKioskPortfolio";
            this.Size = new System.Drawing.Size(248, 248);
            ((System.ComponentModel.ISupportInitialize)(this.tableSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The client account row passed to retrievePortfolio. While it is null, refreshSummary
		/// leaves the summary untouched.
		/// </summary>
		private System.Data.DataRow currentCacc = null;

		/// <summary>
		/// Throws instead of returning null, so callers can index the result directly.
		/// </summary>
		private DataRow getCurrentCacc() {
			if (currentCacc == null) {
				throw new AppException("Error.NotFound", "=ClientAcc") ;
			}
			return currentCacc ;
		}

		private void gsProAction_LinkClicked(object sender, UIGridCellEventArgs e) {
			DataRow row = gridPortfolio.getSelectedRow() ;
			if (row != null) {
				string exchange_code = row["exchange_code"].ToString() ;
				string product_code = row["product_code"].ToString() ;
			}
		}

		/// <summary>
		/// Adds a_amt to avail_amt and a_base_amt to avail_base_amt for currency a_ccy. The amt
		/// column is left as the merge loaded it.
		/// </summary>
		private void setCash(string a_ccy, decimal a_amt, decimal a_base_amt) {
			bool found = false;
			// The loop does not stop at the first match, so every row with this currency receives
			// the delta. Amounts are added, not replaced; a missing currency starts at the given
			// values.
			foreach (DataRow row in tableCash.Rows) {
				if (row["ccy"].ToString() == a_ccy) {
					try {
						row.BeginEdit();
						row["avail_amt"] = a_amt + Library.toDecimal(row["avail_amt"]);
						row["avail_base_amt"] = a_base_amt + Library.toDecimal(row["avail_base_amt"]);
					} finally {
						row.EndEdit();
					}
					found = true;
				}
			}
			if (!found) {
				DataRow row = tableCash.NewRow();
				row["ccy"] = a_ccy;
				row["avail_amt"] = a_amt;
				row["avail_base_amt"] = a_base_amt;
				tableCash.Rows.Add(row);
			}
			// Accepting after each edit keeps the rows unchanged, so the next merge or reload sees
			// no pending edits.
			tableCash.AcceptChanges();
		}

		/// <summary>
		/// Adds a_qty to qty and avail_qty for one product. It overwrites nominal and loan_percent,
		/// and recomputes market and loan value in base currency. A negative a_qty is a sale.
		/// </summary>
		private void setProduct(string a_exchange_code, string a_product_code, string a_product_name, decimal a_qty, decimal a_nominal, decimal a_rate, decimal a_loan_percent) {
			bool found = false;
			// Every matching row gets the delta; qty and avail_qty both move, and mv and lv are
			// recomputed from the new avail_qty with the latest nominal and rate.
			foreach (DataRowView row in tablePortfolio.DefaultView.FindRows(new object[] {a_exchange_code, a_product_code})) {
				try {
					row.BeginEdit();
					row["qty"] = a_qty + Library.toDecimal(row["qty"]);
					// mv and lv are computed from this new avail_qty, not from qty, so they value
					// only the available holding.
					decimal qty = a_qty + Library.toDecimal(row["avail_qty"]);
					row["avail_qty"] = qty;
					// E.g. avail_qty 1000, nominal 2.5, rate 1 gives mv 2500.00; with loan_percent
					// 50, lv is 1250.00.
					row["avail_base_mv"] = Library.round(qty * a_nominal * a_rate, 2);
					row["nominal"] = a_nominal;
					row["loan_percent"] = a_loan_percent;
					row["avail_base_lv"] = Library.round(qty * a_nominal * a_rate * a_loan_percent / 100, 2);
				} finally {
					row.EndEdit();
				}
				found = true;
			}
			if (!found) {
				// A new row carries no ccy or outstand_qty; outstand_qty is set only by
				// setOutstandingOrders.
				DataRow row = tablePortfolio.NewRow();
				row["exchange_code"] = a_exchange_code;
				row["product_code"] = a_product_code;
				row["product_name"] = a_product_name;
				row["qty"] = a_qty;
				row["avail_qty"] = a_qty;
				row["avail_base_mv"] = Library.round(a_qty * a_nominal * a_rate, 2);
				row["nominal"] = a_nominal;
				row["loan_percent"] = a_loan_percent;
				row["avail_base_lv"] = Library.round(a_qty * a_nominal * a_rate * a_loan_percent / 100, 2);
				// The default view's sort index picks up the added row, so a later FindRows for
				// the same pair updates it instead of adding another.
				tablePortfolio.Rows.Add(row);
			}
			tablePortfolio.AcceptChanges();
		}

		/// <summary>
		/// Each of the three message types is tested in turn with an as cast. Rows are applied as
		/// deltas on the loaded tables, so a message applied twice counts twice.
		/// </summary>
		public void handleMessageReceived(BroadcastReceiverEventArgs e) {
			TradeJournalMessage message = e.data as TradeJournalMessage;
			if (message != null) {
				foreach (DataRow row in message.data.Rows) {
					string bs_flag = row["bs_flag"].ToString() ;
					string ccy = row["ccy"].ToString() ;
					string exchange_code = row["exchange_code"].ToString() ;
					string product_code = row["product_code"].ToString() ;
					string product_name = row["product_name"].ToString() ;
					// cost and charge are in the trade currency; rate converts them to base
					// currency for avail_base_amt.
					decimal cost = Library.toDecimal(row["cost"]);
					decimal charge = Library.toDecimal(row["charge"]);
					decimal qty = Library.toDecimal(row["qty"]);
					decimal rate = Library.toDecimal(row["rate"]);
					decimal nominal = Library.toDecimal(row["nominal"]);
					decimal loan_percent = Library.toDecimal(row["loan_percent"]);
					// Flags are compared as strings against the BSFlag constants.
					if (bs_flag == BSFlag.Buy) {
						// A buy debits cost plus charge and a sell credits cost minus charge, e.g.
						// cost 10000, charge 50 gives -10050 or +9950. Other flags change nothing
						// here, but the summary is still refreshed.
						setCash(ccy, -(cost+charge), -Library.round((cost+charge) * rate, 2));
						setProduct(exchange_code, product_code, product_name, qty, nominal, rate, loan_percent) ;
					} else if (bs_flag == BSFlag.Sell) {
						setCash(ccy, cost-charge, Library.round((cost-charge) * rate, 2));
						setProduct(exchange_code, product_code, product_name, -qty, nominal, rate, loan_percent) ;
					}
				}
				refreshSummary();
			}

			// The base amount is taken from the message as it stands, with no rate applied here.
			CaccCashMoveMessage cashMoveMessage = e.data as CaccCashMoveMessage;
			if (cashMoveMessage != null) {
				foreach (DataRow row in cashMoveMessage.data.Rows) {
					// Both amounts are added to the existing currency row.
					setCash(row["ccy"].ToString(), Library.toDecimal(row["amount"]), Library.toDecimal(row["avail_base_amt"])) ;
				}
				refreshSummary();
			}

			CaccProductMoveMessage productMoveMessage = e.data as CaccProductMoveMessage;
			if (productMoveMessage != null) {
				foreach (DataRow row in productMoveMessage.data.Rows) {
					// The avail_qty here is applied as a delta, not as the new balance.
					setProduct(row["exchange_code"].ToString(), row["product_code"].ToString(), row["product_name"].ToString(), Library.toDecimal(row["avail_qty"]), Library.toDecimal(row["nominal"]), Library.toDecimal(row["rate"]), Library.toDecimal(row["loan_percent"]));
				}
				refreshSummary();
			}
		}

		/// <summary>
		/// Removes rows only; columns, the view sort and currentCacc stay as they are.
		/// </summary>
		public void clearPortfolio()
		{
			tableSummary.Clear() ;
			tableCash.Clear() ;
			tablePortfolio.Clear() ;
		}

		/// <summary>
		/// a_cacc_row supplies client_acc_id, plus margin_ratio, cash_ratio and acc_type for
		/// refreshSummary; a_orders is the pending order table for setOutstandingOrders.
		/// </summary>
		public void retrievePortfolio(DataRow a_cacc_row, DataTable a_orders) {
			// Set before the lookup so a null row raises the Error.NotFound exception.
			currentCacc = a_cacc_row;
			string cacc = getCurrentCacc()["client_acc_id"].ToString() ;
			clearPortfolio();
			DataSet ds = new DataSet() ;
			// Both service lookups go through ObjectRepository by service name, and the results
			// are cast to the expected interfaces.
			ITradingEngine tradingEngine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine) ;
			DataTable dt = tradingEngine.getCashPosition(cacc) ;
			// Renaming to the local table names makes Merge fill tableCash and tablePortfolio,
			// which were just cleared, so rows are not doubled.
			dt.TableName = tableCash.TableName ;
			ds.Tables.Add(dt) ;
			dt = tradingEngine.getPortfolio(cacc) ;
			dt.TableName = tablePortfolio.TableName;
			ds.Tables.Add(dt) ;
			// cache limits
			ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService) ;
			// Built before the limit loop so it can receive limit_pp and limit_loan; the summary
			// columns are filled later by refreshSummary.
			DataRow row = tableSummary.NewRow();
			dt = cacheService.getCaccLimits(cacc) ;
			foreach (DataRow r in dt.Rows) {
				string column = null;
				// Limit codes other than PP and LOAN are skipped. A later row with the same code
				// overwrites an earlier one.
				if (r["limit_code"].ToString() == "PP") {
					column = "limit_pp";
				} else if (r["limit_code"].ToString() == "LOAN") {
					column = "limit_loan";
				}
				if (!Library.isEmpty(column)) {
					row[column] = DBNull.Value;
					// When both limits are present, approve_limit overrides reject_limit. With
					// neither, the column stays null, and avail_pp or avail_loan shows blank.
					if (!r.IsNull("reject_limit")) {
						row[column] = Library.toDecimal(r["reject_limit"]);
					}
					if (!r.IsNull("approve_limit")) {
						row[column] = Library.toDecimal(r["approve_limit"]);
					}
				}
			}
			// The summary row goes in before setOutstandingOrders, because refreshSummary reads
			// tableSummary.Rows[0].
			tableSummary.Rows.Add(row) ;
			dataSet.Merge(ds);
			// Marks the merged rows as unchanged, so later edits start from a clean state.
			dataSet.AcceptChanges();
			// a_orders must not be null, since setOutstandingOrders reads its Rows directly.
			setOutstandingOrders(a_orders) ;
			// page buttons
			checkPageButtonsStatus() ;
		}

		/// <summary>
		/// Grid captions and row height are set here, after the base initialisation, and are not
		/// part of the designer code.
		/// </summary>
		public override void initializeUI() {
			base.initializeUI ();
			// The market value and loan value headers name the base currency, because those
			// columns hold converted amounts.
			gridPortfolio.RootTable.Columns["avail_base_mv"].Caption = ClientInfo.msg("BaseMV", ClientInfo.BaseCcy);
			gridPortfolio.RootTable.Columns["avail_base_lv"].Caption = ClientInfo.msg("BaseLV", ClientInfo.BaseCcy);
			// The paging methods divide by this height, so it sets how many rows each page step
			// moves.
			gridPortfolio.RootTable.RowHeight = 30;
			// Fixes the order to product_code; users cannot re-sort by column.
			gridPortfolio.AutomaticSort = false;
			gridPortfolio.sortColumn("product_code", true);
			// With scrollbars off, the up and down buttons are the only way to page.
			gridPortfolio.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
			gridPortfolio.AllowColumnDrag = false;
		}

		/// <summary>
		/// Sums pending sell quantity per product and pending buy amount and loan value per
		/// currency from the order table. It then replaces the outstanding columns in tableCash and
		/// tablePortfolio and refreshes the summary.
		/// </summary>
		public void setOutstandingOrders(DataTable a_table) {
			DataTable orders = a_table;
			IDictionary productOutstandSellQty = new Hashtable();
			IDictionary cashOutstandBuyAmt = new Hashtable();
			IDictionary cashOutstandBuyLV = new Hashtable();
			foreach (DataRow row in orders.Rows) {
				string exchange_code = row["exchange_code"].ToString() ;
				string product_code = row["product_code"].ToString() ;
				// The key joins exchange and product codes with a colon, matching the key rebuilt
				// in the portfolio loop below.
				string key = exchange_code + ":" + product_code;
				string ccy = row["ccy"].ToString();
				// productOutstandSellQty collects only sell quantities, which the
				// grid shows under OutstandSell.
				decimal outstandQty = Library.toDecimal(productOutstandSellQty[key]) ;
				// Reads the running totals so far for this currency.
				decimal outstandBuyAmt = Library.toDecimal(cashOutstandBuyAmt[ccy]) ;
				decimal outstandBuyLV = Library.toDecimal(cashOutstandBuyLV[ccy]) ;
				string bs = row["bs_flag"].ToString() ;
				decimal out_qty = Library.toDecimal(row["outstand_qty"]);
				decimal out_price = Library.toDecimal(row["outstand_price"]);
				decimal loanPercent = Library.toDecimal(row["loan_percent"]) ;
				if (bs == BSFlag.Buy) {
					// E.g. buy 2000 at 3.456 gives 6912.00; at loan_percent 40 the LV is 2764.80.
					outstandBuyAmt += Library.round(out_qty * out_price, 2) ;
					outstandBuyLV += Library.round(out_qty * out_price * loanPercent / 100, 2) ;
				} else if (bs == BSFlag.Sell) {
					outstandQty += out_qty ;
				}
				// All three totals are written back for every order, whatever its flag. So a
				// currency seen only on sell orders still gets a key in cashOutstandBuyAmt, worth
				// zero.
				productOutstandSellQty[key] = outstandQty;
				cashOutstandBuyAmt[ccy] = outstandBuyAmt ;
				cashOutstandBuyLV[ccy] = outstandBuyLV ;
			}
			// Adding zero creates a cash row for any order currency with no cash balance, so its
			// outstanding buy has a row to land on.
			foreach (string key in cashOutstandBuyAmt.Keys) {
				setCash(key, 0, 0) ;
			}
			// Currencies with no orders find no entry and end up with blank outstanding columns.
			foreach (DataRow row in tableCash.Rows) {
				decimal outstandBuyAmt = Library.toDecimal(cashOutstandBuyAmt[row["ccy"].ToString()]);
				decimal outstandBuyLV = Library.toDecimal(cashOutstandBuyLV[row["ccy"].ToString()]);
				// Values are replaced, not added, so each call recomputes from the full order
				// table; zero is stored as null so the cell shows blank.
				row["outstand_buy"] = (outstandBuyAmt == 0 ? DBNull.Value : (object)outstandBuyAmt);
				row["outstand_buy_lv"] = (outstandBuyLV == 0 ? DBNull.Value : (object)outstandBuyLV);
			}
			tableCash.AcceptChanges() ;
			// Products with no sell orders get a blank outstand_qty, including rows that had a
			// value before this call.
			foreach (DataRow row in tablePortfolio.Rows) {
				string exchange_code = row["exchange_code"].ToString() ;
				string product_code = row["product_code"].ToString() ;
				string key = exchange_code + ":" + product_code;
				decimal outstandQty = Library.toDecimal(productOutstandSellQty[key]);
				row["outstand_qty"] = (outstandQty == 0 ? DBNull.Value : (object)outstandQty);
			}
			tablePortfolio.AcceptChanges();
			refreshSummary() ;
		}

		private void txtTotalPortfolio_ValueChanged(object sender, System.EventArgs e) {
		}

		private void txtCash_ValueChanged(object sender, System.EventArgs e) {
			setLabelColor(txtCash);
		}

		private void txtAvailPP_ValueChanged(object sender, System.EventArgs e) {
			setLabelColor(txtAvailPP) ;
		}

		private void txtAvailLoan_ValueChanged(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Called from the bound labels' ValueChanged handlers, so the colour follows each new
		/// value.
		/// </summary>
		private void setLabelColor(UILabel a_text) {
			// Zero and positive values show blue, negative values red.
			if (Library.toDecimal(a_text.Value) >= 0) {
				a_text.ForeColor = Color.Blue;
			} else {
				a_text.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// The action column is unbound in the grid layout, so its text is filled per record as
		/// rows load.
		/// </summary>
		private void gridPortfolio_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
			try {
				if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record) {
					// The action text is set only for VELTEVEL rows; other rows leave it empty.
					if (e.Row.Cells["exchange_code"].Value.ToString()=="VELTEVEL") {
						e.Row.Cells["action"].Value = ClientInfo.msg("Lookup.B/S.S");
					}
				}
			} catch (Exception ex) {
				Library.errHandle(this, ex) ;
			}
		}

		/// <summary>
		/// Recomputes every summary column from the current cash and portfolio rows plus the
		/// account's ratios. Nothing is accumulated between calls.
		/// </summary>
		private void refreshSummary() {
			decimal totalCash = 0;
			decimal totalOutstandBuy = 0;
			decimal totalOutstandBuyLV = 0;
			decimal totalPortfolio = 0;
			decimal totalUsedLimit = 0;
			decimal portForMarginRratio = 0;
			decimal portForCashRratio = 0;
			DataRow cacc = currentCacc;
			if (cacc != null) {
				// Sums in base currency: avail_base_amt is cash, and outstand_buy and
				// outstand_buy_lv come from setOutstandingOrders.
				foreach (DataRow row in tableCash.Rows) {  
					totalCash += Library.toDecimal(row["avail_base_amt"]);
					totalOutstandBuy += Library.toDecimal(row["outstand_buy"]);
					totalOutstandBuyLV += Library.toDecimal(row["outstand_buy_lv"]);
				}
				// Totals market value and loan value over all holdings.
				foreach (DataRow row in tablePortfolio.Rows) {  
					totalPortfolio += Library.toDecimal(row["avail_base_mv"]);
					portForMarginRratio += Library.toDecimal(row["avail_base_lv"]);
				}
				ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService) ;
				decimal marginRatio;
				// A null ratio on the account falls back to the account type's first row; both
				// ratios are percentages, so 60 becomes 0.6.
				if (cacc.IsNull("margin_ratio")) {
					string acc_type = cacc["acc_type"].ToString()  ;
					// Rows[0] requires the account type to return at least one row.
					marginRatio = Library.toDecimal(cacheService.getAccType(acc_type).Rows[0]["margin_ratio"]) / 100 ;
				} else {
					marginRatio = Library.toDecimal(cacc["margin_ratio"]) / 100 ;
				}
				decimal cashRatio;
				if (cacc.IsNull("cash_ratio")) {
					string acc_type = cacc["acc_type"].ToString()  ;
					cashRatio = Library.toDecimal(cacheService.getAccType(acc_type).Rows[0]["cash_ratio"]) / 100 ;
				} else {
					cashRatio = Library.toDecimal(cacc["cash_ratio"]) / 100 ;
				}
				// The loan value counted toward purchasing power is the summed loan value times
				// the margin ratio. For example, loan value 40000 at 60% gives 24000.
				portForCashRratio = Library.round(portForMarginRratio * marginRatio, 2) ;
				// Outstanding buys use the limit less their margin-ratio share of loan value, e.g.
				// buys 10000 with LV 5000 at margin ratio 60% use 10000 - 3000 = 7000.
				totalUsedLimit = totalOutstandBuy - Library.round(totalOutstandBuyLV * marginRatio, 2) ;
				// Needs the summary row that retrievePortfolio adds; with currentCacc set and
				// tableSummary empty this throws.
				DataRow summaryRow = tableSummary.Rows[0];
				decimal limitPP = Library.toDecimal(summaryRow["limit_pp"]) ;
				decimal limitLoan = Library.toDecimal(summaryRow["limit_loan"]) ;
				try {
					summaryRow.BeginEdit();
					summaryRow["cash"] = totalCash ;
					summaryRow["mv"] = totalPortfolio ;
					summaryRow["lv"] = portForCashRratio ;
					summaryRow["cash_lv"] = totalCash + portForCashRratio ;
					// total_portfolio is base cash plus market value, and ignores the loan value.
					summaryRow["total_portfolio"] = totalCash + totalPortfolio ;
					summaryRow["used_limit"] = totalUsedLimit ;
					summaryRow["outstand_buy"] = totalOutstandBuy ;
					// Positive cash is discounted by the cash ratio; zero or negative cash uses a
					// ratio of 1.
					decimal computedCashRatio = (totalCash > 0 ? cashRatio : 1) ;
					if (summaryRow.IsNull("limit_pp")) {
						summaryRow["avail_pp"] = DBNull.Value ;
					} else {
						// Worked example: limit 100000, cash 20000 at cash ratio 50%, lv 24000,
						// used limit 7000 gives 100000 + 10000 + 24000 - 7000 = 127000. When cash
						// is zero or negative the ratio is 1, so a debit balance counts in full.
						summaryRow["avail_pp"] = (limitPP + totalCash * computedCashRatio + portForCashRratio - totalUsedLimit);
					}
					if (summaryRow.IsNull("limit_loan")) {
						summaryRow["avail_loan"] = DBNull.Value ;
					} else {
						// For example, a loan limit of 50000, cash of 20000 and outstanding buys
						// of 10000 give 60000. Unlike avail_pp, this uses the undiscounted cash
						// and the full outstanding buy amount.
						summaryRow["avail_loan"] = (limitLoan + totalCash - totalOutstandBuy);
					}
				} finally {
					summaryRow.EndEdit();
				}
			}
		}

		private void gridPortfolio_RowClick(object sender, MouseEventArgs e) {
			// Re-raises the grid's row click as this view's RowClick, with this view as sender.
			if (RowClick != null) {
				RowClick(this, e);
			}
		}

		/// <summary>
		/// Returns the row the grid reports as selected.
		/// </summary>
		public DataRow getSelectedRow() {
			return gridPortfolio.getSelectedRow();
		}

		/// <summary>
		/// Returns the first row index one page up, clamped at zero.
		/// </summary>
		private int getPrevPageFirstRow(UIGrid a_grid) {
			int firstRow = a_grid.FirstRow;
			// Integer division, less two rows of margin: a 130-pixel grid with 30-pixel rows pages
			// by 130/30 - 2 = 2 rows.
			int visibleRowCount = a_grid.Height / a_grid.RootTable.RowHeight - 2;
			firstRow -= visibleRowCount ;
			if (firstRow < 0) {
				firstRow = 0;
			}
			return firstRow;
		}

		/// <summary>
		/// Returns the first row index one page down. If that would pass the last row, it returns
		/// the current FirstRow unchanged.
		/// </summary>
		private int getNextPageFirstRow(UIGrid a_grid) {
			int firstRow = a_grid.FirstRow;
			int visibleRowCount = a_grid.Height / a_grid.RootTable.RowHeight - 2;
			firstRow += visibleRowCount ;
			// Past the last row the current position is kept, and checkPageButtonsStatus then
			// disables Down.
			if (firstRow > a_grid.RowCount - 1) {
				firstRow = a_grid.FirstRow;
			}
			return firstRow;
		}

		/// <summary>
		/// Called after loading and after each page step, so both buttons reflect the grid's
		/// current position.
		/// </summary>
		private void checkPageButtonsStatus() {
			// A button is disabled when paging would not move the first row.
			btnUp.Enabled = ! (gridPortfolio.FirstRow == getPrevPageFirstRow(gridPortfolio));
			btnDown.Enabled = ! (gridPortfolio.FirstRow == getNextPageFirstRow(gridPortfolio));
		}

		/// <summary>
		/// Moves one page up, then updates both buttons for the new position.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e) {
			gridPortfolio.FirstRow = getPrevPageFirstRow(gridPortfolio);
			checkPageButtonsStatus() ;
		}

		/// <summary>
		/// Moves one page down, then updates both buttons for the new position.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e) {
			gridPortfolio.FirstRow = getNextPageFirstRow(gridPortfolio);
			checkPageButtonsStatus() ;
		}
	}
}
