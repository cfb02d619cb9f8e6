/*
 * A WinForms view that shows one client order in read-only bound fields and sends child orders
 * against it, either by hand or on a timed schedule. setData copies the order row into tableData
 * and prefills price and quantity, and initializeUI starts the server clock and sets the
 * order-type choices and a default time window. A manual send reads the order row and the manual
 * inputs, checks the quantity against the server's current figures and places one order. For
 * auto-trade, the Start button works out the first send time, and every timer tick compares the
 * server clock with nextSendTime. On a match the tick moves the schedule on and then places a
 * share of what is left. The fields nextSendTime and remainingSend carry that schedule between
 * ticks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace obmeno.ui
{
	public class ViewClOrderJournalSend : lib.ui.control.UIView
	{								
		/// <summary>
		/// Created in initializeUI before the timer starts, so timer_Tick, getNextSendTime and
		/// sendAutoOrder never see it unset once ticking begins.
		/// </summary>
		private lib.ui.util.ServerClock clock;	
        /// <summary>
        /// Holds tableData; setData merges the copied order row into this set.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Single-row table named "data" that every read-only box binds to; the send paths read the
        /// order being worked on from its current row.
        /// </summary>
        private DataTable tableData;
        private System.Windows.Forms.TabPage pageManual;
        private System.Windows.Forms.TabPage pageAuto;
        protected lib.ui.control.UICombo txtManualOrderType;
        protected lib.ui.control.UILabel uiLabel7;
        private lib.ui.control.UIButton btnSend;
        protected obmeno.control.TextBoxQty txtManualQty;
        protected obmeno.control.TextBoxPrice txtManualPrice;
        private lib.ui.control.UILabel uiLabel5;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UIButton btnExit;
        protected lib.ui.control.UILabel uiLabel6;
        private lib.ui.control.UILabel uiLabel9;
        protected lib.ui.control.UILabel uiLabel11;
        protected lib.ui.control.UILabel uiLabel12;
        private lib.ui.control.UIDateTimePicker txtFromTime;
        private lib.ui.control.UIDateTimePicker txtToTime;
        protected lib.ui.control.UILabel uiLabel8;
        protected lib.ui.control.UILabel uiLabel13;
        protected lib.ui.control.UICombo txtAutoOrderType;
        private lib.ui.control.UIButton btnStartTimer;
        protected obmeno.control.TextBoxPrice txtAutoPrice;
        /// <summary>
        /// Ticks every 500 ms from initializeUI on, refreshing the clock label and checking the
        /// auto-trade schedule.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private lib.ui.control.UILabel lblStatus;
        private lib.ui.control.UIButton btnStop;
        private lib.ui.control.UILabel lblClock;
        private lib.ui.control.UITabControl pagesData;
        /// <summary>
        /// Seconds between auto sends, bounded 5 to 1000 with a default of 60.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtAutoInterval; 
        private lib.ui.control.UILabel lblLastStatus;
        private lib.ui.control.UILabel uiLabel10;
        private obmeno.control.TextBoxPrice textBoxPrice1;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UINumericTextBox uiNumericTextBox1;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UITextBox uiTextBox1;
        private lib.ui.control.UITextBox uiTextBox8;
        private lib.ui.control.UILabel uiLabel3;
        private obmeno.control.TextBoxPrice textBoxPrice2;
        private obmeno.control.LabelOrderType lblOrderType;
        private lib.ui.control.UILabel uiLabel14;
        private obmeno.control.LabelBuySell lblBS;
        private lib.ui.control.UINumericTextBox uiNumericTextBox4;
        private lib.ui.control.UINumericTextBox uiNumericTextBox2;
        private lib.ui.control.UITextBox uiTextBox5;
        private lib.ui.control.UITextBox uiTextBox4;
        private lib.ui.control.UITextBox uiTextBox3;
        private lib.ui.control.UITextBox uiTextBox2;
        private lib.ui.control.UILabel uiLabel15;
        private lib.ui.control.UILabel uiLabel16;
        private lib.ui.control.UILabel uiLabel17;
        private lib.ui.control.UILabel uiLabel18;
        private lib.ui.control.UILabel uiLabel19;
        private lib.ui.control.UILabel uiLabel20;
        private lib.ui.control.UITextBox txtRemark;
        private lib.ui.control.UITextBox uiTextBox6;
        private lib.ui.control.UILabel uiLabel21;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Layout and bindings are built first so that init can use the controls.
		/// </summary>
		public ViewClOrderJournalSend()
		{					
			InitializeComponent();

			init();			
		}				

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components, such as the timer, are released only on an explicit dispose, not
			// from a finalizer.
			if( disposing )
			{
				if (components != null) 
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
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout txtManualOrderType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout txtAutoOrderType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.tableData = new System.Data.DataTable();
            this.dataSet = new System.Data.DataSet();
            this.pagesData = new lib.ui.control.UITabControl();
            this.pageManual = new System.Windows.Forms.TabPage();
            this.txtManualOrderType = new lib.ui.control.UICombo();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.btnSend = new lib.ui.control.UIButton();
            this.txtManualQty = new obmeno.control.TextBoxQty();
            this.txtManualPrice = new obmeno.control.TextBoxPrice();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.pageAuto = new System.Windows.Forms.TabPage();
            this.lblLastStatus = new lib.ui.control.UILabel();
            this.lblClock = new lib.ui.control.UILabel();
            this.btnStop = new lib.ui.control.UIButton();
            this.lblStatus = new lib.ui.control.UILabel();
            this.txtAutoInterval = new System.Windows.Forms.NumericUpDown();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiLabel12 = new lib.ui.control.UILabel();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.txtToTime = new lib.ui.control.UIDateTimePicker();
            this.txtFromTime = new lib.ui.control.UIDateTimePicker();
            this.txtAutoOrderType = new lib.ui.control.UICombo();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.btnStartTimer = new lib.ui.control.UIButton();
            this.txtAutoPrice = new obmeno.control.TextBoxPrice();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiLabel13 = new lib.ui.control.UILabel();
            this.btnExit = new lib.ui.control.UIButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.textBoxPrice1 = new obmeno.control.TextBoxPrice();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.uiTextBox8 = new lib.ui.control.UITextBox();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.textBoxPrice2 = new obmeno.control.TextBoxPrice();
            this.lblOrderType = new obmeno.control.LabelOrderType();
            this.uiLabel14 = new lib.ui.control.UILabel();
            this.lblBS = new obmeno.control.LabelBuySell();
            this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.uiTextBox5 = new lib.ui.control.UITextBox();
            this.uiTextBox4 = new lib.ui.control.UITextBox();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.uiLabel15 = new lib.ui.control.UILabel();
            this.uiLabel16 = new lib.ui.control.UILabel();
            this.uiLabel17 = new lib.ui.control.UILabel();
            this.uiLabel18 = new lib.ui.control.UILabel();
            this.uiLabel19 = new lib.ui.control.UILabel();
            this.uiLabel20 = new lib.ui.control.UILabel();
            this.txtRemark = new lib.ui.control.UITextBox();
            this.uiTextBox6 = new lib.ui.control.UITextBox();
            this.uiLabel21 = new lib.ui.control.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.pagesData.SuspendLayout();
            this.pageManual.SuspendLayout();
            this.pageAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // tableData
            // 
            this.tableData.TableName = "data";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
            // 
            // pagesData
            // 
            this.pagesData.Controls.Add(this.pageManual);
            this.pagesData.Controls.Add(this.pageAuto);
            this.pagesData.Location = new System.Drawing.Point(308, 172);
            this.pagesData.Name = "pagesData";
            this.pagesData.SelectedIndex = 0;
            this.pagesData.Size = new System.Drawing.Size(480, 188);
            this.pagesData.TabIndex = 78;
            // 
            // pageManual
            // 
            this.pageManual.Controls.Add(this.txtManualOrderType);
            this.pageManual.Controls.Add(this.uiLabel7);
            this.pageManual.Controls.Add(this.btnSend);
            this.pageManual.Controls.Add(this.txtManualQty);
            this.pageManual.Controls.Add(this.txtManualPrice);
            this.pageManual.Controls.Add(this.uiLabel5);
            this.pageManual.Controls.Add(this.uiLabel4);
            this.pageManual.Location = new System.Drawing.Point(4, 22);
            this.pageManual.Name = "pageManual";
            this.pageManual.Size = new System.Drawing.Size(472, 142);
            this.pageManual.TabIndex = 0;
            this.pageManual.Text = "Manual Trade";
            // 
            // txtManualOrderType
            // 
            this.txtManualOrderType.BackColor = System.Drawing.SystemColors.Window;
            this.txtManualOrderType.bindingDataMember = "order_type";
            this.txtManualOrderType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtManualOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtManualOrderType_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.txtManualOrderType.DesignTimeLayout = txtManualOrderType_DesignTimeLayout;
            this.txtManualOrderType.DisplayMember = "";
            this.txtManualOrderType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtManualOrderType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.txtManualOrderType.Location = new System.Drawing.Point(92, 4);
            this.txtManualOrderType.lookupKey = "ORDER_TYPE";
            this.txtManualOrderType.Name = "txtManualOrderType";
            this.txtManualOrderType.Size = new System.Drawing.Size(120, 20);
            this.txtManualOrderType.TabIndex = 85;
            this.txtManualOrderType.Tag = "AUTO_TRADE";
            this.txtManualOrderType.ValueMember = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(4, 4);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(88, 23);
            this.uiLabel7.TabIndex = 84;
            this.uiLabel7.Tag = "LABEL";
            this.uiLabel7.Text = "=Type";
            // 
            // btnSend
            // 
            this.btnSend.imageSize = new System.Drawing.Size(24, 24);
            this.btnSend.Location = new System.Drawing.Point(192, 52);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(84, 28);
            this.btnSend.TabIndex = 82;
            this.btnSend.Tag = "AUTO_TRADE";
            this.btnSend.Text = "=Btn.Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtManualQty
            // 
            this.txtManualQty.bindingDataMember = "";
            this.txtManualQty.changeSize = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtManualQty.lotSize = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtManualQty.Location = new System.Drawing.Point(92, 52);
            this.txtManualQty.Name = "txtManualQty";
            this.txtManualQty.Size = new System.Drawing.Size(96, 20);
            this.txtManualQty.TabIndex = 81;
            this.txtManualQty.Tag = "AUTO_TRADE";
            this.txtManualQty.Text = "0";
            this.txtManualQty.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtManualQty.WordWrap = false;
            // 
            // txtManualPrice
            // 
            this.txtManualPrice.bindingDataMember = "";
            this.txtManualPrice.Location = new System.Drawing.Point(92, 28);
            this.txtManualPrice.Name = "txtManualPrice";
            this.txtManualPrice.Size = new System.Drawing.Size(96, 20);
            this.txtManualPrice.TabIndex = 80;
            this.txtManualPrice.Tag = "AUTO_TRADE";
            this.txtManualPrice.Text = "0";
            this.txtManualPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtManualPrice.WordWrap = false;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(4, 52);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(88, 23);
            this.uiLabel5.TabIndex = 79;
            this.uiLabel5.Text = "=Qty";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(4, 28);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(88, 23);
            this.uiLabel4.TabIndex = 78;
            this.uiLabel4.Text = "=Price";
            // 
            // pageAuto
            // 
            this.pageAuto.Controls.Add(this.lblLastStatus);
            this.pageAuto.Controls.Add(this.lblClock);
            this.pageAuto.Controls.Add(this.btnStop);
            this.pageAuto.Controls.Add(this.lblStatus);
            this.pageAuto.Controls.Add(this.txtAutoInterval);
            this.pageAuto.Controls.Add(this.uiLabel8);
            this.pageAuto.Controls.Add(this.uiLabel12);
            this.pageAuto.Controls.Add(this.uiLabel11);
            this.pageAuto.Controls.Add(this.txtToTime);
            this.pageAuto.Controls.Add(this.txtFromTime);
            this.pageAuto.Controls.Add(this.txtAutoOrderType);
            this.pageAuto.Controls.Add(this.uiLabel6);
            this.pageAuto.Controls.Add(this.btnStartTimer);
            this.pageAuto.Controls.Add(this.txtAutoPrice);
            this.pageAuto.Controls.Add(this.uiLabel9);
            this.pageAuto.Controls.Add(this.uiLabel13);
            this.pageAuto.Location = new System.Drawing.Point(4, 22);
            this.pageAuto.Name = "pageAuto";
            this.pageAuto.Size = new System.Drawing.Size(472, 162);
            this.pageAuto.TabIndex = 1;
            this.pageAuto.Text = "Auto-Trade";
            // 
            // lblLastStatus
            // 
            this.lblLastStatus.ForeColor = System.Drawing.Color.Red;
            this.lblLastStatus.Location = new System.Drawing.Point(136, 136);
            this.lblLastStatus.Name = "lblLastStatus";
            this.lblLastStatus.Size = new System.Drawing.Size(332, 23);
            this.lblLastStatus.TabIndex = 104;
            this.lblLastStatus.Text = "";
            this.lblLastStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClock
            // 
            this.lblClock.ForeColor = System.Drawing.Color.Blue;
            this.lblClock.Location = new System.Drawing.Point(4, 112);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(124, 23);
            this.lblClock.TabIndex = 103;
            this.lblClock.Text = "";
            this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.imageSize = new System.Drawing.Size(24, 24);
            this.btnStop.Location = new System.Drawing.Point(320, 84);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(84, 28);
            this.btnStop.TabIndex = 102;
            this.btnStop.Tag = "";
            this.btnStop.Text = "=Btn.Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(136, 112);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(332, 23);
            this.lblStatus.TabIndex = 101;
            this.lblStatus.Text = "";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAutoInterval
            // 
            this.txtAutoInterval.Location = new System.Drawing.Point(132, 36);
            this.txtAutoInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtAutoInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtAutoInterval.Name = "txtAutoInterval";
            this.txtAutoInterval.Size = new System.Drawing.Size(48, 20);
            this.txtAutoInterval.TabIndex = 100;
            this.txtAutoInterval.Tag = "AUTO_TRADE";
            this.txtAutoInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAutoInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(4, 36);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(124, 23);
            this.uiLabel8.TabIndex = 98;
            this.uiLabel8.Tag = "LABEL";
            this.uiLabel8.Text = "=ViewClOrderJournalSend.Interval";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(208, 8);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(28, 23);
            this.uiLabel12.TabIndex = 96;
            this.uiLabel12.Tag = "LABEL";
            this.uiLabel12.Text = "=To";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(4, 8);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(124, 23);
            this.uiLabel11.TabIndex = 95;
            this.uiLabel11.Tag = "LABEL";
            this.uiLabel11.Text = "=Time";
            // 
            // txtToTime
            // 
            this.txtToTime.BindableValue = new System.DateTime(2008, 5, 19, 0, 0, 0, 0);
            this.txtToTime.CustomFormat = "HH:mm:ss";
            this.txtToTime.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            // 
            // 
            // 
            this.txtToTime.DropDownCalendar.Size = new System.Drawing.Size(166, 171);
            this.txtToTime.DropDownCalendar.TabIndex = 0;
            this.txtToTime.Location = new System.Drawing.Point(240, 8);
            this.txtToTime.Name = "txtToTime";
            this.txtToTime.ShowDropDown = false;
            this.txtToTime.Size = new System.Drawing.Size(72, 20);
            this.txtToTime.TabIndex = 94;
            this.txtToTime.Tag = "AUTO_TRADE";
            this.txtToTime.Value = new System.DateTime(2008, 5, 19, 0, 0, 0, 0);
            // 
            // txtFromTime
            // 
            this.txtFromTime.BindableValue = new System.DateTime(2008, 5, 19, 0, 0, 0, 0);
            this.txtFromTime.CustomFormat = "HH:mm:ss";
            this.txtFromTime.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            // 
            // 
            // 
            this.txtFromTime.DropDownCalendar.Size = new System.Drawing.Size(166, 171);
            this.txtFromTime.DropDownCalendar.TabIndex = 0;
            this.txtFromTime.Location = new System.Drawing.Point(132, 8);
            this.txtFromTime.Name = "txtFromTime";
            this.txtFromTime.ShowDropDown = false;
            this.txtFromTime.Size = new System.Drawing.Size(72, 20);
            this.txtFromTime.TabIndex = 93;
            this.txtFromTime.Tag = "AUTO_TRADE";
            this.txtFromTime.Value = new System.DateTime(2008, 5, 19, 0, 0, 0, 0);
            // 
            // txtAutoOrderType
            // 
            this.txtAutoOrderType.BackColor = System.Drawing.SystemColors.Window;
            this.txtAutoOrderType.bindingDataMember = "order_type";
            this.txtAutoOrderType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtAutoOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtAutoOrderType_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.txtAutoOrderType.DesignTimeLayout = txtAutoOrderType_DesignTimeLayout;
            this.txtAutoOrderType.DisplayMember = "";
            this.txtAutoOrderType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAutoOrderType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.txtAutoOrderType.Location = new System.Drawing.Point(132, 60);
            this.txtAutoOrderType.lookupKey = "ORDER_TYPE";
            this.txtAutoOrderType.Name = "txtAutoOrderType";
            this.txtAutoOrderType.Size = new System.Drawing.Size(120, 20);
            this.txtAutoOrderType.TabIndex = 92;
            this.txtAutoOrderType.Tag = "AUTO_TRADE";
            this.txtAutoOrderType.ValueMember = "";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(4, 60);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(124, 23);
            this.uiLabel6.TabIndex = 91;
            this.uiLabel6.Tag = "LABEL";
            this.uiLabel6.Text = "=Type";
            // 
            // btnStartTimer
            // 
            this.btnStartTimer.imageSize = new System.Drawing.Size(24, 24);
            this.btnStartTimer.Location = new System.Drawing.Point(232, 84);
            this.btnStartTimer.Name = "btnStartTimer";
            this.btnStartTimer.Size = new System.Drawing.Size(84, 28);
            this.btnStartTimer.TabIndex = 90;
            this.btnStartTimer.Tag = "AUTO_TRADE";
            this.btnStartTimer.Text = "=Btn.Start";
            this.btnStartTimer.Click += new System.EventHandler(this.btnStartTimer_Click);
            // 
            // txtAutoPrice
            // 
            this.txtAutoPrice.bindingDataMember = "";
            this.txtAutoPrice.Location = new System.Drawing.Point(132, 84);
            this.txtAutoPrice.Name = "txtAutoPrice";
            this.txtAutoPrice.Size = new System.Drawing.Size(96, 20);
            this.txtAutoPrice.TabIndex = 88;
            this.txtAutoPrice.Tag = "AUTO_TRADE";
            this.txtAutoPrice.Text = "0";
            this.txtAutoPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAutoPrice.WordWrap = false;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(4, 84);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(124, 23);
            this.uiLabel9.TabIndex = 86;
            this.uiLabel9.Text = "=Price";
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(184, 36);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(12, 23);
            this.uiLabel13.TabIndex = 99;
            this.uiLabel13.Tag = "LABEL";
            this.uiLabel13.Text = "s";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.imageSize = new System.Drawing.Size(24, 24);
            this.btnExit.Location = new System.Drawing.Point(704, 140);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(84, 28);
            this.btnExit.TabIndex = 83;
            this.btnExit.Text = "=Btn.Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 172);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(108, 23);
            this.uiLabel10.TabIndex = 108;
            this.uiLabel10.Text = "=Remark";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPrice1
            // 
            this.textBoxPrice1.bindingDataMember = "exec_avg_price";
            this.textBoxPrice1.bindingDataSource = this.tableData;
            this.textBoxPrice1.Location = new System.Drawing.Point(120, 124);
            this.textBoxPrice1.Name = "textBoxPrice1";
            this.textBoxPrice1.ReadOnly = true;
            this.textBoxPrice1.Size = new System.Drawing.Size(96, 20);
            this.textBoxPrice1.TabIndex = 106;
            this.textBoxPrice1.TabStop = false;
            this.textBoxPrice1.Text = "0";
            this.textBoxPrice1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPrice1.WordWrap = false;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 124);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(108, 23);
            this.uiLabel1.TabIndex = 105;
            this.uiLabel1.Text = "=AvgPrice";
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "exec_qty";
            this.uiNumericTextBox1.bindingDataSource = this.tableData;
            this.uiNumericTextBox1.DecimalDigits = 0;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(400, 124);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.ReadOnly = true;
            this.uiNumericTextBox1.Size = new System.Drawing.Size(96, 20);
            this.uiNumericTextBox1.TabIndex = 104;
            this.uiNumericTextBox1.TabStop = false;
            this.uiNumericTextBox1.Text = "0";
            this.uiNumericTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox1.WordWrap = false;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(312, 124);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(88, 23);
            this.uiLabel2.TabIndex = 103;
            this.uiLabel2.Text = "=ExecQty";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.bindingDataMember = "cacc_order_no";
            this.uiTextBox1.bindingDataSource = this.tableData;
            this.uiTextBox1.Location = new System.Drawing.Point(120, 4);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox1.TabIndex = 102;
            this.uiTextBox1.TabStop = false;
            this.uiTextBox1.Text = "";
            // 
            // uiTextBox8
            // 
            this.uiTextBox8.bindingDataMember = "create_user";
            this.uiTextBox8.bindingDataSource = this.tableData;
            this.uiTextBox8.Location = new System.Drawing.Point(120, 148);
            this.uiTextBox8.Name = "uiTextBox8";
            this.uiTextBox8.ReadOnly = true;
            this.uiTextBox8.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox8.TabIndex = 101;
            this.uiTextBox8.TabStop = false;
            this.uiTextBox8.Text = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 148);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(108, 23);
            this.uiLabel3.TabIndex = 100;
            this.uiLabel3.Text = "=InputUser";
            // 
            // textBoxPrice2
            // 
            this.textBoxPrice2.bindingDataMember = "price";
            this.textBoxPrice2.bindingDataSource = this.tableData;
            this.textBoxPrice2.Location = new System.Drawing.Point(120, 76);
            this.textBoxPrice2.Name = "textBoxPrice2";
            this.textBoxPrice2.ReadOnly = true;
            this.textBoxPrice2.Size = new System.Drawing.Size(96, 20);
            this.textBoxPrice2.TabIndex = 99;
            this.textBoxPrice2.TabStop = false;
            this.textBoxPrice2.Text = "0";
            this.textBoxPrice2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPrice2.WordWrap = false;
            // 
            // lblOrderType
            // 
            this.lblOrderType.bindingDataMember = "order_type";
            this.lblOrderType.bindingDataSource = this.tableData;
            this.lblOrderType.Location = new System.Drawing.Point(120, 100);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(188, 20);
            this.lblOrderType.TabIndex = 98;
            this.lblOrderType.Text = "";
            // 
            // uiLabel14
            // 
            this.uiLabel14.Location = new System.Drawing.Point(8, 100);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(108, 23);
            this.uiLabel14.TabIndex = 97;
            this.uiLabel14.Text = "=OrderType";
            // 
            // lblBS
            // 
            this.lblBS.bindingDataMember = "bs_flag";
            this.lblBS.bindingDataSource = this.tableData;
            this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBS.Location = new System.Drawing.Point(224, 4);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new System.Drawing.Size(48, 24);
            this.lblBS.TabIndex = 96;
            this.lblBS.Text = "";
            this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiNumericTextBox4
            // 
            this.uiNumericTextBox4.bindingDataMember = "outstand_qty";
            this.uiNumericTextBox4.bindingDataSource = this.tableData;
            this.uiNumericTextBox4.DecimalDigits = 0;
            this.uiNumericTextBox4.Location = new System.Drawing.Point(400, 100);
            this.uiNumericTextBox4.Name = "uiNumericTextBox4";
            this.uiNumericTextBox4.ReadOnly = true;
            this.uiNumericTextBox4.Size = new System.Drawing.Size(96, 20);
            this.uiNumericTextBox4.TabIndex = 95;
            this.uiNumericTextBox4.TabStop = false;
            this.uiNumericTextBox4.Text = "0";
            this.uiNumericTextBox4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox4.WordWrap = false;
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "qty";
            this.uiNumericTextBox2.bindingDataSource = this.tableData;
            this.uiNumericTextBox2.DecimalDigits = 0;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(400, 76);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.ReadOnly = true;
            this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 20);
            this.uiNumericTextBox2.TabIndex = 94;
            this.uiNumericTextBox2.TabStop = false;
            this.uiNumericTextBox2.Text = "0";
            this.uiNumericTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox2.WordWrap = false;
            // 
            // uiTextBox5
            // 
            this.uiTextBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox5.bindingDataMember = "product_name";
            this.uiTextBox5.bindingDataSource = this.tableData;
            this.uiTextBox5.Location = new System.Drawing.Point(220, 52);
            this.uiTextBox5.Name = "uiTextBox5";
            this.uiTextBox5.ReadOnly = true;
            this.uiTextBox5.Size = new System.Drawing.Size(492, 20);
            this.uiTextBox5.TabIndex = 93;
            this.uiTextBox5.TabStop = false;
            this.uiTextBox5.Text = "";
            // 
            // uiTextBox4
            // 
            this.uiTextBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox4.bindingDataMember = "client_acc_name";
            this.uiTextBox4.bindingDataSource = this.tableData;
            this.uiTextBox4.Location = new System.Drawing.Point(220, 28);
            this.uiTextBox4.Name = "uiTextBox4";
            this.uiTextBox4.ReadOnly = true;
            this.uiTextBox4.Size = new System.Drawing.Size(492, 20);
            this.uiTextBox4.TabIndex = 92;
            this.uiTextBox4.TabStop = false;
            this.uiTextBox4.Text = "";
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.bindingDataMember = "product_code";
            this.uiTextBox3.bindingDataSource = this.tableData;
            this.uiTextBox3.Location = new System.Drawing.Point(120, 52);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.ReadOnly = true;
            this.uiTextBox3.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox3.TabIndex = 91;
            this.uiTextBox3.TabStop = false;
            this.uiTextBox3.Text = "";
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "client_acc_code";
            this.uiTextBox2.bindingDataSource = this.tableData;
            this.uiTextBox2.Location = new System.Drawing.Point(120, 28);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox2.TabIndex = 90;
            this.uiTextBox2.TabStop = false;
            this.uiTextBox2.Text = "";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(312, 100);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(88, 23);
            this.uiLabel15.TabIndex = 89;
            this.uiLabel15.Text = "=OutstandQty";
            // 
            // uiLabel16
            // 
            this.uiLabel16.Location = new System.Drawing.Point(312, 76);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(88, 23);
            this.uiLabel16.TabIndex = 88;
            this.uiLabel16.Text = "=Qty";
            // 
            // uiLabel17
            // 
            this.uiLabel17.Location = new System.Drawing.Point(8, 76);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(108, 23);
            this.uiLabel17.TabIndex = 87;
            this.uiLabel17.Text = "=Price";
            // 
            // uiLabel18
            // 
            this.uiLabel18.Location = new System.Drawing.Point(8, 52);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(108, 23);
            this.uiLabel18.TabIndex = 86;
            this.uiLabel18.Text = "=Product";
            // 
            // uiLabel19
            // 
            this.uiLabel19.Location = new System.Drawing.Point(8, 28);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(108, 23);
            this.uiLabel19.TabIndex = 85;
            this.uiLabel19.Text = "=ClientAcc";
            // 
            // uiLabel20
            // 
            this.uiLabel20.Location = new System.Drawing.Point(8, 4);
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Size = new System.Drawing.Size(108, 24);
            this.uiLabel20.TabIndex = 84;
            this.uiLabel20.Text = "=OrderNo";
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtRemark.bindingDataMember = "";
            this.txtRemark.Location = new System.Drawing.Point(8, 192);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ReadOnly = true;
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(296, 168);
            this.txtRemark.TabIndex = 109;
            this.txtRemark.TabStop = false;
            this.txtRemark.Text = "";
            // 
            // uiTextBox6
            // 
            this.uiTextBox6.bindingDataMember = "create_time";
            this.uiTextBox6.bindingDataSource = this.tableData;
            this.uiTextBox6.formatString = "G";
            this.uiTextBox6.Location = new System.Drawing.Point(400, 148);
            this.uiTextBox6.Name = "uiTextBox6";
            this.uiTextBox6.ReadOnly = true;
            this.uiTextBox6.Size = new System.Drawing.Size(276, 20);
            this.uiTextBox6.TabIndex = 111;
            this.uiTextBox6.TabStop = false;
            this.uiTextBox6.Text = "";
            // 
            // uiLabel21
            // 
            this.uiLabel21.Location = new System.Drawing.Point(312, 148);
            this.uiLabel21.Name = "uiLabel21";
            this.uiLabel21.Size = new System.Drawing.Size(88, 23);
            this.uiLabel21.TabIndex = 110;
            this.uiLabel21.Text = "=InputTime";
            // 
            // ViewClOrderJournalSend
            // 
            this.Controls.Add(this.uiTextBox6);
            this.Controls.Add(this.uiLabel21);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.textBoxPrice1);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiNumericTextBox1);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiTextBox8);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.textBoxPrice2);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(this.uiLabel14);
            this.Controls.Add(this.lblBS);
            this.Controls.Add(this.uiNumericTextBox4);
            this.Controls.Add(this.uiNumericTextBox2);
            this.Controls.Add(this.uiTextBox5);
            this.Controls.Add(this.uiTextBox4);
            this.Controls.Add(this.uiTextBox3);
            this.Controls.Add(this.uiTextBox2);
            this.Controls.Add(this.uiLabel15);
            this.Controls.Add(this.uiLabel16);
            this.Controls.Add(this.uiLabel17);
            this.Controls.Add(this.uiLabel18);
            this.Controls.Add(this.uiLabel19);
            this.Controls.Add(this.uiLabel20);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.pagesData);
            this.Name = "ViewClOrderJournalSend";
            this.Size = new System.Drawing.Size(800, 368);
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.pagesData.ResumeLayout(false);
            this.pageManual.ResumeLayout(false);
            this.pageAuto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoInterval)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        								
        /// <summary>
        /// The row is copied into a cloned table and merged, so the caller's row is never bound to
        /// or edited by this screen. The table is renamed to "data" so the merge lands in
        /// tableData, and AcceptChanges leaves the merged row unchanged.
        /// </summary>
        public void setData(DataRow a_row)
        {
            //Copy From Table
            DataTable table = a_row.Table.Clone();
            // NewRow on the cloned table gives a row with the caller's schema without touching the
            // caller's table.
            DataRow row = table.NewRow();
            lib.util.Library.copyDataRow(a_row, row);
            table.Rows.Add(row);
            table.AcceptChanges();                        
            
            //Copy To Data Table
            table.TableName = tableData.TableName;                       
            // Clearing first keeps tableData at exactly one row, which the Rows[0] read below and
            // the bound controls rely on.
            tableData.Clear();                        
            dataSet.Merge(table);
            
            System.Data.DataRow dataRow = tableData.Rows[0];
            // The product row supplies the lot size, price-step code, exchange and product code
            // used for the rest of the setup.
            System.Data.DataRow productRow = obmeno.info.MTSClientInfo.getProductById(dataRow["product_id"].ToString());
            // Setting lotSize here gives the manual quantity box its lot before a value is put
            // into it.
            txtManualQty.lotSize = System.Convert.ToDecimal(productRow["lot_size"]);           
            txtManualPrice.psCode = productRow["ps_code"].ToString();
            string exchange = productRow["exchange_code"].ToString();
            string productCode = productRow["product_code"].ToString();
            string bsFlag = dataRow["bs_flag"].ToString();
            // Both price boxes start from the order's own price, and the manual box decides
            // whether the live market price replaces both.
            txtManualPrice.Value = lib.util.Library.toDecimal(dataRow["price"]);
            txtAutoPrice.Value = lib.util.Library.toDecimal(dataRow["price"]);

            // With no order price, the live market is used instead: the ask for a buy and the bid
            // for a sell. Any other flag leaves the price at 0.
            if (lib.util.Library.toDecimal(txtManualPrice.Value) == 0)
            {
                obmeno.pricefeed.IPriceFeedService priceFeedService = (obmeno.pricefeed.IPriceFeedService)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.PriceFeed);
                obmeno.pricefeed.PriceFeedData pfData = priceFeedService.getPriceFeedData(exchange, productCode);

                if (bsFlag == obmeno.order.BSFlag.Buy)
                {
                    txtManualPrice.Value = pfData.getEffectiveAsk();
                    txtAutoPrice.Value = pfData.getEffectiveAsk();
                }
                else if (bsFlag == obmeno.order.BSFlag.Sell)
                {
                    txtManualPrice.Value = pfData.getEffectiveBid();
                    txtAutoPrice.Value = pfData.getEffectiveBid();
                }
            }

            // The quantity still to send is the outstanding quantity less what was already sent.
            // When the channel sets max_lot, it is capped at lot_size * max_lot; for example, lot
            // 100 and max_lot 10 caps it at 1000.
            decimal qty = lib.util.Library.toDecimal(dataRow["outstand_qty"])
                        - lib.util.Library.toDecimal(dataRow["sent_qty"]);
           
            // Looks up the channel settings for this exchange and the station's order input
            // channel; getDefaultOrderType reads the same row.
            System.Data.DataRow exchangeChannelRow = obmeno.info.MTSClientInfo.getExchangeChannelInfo(
                exchange,
                obmeno.info.MTSClientInfo.getStationOrderInputChannel());

            if (!exchangeChannelRow.IsNull("max_lot"))
            {
                qty = System.Math.Min(qty, System.Convert.ToDecimal(productRow["lot_size"]) * System.Convert.ToDecimal(exchangeChannelRow["max_lot"]));
            }

            // A non-positive remainder leaves the manual quantity at its previous value.
            if (qty > 0)
            {
                // Example: 1000 outstanding, 400 sent and a cap of 1000 give 600 in the box.
                txtManualQty.Value = qty;
            }

            // initializeUI filters order types and picks the default using this exchange, so it
            // relies on setData having run first.
            lblOrderType.exchange = exchange;         
        }

        public override void initializeUI()
        {
            // The base setup runs first, presumably so that the combos have their lookup data
            // before the filters below.
            base.initializeUI();

            //Server Clock
            clock = new lib.ui.util.ServerClock();
            // The timer starts here, not when Start is pressed, so the clock label runs as soon as
            // the view opens.
            timer.Start();

            //Default OrderType
            System.Data.DataTable tableOrderType = txtManualOrderType.DataSource as System.Data.DataTable;
            // When a combo's source is not a DataTable, no filter is applied and its full list
            // stays.
            if (tableOrderType != null)
            {
                tableOrderType.DefaultView.RowFilter = "exchange_code = '" + lblOrderType.exchange + "'";
            }
            // The default is set after filtering, so it is chosen from this exchange's types.
            txtManualOrderType.Value = this.getDefaultOrderType();
            
            tableOrderType = txtAutoOrderType.DataSource as System.Data.DataTable;
            if (tableOrderType != null)
            {
                tableOrderType.DefaultView.RowFilter = "exchange_code = '" + lblOrderType.exchange + "'";
            }
            txtAutoOrderType.Value = this.getDefaultOrderType();

            //SetDefault Time
            DateTime dateTime = lib.util.ClientLib.getServerSysDateTime();
            // The auto window defaults to one hour from the server's current time, for example
            // 10:15:00 to 11:15:00.
            txtFromTime.Value = dateTime;
            txtToTime.Value = dateTime.AddHours(1);
        }

        private string getDefaultOrderType()
        {
            string type = obmeno.info.MTSClientInfo.getExchangeChannelInfo(lblOrderType.exchange, obmeno.info.MTSClientInfo.getStationOrderInputChannel())["default_order_type"].ToString();
            switch (type)
            {
                case "E":
                case "A":                                                                           
                case "S":  
                case "I":    
                    break;

                default:
                    type = "L";
                    break;
            }

            return type;
        }
        
        private void btnSend_Click(object sender, System.EventArgs e)
        {			
            // Pending edits in bound controls are committed before the row is read, so the order
            // details come from the row's latest values.
            base.endCurrentEdit(tableData);
            
            System.Data.DataRow parentClOrderRow = base.currentEditingRow(tableData);

			obmeno.order.OrderInputInfo orderInputInfo = new obmeno.order.OrderInputInfo();
            orderInputInfo.bs_flag = parentClOrderRow["bs_flag"].ToString();
            // The account is taken from the client_acc_id column, not client_acc_code.
            orderInputInfo.client_acc_code = parentClOrderRow["client_acc_id"].ToString();
            orderInputInfo.exchange_code = parentClOrderRow["exchange_code"].ToString();
            orderInputInfo.product_code = parentClOrderRow["product_code"].ToString();
            orderInputInfo.order_type = lib.util.Library.toString(this.txtManualOrderType.Value);
            orderInputInfo.price = lib.util.Library.toDecimal(this.txtManualPrice.Value);
			orderInputInfo.qty = lib.util.Library.toDecimal(this.txtManualQty.Value);            
            orderInputInfo.input_channel = obmeno.info.MTSClientInfo.getStationOrderInputChannel();

            orderInputInfo.cacc_order_id = parentClOrderRow["cacc_order_id"].ToString();

            // All three checks are turned off for this send.
            orderInputInfo.enableLargeLot = false;
            orderInputInfo.enableApprovalWarning = false;
            orderInputInfo.enablePriceWarningChecking = false;

            //Check
            obmeno.order.IClTradingEngine clOrderService = (obmeno.order.IClTradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.ClientOrderTradingEngine);
            // The client order is fetched again by id, and Rows[0] assumes the server returns it.
            System.Data.DataTable clTable = clOrderService.getClOrderById(orderInputInfo.cacc_order_id);
            decimal outstandQty = lib.util.Library.toDecimal(clTable.Rows[0]["outstand_qty"])
                                - lib.util.Library.toDecimal(clTable.Rows[0]["sent_qty"]);

            // The check uses server figures, so it covers quantity sent from elsewhere since this
            // screen loaded. Throwing here stops the order before it is placed.
            if (orderInputInfo.qty > outstandQty)
            {
                // Throwing here leaves the quantity box and the focus as they were.
                throw new lib.exception.AppException("Error.Value1<=Value2",new String[]{"=Qty", outstandQty.ToString()});
            }

			obmeno.order.ITradingEngine service = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            // Runs only after the quantity check passes.
            service.placeOrder(orderInputInfo);            

            //Refresh Qty                        
            this.txtManualQty.Value = System.Math.Max(outstandQty - orderInputInfo.qty, 0);            
            
            //Refresh UI
            lib.util.ClientLib.setFocus(this, this.txtManualPrice);
		}
					
		/// <summary>
		/// Closing goes through the base view; the timer is released with the other components on
		/// dispose.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{				
			base.closeForm();
		}

		#region private

		/// <summary>
		/// Runs right after InitializeComponent in the constructor; it does nothing.
		/// </summary>
		private void init()
		{					
		}
        				
        private void sendAutoOrder()
        {
            // Every failure in a send is caught here and shown with the server time, so one failed
            // tick does not stop the schedule and the next slot tries again.
            try
            {
                base.endCurrentEdit(tableData);                                                    

                System.Data.DataRow parentClOrderRow = base.currentEditingRow(tableData);

                obmeno.order.OrderInputInfo orderInputInfo = new obmeno.order.OrderInputInfo();
                orderInputInfo.bs_flag = parentClOrderRow["bs_flag"].ToString();
                orderInputInfo.client_acc_code = parentClOrderRow["client_acc_id"].ToString();
                orderInputInfo.exchange_code = parentClOrderRow["exchange_code"].ToString();
                orderInputInfo.product_code = parentClOrderRow["product_code"].ToString();
                // Auto sends use the auto-page type and price, which stay fixed during a run. The
                // quantity is worked out below from the server's figures.
                orderInputInfo.order_type = lib.util.Library.toString(this.txtAutoOrderType.Value);
                orderInputInfo.price = lib.util.Library.toDecimal(this.txtAutoPrice.Value);

                orderInputInfo.input_channel = obmeno.info.MTSClientInfo.getStationOrderInputChannel();

                orderInputInfo.cacc_order_id = parentClOrderRow["cacc_order_id"].ToString();

                orderInputInfo.enableLargeLot = false;
                orderInputInfo.enableApprovalWarning = false;
                orderInputInfo.enablePriceWarningChecking = false;

                //Check
                obmeno.order.IClTradingEngine clOrderService = (obmeno.order.IClTradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.ClientOrderTradingEngine);
                System.Data.DataTable clTable = clOrderService.getClOrderById(orderInputInfo.cacc_order_id);
                decimal outstandQty = lib.util.Library.toDecimal(clTable.Rows[0]["outstand_qty"])
                                    - lib.util.Library.toDecimal(clTable.Rows[0]["sent_qty"]);

                // The outstanding quantity is read fresh from the server, not from the cached row.
                // When nothing is left, the tick sends nothing and shows no status.
                if (outstandQty > 0)
                {
                    System.Data.DataRow productRow = obmeno.info.MTSClientInfo.getProductById(parentClOrderRow["product_id"].ToString());
                    decimal lotSize = System.Convert.ToDecimal(productRow["lot_size"]);
                    // The +1 counts the send in progress, because remainingSend was already
                    // recomputed for the slots after it. When the window is over, remainingSend is
                    // 0, so the last send uses a count of 1 and takes the whole outstanding
                    // quantity.
                    int remainingCount = remainingSend + 1;
                    // Guards the division below against a zero or negative count of sends.
                    if (remainingCount <= 0)
                    {
                        throw new Exception("Remaining send count < 0");
                    }
                        
                    // The outstanding quantity is split evenly over the sends left, then rounded
                    // up to a whole lot. For example, 1000 outstanding over 4 sends is 250; with
                    // lot 100, 250 / 100 truncates to 2, giving 200, which differs from 250, so it
                    // becomes 300.
                    decimal subQty = outstandQty / remainingCount;
                    if (lotSize > 0)
                    {
                        // The cast to int drops the fraction of lots, for example 2.5 lots becomes
                        // 2.
                        decimal roundedQty = (int)(subQty / lotSize) * lotSize;
                        if (subQty != roundedQty)
                        {
                            roundedQty += lotSize;
                        }
                        subQty = roundedQty;
                    }
                    orderInputInfo.qty = subQty;


                    // Rounding up can exceed what is left. For example, 50 outstanding with lot
                    // 100 becomes 100, so this throws and nothing is placed on that tick.
                    if (orderInputInfo.qty > outstandQty)
                    {
                        throw new lib.exception.AppException("Error.Value1<=Value2",
                            new String[] { "=Qty", outstandQty.ToString() });
                    }

                    obmeno.order.ITradingEngine service = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
                    // The return info supplies the exchange order number shown in the status line.
                    obmeno.order.OrderReturnInfo returnInfo = service.placeOrder(orderInputInfo);                    
                    this.lblLastStatus.Text = "Last Order "+ returnInfo.order_no + " Has Been Sent (" + clock.getServerTime().ToString("HH:mm:ss") + ")";
                }                                                  
            }
            catch (System.Exception e)
            {
                lib.util.Library.errHandle(this,e);
                // Both errHandle and the status line report the failure, and the label keeps the
                // localized message until the next send overwrites it.
                this.lblLastStatus.Text = lib.util.ClientLib.getLocalizedExceptionMessage(e) + " (" + clock.getServerTime().ToString("HH:mm:ss") + ")";
            }
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            // The clock's text is refreshed on every tick, whether or not auto-trade is running.
            string current = clock.getServerTime().ToString("HH:mm:ss");
            lblClock.Text = current;
            // Times are compared as HH:mm:ss text, and the timer ticks every 500 ms so no second
            // is skipped. Two ticks can fall in the same second, which is why nextSendTime is
            // moved on before the send.
            if (current == nextSendTime)
            {                
                // This must run before sendAutoOrder. It moves nextSendTime past the current
                // second so the second tick in that second does not send again. It also sets
                // remainingSend to the sends left after this one, which sendAutoOrder adds 1 to.
                setNextSendTime(getNextSendTime());
                sendAutoOrder();
            }
        }

        string nextSendTime = null;
        int remainingSend = 0;

        /// <summary>
        /// Remark: calculate again nextSendTime each time, 
        /// as it may have changed from last calculation (e.g. change to system clock)
        /// </summary>       
        private string getNextSendTime()
        {
            // These are full DateTime values, date included, and the comparisons here use the full
            // date and time. timer_Tick compares only the HH:mm:ss text.
            DateTime beginTime = txtFromTime.Value;
            DateTime endTime = txtToTime.Value;
            // The interval control is limited to 5..1000, so the divisions below never divide by
            // zero.
            int interval = (int)this.txtAutoInterval.Value;

            // Slots are begin + k * interval. cnt floors to the last slot at or before now, then
            // the loop steps past now. For example, with From 10:00:00, interval 60 and now
            // 10:02:30: cnt is 2, 10:02:00 is past, so 10:03:00 is returned. Before From, cnt
            // stays 0 and the first slot is From itself.
            TimeSpan diff = clock.getServerTime().Subtract(beginTime);
            // The cast drops fractions, so 150.7 seconds counts as 150.
            int seconds = (int)diff.TotalSeconds;            
            int cnt = 0;
            if (seconds > 0)
            {
                cnt = seconds / interval;                                
            }            
            DateTime nextTime = beginTime.AddSeconds(cnt*interval);            
            // Steps forward a whole interval at a time until a slot at or after now is reached. A
            // slot equal to now is kept.
            while (nextTime < clock.getServerTime())
            {
                nextTime = nextTime.AddSeconds(interval);
            }               
            
            // Past the To time this returns null, and setNextSendTime shows that as the end of
            // auto-trade.
            if (nextTime > txtToTime.Value)
            {
                // Zero tells sendAutoOrder that the send in progress is the last one.
                remainingSend = 0;
                return null;
            }
            else
            {
                // This counts the slots from nextTime to To, inclusive of both. For example,
                // 10:03:00 to 11:00:00 at 60 s gives 3420 / 60 + 1 = 58.
                remainingSend = (int)(endTime.Subtract(nextTime).TotalSeconds / interval) + 1;
                return nextTime.ToString("HH:mm:ss");
            }
        }
        
        /// <summary>
        /// Start does not check that To is after From. An empty window shows the end status at
        /// once.
        /// </summary>
        private void btnStartTimer_Click(object sender, System.EventArgs e)
        {
            // Disabling the AUTO_TRADE controls keeps the window, interval, type and price fixed
            // during a run. getNextSendTime and sendAutoOrder reread them on every send.
            lib.util.Library.setControlsEnabled(pagesData,"AUTO_TRADE",false);
            btnStop.Enabled = true;

            // Clears the result of any earlier run so that the label shows only this run.
            lblLastStatus.Text = null;
            // The first send happens on the tick whose clock text equals the returned time; no
            // order is sent on the click itself.
            setNextSendTime(getNextSendTime());            
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }
        
        /// <summary>
        /// Counts every slot from From to To, inclusive of both ends, using the same formula as
        /// remainingSend but starting at From.
        /// </summary>
        private int getTotalSendCount()
        {
            DateTime beginTime = txtFromTime.Value;
            DateTime endTime = txtToTime.Value;
            int interval = (int)this.txtAutoInterval.Value;

            TimeSpan diff = endTime.Subtract(beginTime);
            int sendCount = 0;            
            int totalSecond = (int)diff.TotalSeconds;
            // For example, 10:00:00 to 11:00:00 at 60 s gives 3600 / 60 + 1 = 61. The result is 0
            // when To is not after From.
            if (totalSecond > 0)
            {
                sendCount = totalSecond/interval+1;                                
            }
            return sendCount;
        }

        /// <summary>
        /// Stopping does not touch remainingSend; the next Start or send time works it out again.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            // A null next time never matches in timer_Tick, which stops sending. The timer keeps
            // running to update the clock label.
            setNextSendTime(null);
            // Unlocks the auto-page inputs so that a new window, interval, type or price can be
            // set before the next Start.
            lib.util.Library.setControlsEnabled(pagesData,"AUTO_TRADE",true);
            btnStop.Enabled = false;
        }

        private void setNextSendTime(string a_time)
        {
            nextSendTime = a_time;
            // Both null and an empty string show the end of auto-trade.
            if (lib.util.Library.isEmpty(a_time))
            {
                lblStatus.Text = "Auto-Trade Request End";
            }
            else
            {
                // The count in parentheses is remainingSend, for example "10:03:00 (58)".
                lblStatus.Text = lib.info.ClientInfo.msg("ViewClOrderJournalSend.NextSendTime", 
                    new string[] { a_time + " (" + remainingSend + ")" });
            }
        }

        #endregion        
	}
		


}
