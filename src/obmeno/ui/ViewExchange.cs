/*
 * A data-entry view edits one row of the exchange_channel_info table, keyed by exchange code plus
 * input channel, through controls bound to that table's columns. The inherited datasetControl
 * drives loading, clearing and saving and raises two events handled here. After a clear, the limit
 * columns are reset in the row being edited. After a save, the cached copies of the entry are
 * dropped on server and client, and then every price alert is rechecked.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using lib.info;
using lib.service;
using lib.ui.appform;
using obmeno.cache;
using obmeno.info;
using obmeno.pricefeed;

#endregion

namespace obmeno.ui
{
    /// <summary>
    /// summary description for ViewExchange.
    /// </summary> 
    public class ViewExchange : UIControlFormView
    {
        #region Private Controls
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UITextBox uiTextBox2;
        /// <summary>
        /// Bound to exchange_code and forced to upper case; it is registered through
        /// controlComponent1 as one of the two key fields of datasetControl.
        /// </summary>
        private lib.ui.control.UITextBox txtKey;
        /// <summary>
        /// The only table added to the inherited dataSet; every bound control reads and writes its
        /// columns, and both handlers edit its current row.
        /// </summary>
        private System.Data.DataTable tableMaster;
        /// <summary>
        /// Wraps txtKey so that it can be listed in datasetControl.keyFieldControls.
        /// </summary>
        private lib.ui.collection.ControlComponent controlComponent1;
        /// <summary>
        /// The six numeric boxes are set to no decimal digits, so they hold whole numbers.
        /// </summary>
        private lib.ui.control.UINumericTextBox uiNumericTextBox1;
        private lib.ui.control.UINumericTextBox uiNumericTextBox2;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UILabel uiLabel4;
        /// <summary>
        /// max_lot here and max_split_order in the next box are reset differently when the form is
        /// cleared: max_lot becomes null and max_split_order becomes 1.
        /// </summary>
        private lib.ui.control.UINumericTextBox uiNumericTextBox3;
        private lib.ui.control.UINumericTextBox uiNumericTextBox4;
        private lib.ui.control.UILabel uiLabel5;
        private lib.ui.control.UILabel uiLabel6;
        private lib.ui.control.UILabel uiLabel7;
        private lib.ui.control.UITextBox uiTextBox1;
        private lib.ui.control.UILabel uiLabel8;
        private lib.ui.control.UITextBox uiTextBox3;
        private lib.ui.control.UILabel uiLabel9;
        private lib.ui.control.UITextBox uiTextBox4;
        private lib.ui.control.UICheckBox uiCheckBox1;
        private lib.ui.control.UICheckBox uiCheckBox2;
        /// <summary>
        /// Bound to trading_hour but read-only and out of the tab order, with a full-day range as
        /// its nullText.
        /// </summary>
        private lib.ui.control.UITextBox uiTextBox5;
        private lib.ui.control.UILabel uiLabel10;
        private lib.ui.control.UILabel uiLabel11;
        /// <summary>
        /// Bound to input_channel and forced to upper case; controlComponent2 makes it the second
        /// key field, next to txtKey.
        /// </summary>
        private lib.ui.control.UITextBox txtChannel;
        private lib.ui.collection.ControlComponent controlComponent2;
        private lib.ui.control.UICheckBox uiCheckBox3;
        private lib.ui.control.UICheckBox uiCheckBox4;
        private lib.ui.control.UILabel uiLabel12;
        /// <summary>
        /// Holds ps_step_nominal_percent; uiLabel14 shows a percent sign beside it.
        /// </summary>
        private lib.ui.control.UINumericTextBox uiNumericTextBox5;
        private lib.ui.control.UILabel uiLabel13;
        private lib.ui.control.UINumericTextBox uiNumericTextBox6;
        private lib.ui.control.UILabel uiLabel14;
        /// <summary>
        /// Bound to no column, always checked and disabled, so it only shows and is never saved.
        /// </summary>
        private lib.ui.control.UICheckBox uiCheckBox5;
        /// <summary>
        /// Read-only and out of the tab order, so the form shows this time but never edits it.
        /// </summary>
        private lib.ui.control.UITextBox uiTextBox6;
        /// <summary>
        /// Like uiTextBox6, but for send_nominal_warning_time, so it only shows that time.
        /// </summary>
        private lib.ui.control.UITextBox uiTextBox7;
        private lib.ui.control.UILabel uiLabel15;
        private lib.ui.control.UICheckBox uiCheckBox6;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors Region

        /// <summary>
        /// Class constructor
        /// </summary>
        public ViewExchange()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Private Methods Region

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only when disposing is true is the designer container disposed, along with the
            // components it holds; base.Dispose runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
	
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.tableMaster = new System.Data.DataTable();
            this.txtKey = new lib.ui.control.UITextBox();
            this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiNumericTextBox3 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiTextBox4 = new lib.ui.control.UITextBox();
            this.uiCheckBox1 = new lib.ui.control.UICheckBox();
            this.uiCheckBox2 = new lib.ui.control.UICheckBox();
            this.uiTextBox5 = new lib.ui.control.UITextBox();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.txtChannel = new lib.ui.control.UITextBox();
            this.controlComponent2 = new lib.ui.collection.ControlComponent(this.components);
            this.uiCheckBox3 = new lib.ui.control.UICheckBox();
            this.uiCheckBox4 = new lib.ui.control.UICheckBox();
            this.uiLabel12 = new lib.ui.control.UILabel();
            this.uiNumericTextBox5 = new lib.ui.control.UINumericTextBox();
            this.uiLabel13 = new lib.ui.control.UILabel();
            this.uiNumericTextBox6 = new lib.ui.control.UINumericTextBox();
            this.uiLabel14 = new lib.ui.control.UILabel();
            this.uiCheckBox5 = new lib.ui.control.UICheckBox();
            this.uiTextBox6 = new lib.ui.control.UITextBox();
            this.uiTextBox7 = new lib.ui.control.UITextBox();
            this.uiLabel15 = new lib.ui.control.UILabel();
            this.uiCheckBox6 = new lib.ui.control.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                         this.tableMaster});
            // 
            // datasetControl
            // 
            this.datasetControl.controlKey = "EXCHANGE_CHANNEL";
            this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
                                                                                                        this.controlComponent1,
                                                                                                        this.controlComponent2});
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 56);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(180, 23);
            this.uiLabel1.TabIndex = 16;
            this.uiLabel1.Text = "=Name";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 8);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(180, 23);
            this.uiLabel2.TabIndex = 15;
            this.uiLabel2.Text = "=ExchangeCode";
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "name";
            this.uiTextBox2.bindingDataSource = this.tableMaster;
            this.uiTextBox2.Location = new System.Drawing.Point(192, 56);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.Size = new System.Drawing.Size(428, 20);
            this.uiTextBox2.TabIndex = 14;
            this.uiTextBox2.Text = "uiTextBox2";
            this.uiTextBox2.Value = "uiTextBox2";
            // 
            // tableMaster
            // 
            this.tableMaster.TableName = "exchange_channel_info";
            // 
            // txtKey
            // 
            this.txtKey.bindingDataMember = "exchange_code";
            this.txtKey.bindingDataSource = this.tableMaster;
            this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKey.Location = new System.Drawing.Point(192, 8);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(116, 20);
            this.txtKey.TabIndex = 13;
            this.txtKey.Text = "";
            // 
            // controlComponent1
            // 
            this.controlComponent1.control = this.txtKey;
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "ps_step";
            this.uiNumericTextBox1.bindingDataSource = this.tableMaster;
            this.uiNumericTextBox1.DecimalDigits = 0;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(256, 180);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.Size = new System.Drawing.Size(52, 20);
            this.uiNumericTextBox1.TabIndex = 17;
            this.uiNumericTextBox1.Text = "0";
            this.uiNumericTextBox1.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox1.WordWrap = false;
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "ps_step_nominal";
            this.uiNumericTextBox2.bindingDataSource = this.tableMaster;
            this.uiNumericTextBox2.DecimalDigits = 0;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(256, 204);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.Size = new System.Drawing.Size(52, 20);
            this.uiNumericTextBox2.TabIndex = 18;
            this.uiNumericTextBox2.Text = "0";
            this.uiNumericTextBox2.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox2.WordWrap = false;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 180);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(248, 24);
            this.uiLabel3.TabIndex = 19;
            this.uiLabel3.Text = "=ViewExchange.PSStep";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 204);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(248, 24);
            this.uiLabel4.TabIndex = 20;
            this.uiLabel4.Text = "=ViewExchange.PSStepNominal";
            // 
            // uiNumericTextBox3
            // 
            this.uiNumericTextBox3.bindingDataMember = "max_lot";
            this.uiNumericTextBox3.bindingDataSource = this.tableMaster;
            this.uiNumericTextBox3.DecimalDigits = 0;
            this.uiNumericTextBox3.Location = new System.Drawing.Point(256, 276);
            this.uiNumericTextBox3.Name = "uiNumericTextBox3";
            this.uiNumericTextBox3.Size = new System.Drawing.Size(52, 20);
            this.uiNumericTextBox3.TabIndex = 21;
            this.uiNumericTextBox3.Text = "0";
            this.uiNumericTextBox3.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox3.WordWrap = false;
            // 
            // uiNumericTextBox4
            // 
            this.uiNumericTextBox4.bindingDataMember = "max_split_order";
            this.uiNumericTextBox4.bindingDataSource = this.tableMaster;
            this.uiNumericTextBox4.DecimalDigits = 0;
            this.uiNumericTextBox4.Location = new System.Drawing.Point(504, 276);
            this.uiNumericTextBox4.Name = "uiNumericTextBox4";
            this.uiNumericTextBox4.Size = new System.Drawing.Size(52, 20);
            this.uiNumericTextBox4.TabIndex = 22;
            this.uiNumericTextBox4.Text = "0";
            this.uiNumericTextBox4.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox4.WordWrap = false;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 276);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(248, 23);
            this.uiLabel5.TabIndex = 23;
            this.uiLabel5.Text = "=ViewExchange.MaxLot";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(312, 276);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(188, 23);
            this.uiLabel6.TabIndex = 24;
            this.uiLabel6.Text = "=ViewExchange.MaxSplitOrder";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(8, 80);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(180, 23);
            this.uiLabel7.TabIndex = 26;
            this.uiLabel7.Text = "=ViewExchange.PriceFastSelectRange";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.bindingDataMember = "price_select_range";
            this.uiTextBox1.bindingDataSource = this.tableMaster;
            this.uiTextBox1.Location = new System.Drawing.Point(192, 80);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.Size = new System.Drawing.Size(428, 20);
            this.uiTextBox1.TabIndex = 25;
            this.uiTextBox1.Text = "uiTextBox1";
            this.uiTextBox1.Value = "uiTextBox1";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(8, 104);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(180, 23);
            this.uiLabel8.TabIndex = 28;
            this.uiLabel8.Text = "=ViewExchange.QtyFastSelectRange";
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.bindingDataMember = "qty_select_range";
            this.uiTextBox3.bindingDataSource = this.tableMaster;
            this.uiTextBox3.Location = new System.Drawing.Point(192, 104);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.Size = new System.Drawing.Size(428, 20);
            this.uiTextBox3.TabIndex = 27;
            this.uiTextBox3.Text = "uiTextBox3";
            this.uiTextBox3.Value = "uiTextBox3";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(8, 128);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(180, 23);
            this.uiLabel9.TabIndex = 30;
            this.uiLabel9.Text = "=ViewExchange.DefaultOrderType";
            // 
            // uiTextBox4
            // 
            this.uiTextBox4.bindingDataMember = "default_order_type";
            this.uiTextBox4.bindingDataSource = this.tableMaster;
            this.uiTextBox4.Location = new System.Drawing.Point(192, 128);
            this.uiTextBox4.Name = "uiTextBox4";
            this.uiTextBox4.Size = new System.Drawing.Size(116, 20);
            this.uiTextBox4.TabIndex = 29;
            this.uiTextBox4.Text = "uiTextBox4";
            this.uiTextBox4.Value = "uiTextBox4";
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.bindingDataMember = "disable_order_input";
            this.uiCheckBox1.bindingDataSource = this.tableMaster;
            this.uiCheckBox1.dataType = lib.info.DataType.BooleanType;
            this.uiCheckBox1.Location = new System.Drawing.Point(328, 32);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Size = new System.Drawing.Size(216, 24);
            this.uiCheckBox1.TabIndex = 31;
            this.uiCheckBox1.Text = "=ViewExchange.NoOrderInput";
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.bindingDataMember = "trade_day_order";
            this.uiCheckBox2.bindingDataSource = this.tableMaster;
            this.uiCheckBox2.dataType = lib.info.DataType.BooleanType;
            this.uiCheckBox2.Location = new System.Drawing.Point(328, 128);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Size = new System.Drawing.Size(248, 24);
            this.uiCheckBox2.TabIndex = 32;
            this.uiCheckBox2.Text = "=ViewExchange.OnlyTradeDayOrderInput";
            // 
            // uiTextBox5
            // 
            this.uiTextBox5.bindingDataMember = "trading_hour";
            this.uiTextBox5.bindingDataSource = this.tableMaster;
            this.uiTextBox5.Location = new System.Drawing.Point(192, 152);
            this.uiTextBox5.Name = "uiTextBox5";
            this.uiTextBox5.nullText = "00:00:00-24:00:00";
            this.uiTextBox5.ReadOnly = true;
            this.uiTextBox5.Size = new System.Drawing.Size(116, 20);
            this.uiTextBox5.TabIndex = 33;
            this.uiTextBox5.TabStop = false;
            this.uiTextBox5.Text = "uiTextBox5";
            this.uiTextBox5.Value = "uiTextBox5";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 152);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(180, 23);
            this.uiLabel10.TabIndex = 34;
            this.uiLabel10.Text = "=ViewExchange.TradingHour";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(8, 32);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(180, 23);
            this.uiLabel11.TabIndex = 36;
            this.uiLabel11.Text = "=InputChannel";
            // 
            // txtChannel
            // 
            this.txtChannel.bindingDataMember = "input_channel";
            this.txtChannel.bindingDataSource = this.tableMaster;
            this.txtChannel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChannel.Location = new System.Drawing.Point(192, 32);
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.Size = new System.Drawing.Size(116, 20);
            this.txtChannel.TabIndex = 35;
            this.txtChannel.Text = "";
            // 
            // controlComponent2
            // 
            this.controlComponent2.control = this.txtChannel;
            // 
            // uiCheckBox3
            // 
            this.uiCheckBox3.bindingDataMember = "send_range_warning";
            this.uiCheckBox3.bindingDataSource = this.tableMaster;
            this.uiCheckBox3.dataType = lib.info.DataType.BooleanType;
            this.uiCheckBox3.Location = new System.Drawing.Point(328, 180);
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Size = new System.Drawing.Size(172, 24);
            this.uiCheckBox3.TabIndex = 37;
            this.uiCheckBox3.Text = "=ViewExchange.SendWarningOrder";
            // 
            // uiCheckBox4
            // 
            this.uiCheckBox4.bindingDataMember = "send_nominal_warning";
            this.uiCheckBox4.bindingDataSource = this.tableMaster;
            this.uiCheckBox4.dataType = lib.info.DataType.BooleanType;
            this.uiCheckBox4.Location = new System.Drawing.Point(328, 204);
            this.uiCheckBox4.Name = "uiCheckBox4";
            this.uiCheckBox4.Size = new System.Drawing.Size(172, 24);
            this.uiCheckBox4.TabIndex = 38;
            this.uiCheckBox4.Text = "=ViewExchange.SendWarningOrder";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(8, 228);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(248, 24);
            this.uiLabel12.TabIndex = 40;
            this.uiLabel12.Text = "=ViewExchange.PSStepNominalPercent";
            // 
            // uiNumericTextBox5
            // 
            this.uiNumericTextBox5.bindingDataMember = "ps_step_nominal_percent";
            this.uiNumericTextBox5.bindingDataSource = this.tableMaster;
            this.uiNumericTextBox5.DecimalDigits = 0;
            this.uiNumericTextBox5.Location = new System.Drawing.Point(256, 228);
            this.uiNumericTextBox5.Name = "uiNumericTextBox5";
            this.uiNumericTextBox5.Size = new System.Drawing.Size(52, 20);
            this.uiNumericTextBox5.TabIndex = 39;
            this.uiNumericTextBox5.Text = "0";
            this.uiNumericTextBox5.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox5.WordWrap = false;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(8, 252);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(248, 24);
            this.uiLabel13.TabIndex = 42;
            this.uiLabel13.Text = "=ViewExchange.PSAllowedDeviation";
            // 
            // uiNumericTextBox6
            // 
            this.uiNumericTextBox6.bindingDataMember = "ps_allowed_deviation";
            this.uiNumericTextBox6.bindingDataSource = this.tableMaster;
            this.uiNumericTextBox6.DecimalDigits = 0;
            this.uiNumericTextBox6.Location = new System.Drawing.Point(256, 252);
            this.uiNumericTextBox6.Name = "uiNumericTextBox6";
            this.uiNumericTextBox6.Size = new System.Drawing.Size(52, 20);
            this.uiNumericTextBox6.TabIndex = 41;
            this.uiNumericTextBox6.Text = "0";
            this.uiNumericTextBox6.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox6.WordWrap = false;
            // 
            // uiLabel14
            // 
            this.uiLabel14.Location = new System.Drawing.Point(312, 228);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(12, 23);
            this.uiLabel14.TabIndex = 43;
            this.uiLabel14.Text = "%";
            // 
            // uiCheckBox5
            // 
            this.uiCheckBox5.bindingDataMember = "";
            this.uiCheckBox5.Checked = true;
            this.uiCheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiCheckBox5.dataType = lib.info.DataType.BooleanType;
            this.uiCheckBox5.Enabled = false;
            this.uiCheckBox5.Location = new System.Drawing.Point(328, 228);
            this.uiCheckBox5.Name = "uiCheckBox5";
            this.uiCheckBox5.Size = new System.Drawing.Size(172, 24);
            this.uiCheckBox5.TabIndex = 44;
            this.uiCheckBox5.Text = "=ViewExchange.SendWarningOrder";
            // 
            // uiTextBox6
            // 
            this.uiTextBox6.bindingDataMember = "send_range_warning_time";
            this.uiTextBox6.bindingDataSource = this.tableMaster;
            this.uiTextBox6.Location = new System.Drawing.Point(504, 180);
            this.uiTextBox6.Name = "uiTextBox6";
            this.uiTextBox6.nullText = "";
            this.uiTextBox6.ReadOnly = true;
            this.uiTextBox6.Size = new System.Drawing.Size(116, 20);
            this.uiTextBox6.TabIndex = 46;
            this.uiTextBox6.TabStop = false;
            this.uiTextBox6.Text = "uiTextBox6";
            this.uiTextBox6.Value = "uiTextBox6";
            // 
            // uiTextBox7
            // 
            this.uiTextBox7.bindingDataMember = "send_nominal_warning_time";
            this.uiTextBox7.bindingDataSource = this.tableMaster;
            this.uiTextBox7.Location = new System.Drawing.Point(504, 204);
            this.uiTextBox7.Name = "uiTextBox7";
            this.uiTextBox7.nullText = "";
            this.uiTextBox7.ReadOnly = true;
            this.uiTextBox7.Size = new System.Drawing.Size(116, 20);
            this.uiTextBox7.TabIndex = 47;
            this.uiTextBox7.TabStop = false;
            this.uiTextBox7.Text = "uiTextBox7";
            this.uiTextBox7.Value = "uiTextBox7";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(504, 156);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(116, 23);
            this.uiLabel15.TabIndex = 48;
            this.uiLabel15.Text = "=ViewExchange.AlwaysSend";
            this.uiLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiCheckBox6
            // 
            this.uiCheckBox6.bindingDataMember = "disable_buy_market";
            this.uiCheckBox6.bindingDataSource = this.tableMaster;
            this.uiCheckBox6.dataType = lib.info.DataType.BooleanType;
            this.uiCheckBox6.Location = new System.Drawing.Point(328, 152);
            this.uiCheckBox6.Name = "uiCheckBox6";
            this.uiCheckBox6.Size = new System.Drawing.Size(172, 24);
            this.uiCheckBox6.TabIndex = 49;
            this.uiCheckBox6.Text = "=ViewExchange.NoBuyMarket";
            // 
            // ViewExchange
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.uiCheckBox6,
                                                                          this.uiLabel15,
                                                                          this.uiTextBox7,
                                                                          this.uiTextBox6,
                                                                          this.uiCheckBox5,
                                                                          this.uiLabel14,
                                                                          this.uiLabel13,
                                                                          this.uiNumericTextBox6,
                                                                          this.uiLabel12,
                                                                          this.uiNumericTextBox5,
                                                                          this.uiCheckBox4,
                                                                          this.uiCheckBox3,
                                                                          this.uiLabel11,
                                                                          this.txtChannel,
                                                                          this.uiLabel10,
                                                                          this.uiTextBox5,
                                                                          this.uiCheckBox2,
                                                                          this.uiLabel9,
                                                                          this.uiTextBox4,
                                                                          this.uiLabel8,
                                                                          this.uiTextBox3,
                                                                          this.uiLabel7,
                                                                          this.uiTextBox1,
                                                                          this.uiLabel6,
                                                                          this.uiLabel5,
                                                                          this.uiNumericTextBox4,
                                                                          this.uiNumericTextBox3,
                                                                          this.uiLabel4,
                                                                          this.uiLabel3,
                                                                          this.uiNumericTextBox2,
                                                                          this.uiNumericTextBox1,
                                                                          this.uiLabel1,
                                                                          this.uiLabel2,
                                                                          this.uiTextBox2,
                                                                          this.txtKey,
                                                                          this.uiCheckBox1});
            this.Name = "ViewExchange";
            this.Size = new System.Drawing.Size(632, 312);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMaster)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        /// <summary>
        /// Runs after the form is cleared. The step, nominal and lot limits go back to null instead
        /// of zero.
        /// </summary>
        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // Changes go to the row being edited, so they show through the bound controls.
            DataRow row = currentEditingRow(this.tableMaster);
            // The step and nominal fields, the nominal percent and the lot limit are all written
            // as DBNull.
            row["ps_step"] = DBNull.Value;
            row["ps_step_nominal"] = DBNull.Value;
            row["ps_step_nominal_percent"] = DBNull.Value;
            row["max_lot"] = DBNull.Value;
            // This one is reset to 1 rather than null, so a cleared record still starts with one
            // split order.
            row["max_split_order"] = 1;
        }

        /// <summary>
        /// Runs after a successful save. The server cache entry for this exchange and channel is
        /// dropped first and the client copy next. Alerts are rechecked last so they read the new
        /// settings rather than stale cached ones.
        /// </summary>
        private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // The service is fetched from ObjectRepository on each save rather than held in a
            // field.
            ICacheService cacheService = (ICacheService) ObjectRepository.getServerService(MTSServiceNames.CacheService);
            // The row is read after the save, so the key values used below are the ones just
            // stored.
            DataRow row = currentEditingRow(tableMaster);
            // Exchange code and input channel are the two key fields registered with
            // datasetControl, so together they name the cached entry.
            cacheService.removeExchangeChannelInfoCache(row["exchange_code"].ToString(), row["input_channel"].ToString());

            // Called with no key, unlike the server call above.
            MTSClientInfo.resetExchangeChannelInfoCache();

            IPriceAlertEngine priceAlert = (IPriceAlertEngine)ObjectRepository.getServerService(MTSServiceNames.PriceAlert);
            // Runs after both cache resets.
            priceAlert.checkAllPriceAlerts();
        }
    }
}
