/*
 * Lets the logged-on user edit personal order, alert, hotkey, font and color preferences through
 * two tab pages whose controls are bound to the tableSetting and tableShortcut tables.
 * initializeUI first gives the font and color editors fallback values from the system setting,
 * then opens the dataset for the current user's code. When the open completes,
 * datasetControl_DataSetOpenAfter overwrites several columns with the user's stored info settings
 * and replaces zero or out-of-range values so the bound controls show valid choices. OK saves
 * through datasetControl, whose save-after handler drops the server-side cache for the user and
 * resets the client user info; Cancel only closes the form.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using lib.util;
using lib.data;
using lib.info;
using obmeno.info;
using lib.ui.style.VS2005;
using Janus.Windows.GridEX;
using lib.fix;
using lib.service;
using obmeno.order;

namespace obmeno.ui.sp
{
	/// <summary>
	/// Form view built on UIControlFormView; the dataset, datasetControl and toolbar buttons it
	/// uses come from the base class and are configured in InitializeComponent.
	/// </summary>
	public class ViewSPUserSetting : lib.ui.appform.UIControlFormView
	{
		/// <summary>
		/// Designer component container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private lib.ui.control.UITabControl pagesPreference;
        private System.Windows.Forms.TabPage pageGeneral;
        private System.Windows.Forms.TabPage pageTable;
        /// <summary>
        /// Holds the row being edited for the current user; every settings control except the two
        /// hotkey editors and uiCheckBox6 binds to one of its columns.
        /// </summary>
        private System.Data.DataTable tableSetting;
        private lib.ui.control.UIRadioGroupBox rbClickCount;
        private lib.ui.control.UIGroupBox uiGroupBox1;
        private lib.ui.control.UINumericTextBox uiNumericTextBox1;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UIRadioButton uiRadioButton2;
        private lib.ui.control.UIRadioButton uiRadioButton1;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UICheckBox uiCheckBox5;
        private lib.ui.control.UICheckBox uiCheckBox6;
        private lib.ui.control.UICheckBox uiCheckBox3;
        private lib.ui.control.UICheckBox uiCheckBox4;
        private lib.ui.control.UICheckBox uiCheckBox2;
        private lib.ui.control.UICheckBox uiCheckBox1;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UIGroupBox uiGroupBox2;
        private lib.ui.control.UILabel uiLabel7;
        private lib.ui.control.UILabel uiLabel6;
        private lib.ui.control.UILabel uiLabel5;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UICheckBox uiCheckBox7;
        private lib.ui.control.UICheckBox uiCheckBox8;
        private lib.ui.control.UINumericTextBox uiNumericTextBox4;
        private lib.ui.control.UINumericTextBox uiNumericTextBox3;
        private lib.ui.control.UINumericTextBox uiNumericTextBox2;
        private lib.ui.control.UICheckBox uiCheckBox9;
        private lib.ui.control.UILabel uiLabel10;
        private lib.ui.control.UILabel uiLabel9;
        private lib.ui.control.UILabel uiLabel8;
        private lib.ui.control.UICheckBox uiCheckBox17;
        private lib.ui.control.UICheckBox uiCheckBox16;
        private lib.ui.control.UICheckBox uiCheckBox14;
        private lib.ui.control.UIGroupBox uiGroupBox3;
        private lib.ui.control.UINumericTextBox uiNumericTextBox7;
        private lib.ui.control.UINumericTextBox uiNumericTextBox6;
        private lib.ui.control.UINumericTextBox uiNumericTextBox5;
        private lib.ui.control.UILabel uiLabel13;
        private lib.ui.control.UILabel uiLabel12;
        private lib.ui.control.UILabel uiLabel11;
        private lib.ui.control.UIGroupBox uiGroupBox4;
        /// <summary>
        /// Both hotkey editors bind to tableShortcut columns key_sell and key_buy rather than to
        /// tableSetting.
        /// </summary>
        private lib.ui.control.UIShortcutKeyEdit keySell;
        private lib.ui.control.UIShortcutKeyEdit keyBuy;
        private lib.ui.control.UILabel uiLabel22;
        private lib.ui.control.UILabel uiLabel23;
        private lib.ui.control.UINumericTextBox uiNumericTextBox8;
        private lib.ui.control.UILabel uiLabel14;
        private lib.ui.control.UICheckBox uiCheckBox10;
        /// <summary>
        /// Holds the key_buy and key_sell columns shown in the hotkey group.
        /// </summary>
        private System.Data.DataTable tableShortcut;
        private lib.ui.control.UIButton btnOK;
        private lib.ui.control.UIButton btnCancel;
        private lib.ui.control.UIColorEdit txtDataColor;
        private lib.ui.control.UIFontEdit txtFont;
        private lib.ui.control.UIFontEdit txtTickerFont;
        private lib.ui.control.UILabel uiLabel16;
        private lib.ui.control.UILabel uiLabel15;
        private lib.ui.control.UIColorEdit txtAskColor;
        private lib.ui.control.UIColorEdit txtBidColor;
        private lib.ui.control.UILabel uiLabel19;
        private lib.ui.control.UILabel uiLabel18;
        private lib.ui.control.UILabel uiLabel17;
        private lib.ui.control.UILabel uiLabel24;
        private lib.ui.control.UILabel uiLabel21;
        private lib.ui.control.UILabel uiLabel20;
        private lib.ui.control.UIColorEdit txtOrderEntryColor;
        private lib.ui.control.UIColorEdit txtTableColor2;
        private lib.ui.control.UIColorEdit txtTableColor1;
        private System.Windows.Forms.ToolStripMenuItem menuChooseFG;
        private System.Windows.Forms.ToolStripMenuItem menuChooseBG;
        private System.Windows.Forms.ToolStripMenuItem menuResetColor;
        private System.Windows.Forms.ToolStripSeparator menuLineSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuScaleForm;
    
		public ViewSPUserSetting()
        {
            InitializeComponent();
		}

        public override void initializeUI()
        {
            // Base setup runs first so the controls and datasetControl are ready before defaults
            // are assigned and the dataset is opened.
            base.initializeUI();

            // Restore the default font and color from System Setting if
            // the user leaves those values blank
            txtFont.defaultFont = getSysFont("font", SPConstants.DefaultFont);
            txtTickerFont.defaultFont = getSysFont("ticker_font", SPConstants.TickerFont);
            txtDataColor.defaultColor = getSysColor("data_color", SPConstants.DataColor);
            txtBidColor.defaultColor = getSysColor("bid_color", SPConstants.BidColor);
            txtAskColor.defaultColor = getSysColor("ask_color", SPConstants.AskColor);
            txtTableColor1.defaultColor = getSysColor("table_color_1", SPConstants.TableColor1);
            txtTableColor2.defaultColor = getSysColor("table_color_2", SPConstants.TableColor2);
            txtOrderEntryColor.defaultColor = getSysColor("order_entry_color", SPConstants.OrderEntryColor);

            // The parameter row limits the open to the logged-on user's code; once the rows
            // arrive, datasetControl_DataSetOpenAfter runs.
            ParameterRow rowParam = new ParameterRow();
            rowParam.addParameter("user_code", ClientInfo.CurrentLogonUser);
            this.datasetControl.directOpenDataSet(rowParam);
        }

        private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // The edits below change the row the bound controls display, and endCurrentEdit at the
            // end commits them in one step.
            DataRow row = this.currentEditingRow(this.tableSetting);

            // Load the user setting for retain product/qty/price and alerts
            row["retain_product_code"] =
                MTSClientInfo.getUserInfoSettingString("retain_product_code");
            row["retain_price"] =
                MTSClientInfo.getUserInfoSettingString("retain_price");
            row["retain_qty"] =
                MTSClientInfo.getUserInfoSettingString("retain_qty");
            row["confirm_new_order"] =
                MTSClientInfo.getUserInfoSettingString("confirm_new_order");
            row["confirm_new_order_sound"] =
                MTSClientInfo.getUserInfoSettingString("confirm_new_order_sound");
            row["alert_request_sent"] =
                MTSClientInfo.getUserInfoSettingString("alert_request_sent");
            row["alert_request_sent_sound"] =
                MTSClientInfo.getUserInfoSettingString("alert_request_sent_sound");
            row["alert_error_sound"] =
                MTSClientInfo.getUserInfoSettingString("alert_error_sound");
            row["alert_trade"] =
                MTSClientInfo.getUserInfoSettingString("alert_trade");
            row["alert_trade_sound"] =
                MTSClientInfo.getUserInfoSettingString("alert_trade_sound");

            // A long price depth level that converts to 0 counts as unset; for example stored
            // levels 0, 0, 0 become 5, 50, 50.
            if (Library.toInt(row["long_pd_1"]) == 0)
                row["long_pd_1"] = 5m;
            if (Library.toInt(row["long_pd_2"]) == 0)
                row["long_pd_2"] = 50m;
            if (Library.toInt(row["long_pd_3"]) == 0)
                row["long_pd_3"] = 50m;
            // Only 1 and 2 match the radio buttons' checked values for single and double click, so
            // anything else, such as 0 or 3, is forced to 2.
            if (Library.toInt(row["autofill_click_cnt"]) != 1)
                row["autofill_click_cnt"] = 2;
            // The checkbox stores 1 when checked and 0 when unchecked; a stored 5 is clamped to 1
            // and shows as checked.
            if (Library.toInt(row["mouse_wheel_change_price"]) > 1)
                row["mouse_wheel_change_price"] = 1;

            // Font and color columns take the user's own info setting; when that is empty they
            // receive the SPConstants default as text, not the system-setting value given to the
            // editors in initializeUI.
            row["font"] = getUserFontName("font", SPConstants.DefaultFont);
            row["ticker_font"] = getUserFontName("ticker_font", SPConstants.TickerFont);
            row["data_color"] = getUserColorName("data_color", SPConstants.DataColor);
            row["bid_color"] = getUserColorName("bid_color", SPConstants.BidColor);
            row["ask_color"] = getUserColorName("ask_color", SPConstants.AskColor);
            row["table_color_1"] = getUserColorName("table_color_1", SPConstants.TableColor1);
            row["table_color_2"] = getUserColorName("table_color_2", SPConstants.TableColor2);
            row["order_entry_color"] = getUserColorName("order_entry_color", SPConstants.OrderEntryColor);

            // Commits the direct column changes so the bound controls show the adjusted values.
            this.endCurrentEdit(this.tableSetting);
        }

        /// <summary>
        /// Reads the named system setting as text and converts it to a Font, passing the given
        /// default to the conversion as its fallback.
        /// </summary>
        private Font getSysFont(string a_field, Font a_default_font)
        {
            string value = (MTSClientInfo.systemSetting()[a_field]).ToString();
            return Library.convertStringToFont(value, a_default_font);
        }

        /// <summary>
        /// Returns the user's stored font text unchanged, or the default font converted to text
        /// when nothing is stored.
        /// </summary>
        private string getUserFontName(string a_field, Font a_default_font)
        {
            string fontName = MTSClientInfo.getUserInfoSettingString(a_field);
            if (Library.isEmpty(fontName))
                return Library.convertFontToString(a_default_font);
            else
                return fontName;
        }

        /// <summary>
        /// Same lookup as getSysFont, converting the system setting text to a Color instead.
        /// </summary>
        private Color getSysColor(string a_field, Color a_default_color)
        {
            string value = (MTSClientInfo.systemSetting()[a_field]).ToString();
            return Library.convertStringToColor(value, a_default_color);
        }

        /// <summary>
        /// Returns the user's stored color text unchanged, or the default color as text when the
        /// setting is empty.
        /// </summary>
        private string getUserColorName(string a_field, Color a_default_color)
        {
            string colorName = MTSClientInfo.getUserInfoSettingString(a_field);
            if (Library.isEmpty(colorName))
                return Library.convertColorToString(a_default_color);
            else
                return colorName;
        }

        /// <summary>
        /// Runs after datasetControl saves the USER_SETTING data; the cache service is looked up by
        /// name on each save.
        /// </summary>
        private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            obmeno.cache.ICacheService cacheService =
                (obmeno.cache.ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);

            // Reads the user code from the first row of tableSetting, so the table must hold a row
            // when a save completes; the server then removes that user's cache entry.
            cacheService.removeUserCache(tableSetting.Rows[0]["user_code"].ToString());

            // Runs after the server cache entry is removed, so the client user info is reset only
            // after that removal.
            MTSClientInfo.resetUserInfo();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Saving comes before refreshSPSetting and exitForm, so the refresh follows the write
            // and the form stays open until both are done.
            this.datasetControl.saveDataSet();
            SPUtil.refreshSPSetting();
            this.exitForm();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without calling saveDataSet, so edits on either page are not written.
            this.exitForm();
        }

        private void pageTable_Click(object sender, System.EventArgs e)
        {
        
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base class always
			// gets its own Dispose call afterwards.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSPUserSetting));
            this.menuChooseFG = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChooseBG = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResetColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLineSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuScaleForm = new System.Windows.Forms.ToolStripMenuItem();
            this.pagesPreference = new lib.ui.control.UITabControl();
            this.pageGeneral = new System.Windows.Forms.TabPage();
            this.uiNumericTextBox8 = new lib.ui.control.UINumericTextBox();
            this.tableSetting = new System.Data.DataTable();
            this.uiLabel14 = new lib.ui.control.UILabel();
            this.uiCheckBox10 = new lib.ui.control.UICheckBox();
            this.uiGroupBox4 = new lib.ui.control.UIGroupBox();
            this.keySell = new lib.ui.control.UIShortcutKeyEdit();
            this.tableShortcut = new System.Data.DataTable();
            this.keyBuy = new lib.ui.control.UIShortcutKeyEdit();
            this.uiLabel22 = new lib.ui.control.UILabel();
            this.uiLabel23 = new lib.ui.control.UILabel();
            this.uiGroupBox3 = new lib.ui.control.UIGroupBox();
            this.uiNumericTextBox7 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox6 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox5 = new lib.ui.control.UINumericTextBox();
            this.uiLabel13 = new lib.ui.control.UILabel();
            this.uiLabel12 = new lib.ui.control.UILabel();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
            this.uiCheckBox17 = new lib.ui.control.UICheckBox();
            this.uiCheckBox16 = new lib.ui.control.UICheckBox();
            this.uiCheckBox14 = new lib.ui.control.UICheckBox();
            this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox3 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.uiCheckBox9 = new lib.ui.control.UICheckBox();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiCheckBox7 = new lib.ui.control.UICheckBox();
            this.uiCheckBox8 = new lib.ui.control.UICheckBox();
            this.uiCheckBox5 = new lib.ui.control.UICheckBox();
            this.uiCheckBox6 = new lib.ui.control.UICheckBox();
            this.uiCheckBox3 = new lib.ui.control.UICheckBox();
            this.uiCheckBox4 = new lib.ui.control.UICheckBox();
            this.uiCheckBox2 = new lib.ui.control.UICheckBox();
            this.uiCheckBox1 = new lib.ui.control.UICheckBox();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.rbClickCount = new lib.ui.control.UIRadioGroupBox();
            this.uiRadioButton2 = new lib.ui.control.UIRadioButton();
            this.uiRadioButton1 = new lib.ui.control.UIRadioButton();
            this.pageTable = new System.Windows.Forms.TabPage();
            this.uiLabel24 = new lib.ui.control.UILabel();
            this.uiLabel21 = new lib.ui.control.UILabel();
            this.uiLabel20 = new lib.ui.control.UILabel();
            this.txtOrderEntryColor = new lib.ui.control.UIColorEdit();
            this.txtTableColor2 = new lib.ui.control.UIColorEdit();
            this.txtTableColor1 = new lib.ui.control.UIColorEdit();
            this.txtAskColor = new lib.ui.control.UIColorEdit();
            this.txtBidColor = new lib.ui.control.UIColorEdit();
            this.uiLabel19 = new lib.ui.control.UILabel();
            this.uiLabel18 = new lib.ui.control.UILabel();
            this.uiLabel17 = new lib.ui.control.UILabel();
            this.txtTickerFont = new lib.ui.control.UIFontEdit();
            this.uiLabel16 = new lib.ui.control.UILabel();
            this.uiLabel15 = new lib.ui.control.UILabel();
            this.txtDataColor = new lib.ui.control.UIColorEdit();
            this.txtFont = new lib.ui.control.UIFontEdit();
            this.btnOK = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.pagesPreference.SuspendLayout();
            this.pageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableSetting)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableShortcut)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.rbClickCount.SuspendLayout();
            this.pageTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableSetting,
            this.tableShortcut});
            // 
            // datasetControl
            // 
            this.datasetControl.clearAfterSave = false;
            this.datasetControl.controlKey = "USER_SETTING";
            this.datasetControl.displayMessageAfterSave = false;
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            // 
            // tbNew
            // 
            this.tbNew.visible = false;
            // 
            // tbOpen
            // 
            this.tbOpen.visible = false;
            // 
            // tbDelete
            // 
            this.tbDelete.visible = false;
            // 
            // menuChooseFG
            // 
            this.menuChooseFG.Visible = false;
            // 
            // menuChooseBG
            // 
            this.menuChooseBG.Visible = false;
            // 
            // menuResetColor
            // 
            this.menuResetColor.Visible = false;
            // 
            // menuLineSeparator3
            // 
            this.menuLineSeparator3.Visible = false;
            // 
            // menuScaleForm
            // 
            this.menuScaleForm.Visible = false;
            // 
            // pagesPreference
            // 
            this.pagesPreference.Controls.Add(this.pageGeneral);
            this.pagesPreference.Controls.Add(this.pageTable);
            this.pagesPreference.Location = new System.Drawing.Point(3, 0);
            this.pagesPreference.Name = "pagesPreference";
            this.pagesPreference.SelectedIndex = 0;
            this.pagesPreference.Size = new System.Drawing.Size(455, 419);
            this.pagesPreference.TabIndex = 1;
            // 
            // pageGeneral
            // 
            this.pageGeneral.Controls.Add(this.uiNumericTextBox8);
            this.pageGeneral.Controls.Add(this.uiLabel14);
            this.pageGeneral.Controls.Add(this.uiCheckBox10);
            this.pageGeneral.Controls.Add(this.uiGroupBox4);
            this.pageGeneral.Controls.Add(this.uiGroupBox3);
            this.pageGeneral.Controls.Add(this.uiGroupBox2);
            this.pageGeneral.Controls.Add(this.uiGroupBox1);
            this.pageGeneral.Controls.Add(this.uiNumericTextBox1);
            this.pageGeneral.Controls.Add(this.uiLabel1);
            this.pageGeneral.Controls.Add(this.rbClickCount);
            this.pageGeneral.Location = new System.Drawing.Point(4, 21);
            this.pageGeneral.Name = "pageGeneral";
            this.pageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.pageGeneral.Size = new System.Drawing.Size(447, 394);
            this.pageGeneral.TabIndex = 0;
            this.pageGeneral.Text = "=SP.GeneralPreference";
            this.pageGeneral.UseVisualStyleBackColor = true;
            // 
            // uiNumericTextBox8
            // 
            this.uiNumericTextBox8.bindingDataMember = "reconnect_interval";
            this.uiNumericTextBox8.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox8.DecimalDigits = 0;
            this.uiNumericTextBox8.Location = new System.Drawing.Point(142, 145);
            this.uiNumericTextBox8.Name = "uiNumericTextBox8";
            this.uiNumericTextBox8.Size = new System.Drawing.Size(37, 22);
            this.uiNumericTextBox8.TabIndex = 112;
            this.uiNumericTextBox8.Value = resources.GetObject("uiNumericTextBox8.Value");
            this.uiNumericTextBox8.WordWrap = false;
            // 
            // tableSetting
            // 
            this.tableSetting.TableName = "user_mts_info";
            // 
            // uiLabel14
            // 
            this.uiLabel14.Location = new System.Drawing.Point(6, 143);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(130, 23);
            this.uiLabel14.TabIndex = 111;
            this.uiLabel14.Text = "=SP.ReconnectInterval";
            // 
            // uiCheckBox10
            // 
            this.uiCheckBox10.bindingDataMember = "mouse_wheel_change_price";
            this.uiCheckBox10.bindingDataSource = this.tableSetting;
            this.uiCheckBox10.checkedValue = "1";
            this.uiCheckBox10.dataType = lib.info.DataType.DT_INTEGER;
            this.uiCheckBox10.Location = new System.Drawing.Point(55, 363);
            this.uiCheckBox10.Name = "uiCheckBox10";
            this.uiCheckBox10.Size = new System.Drawing.Size(165, 16);
            this.uiCheckBox10.TabIndex = 110;
            this.uiCheckBox10.Text = "=SP.MouseWheelChangePrice";
            this.uiCheckBox10.uncheckedValue = "0";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.keySell);
            this.uiGroupBox4.Controls.Add(this.keyBuy);
            this.uiGroupBox4.Controls.Add(this.uiLabel22);
            this.uiGroupBox4.Controls.Add(this.uiLabel23);
            this.uiGroupBox4.Location = new System.Drawing.Point(237, 301);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(200, 78);
            this.uiGroupBox4.TabIndex = 7;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "=SP.HotKey";
            // 
            // keySell
            // 
            this.keySell.bindingDataMember = "key_sell";
            this.keySell.bindingDataSource = this.tableShortcut;
            this.keySell.KeyText = null;
            this.keySell.Location = new System.Drawing.Point(48, 47);
            this.keySell.Name = "keySell";
            this.keySell.Size = new System.Drawing.Size(141, 22);
            this.keySell.TabIndex = 53;
            this.keySell.Tag = "";
            // 
            // tableShortcut
            // 
            this.tableShortcut.TableName = "user_func_shortcut";
            // 
            // keyBuy
            // 
            this.keyBuy.bindingDataMember = "key_buy";
            this.keyBuy.bindingDataSource = this.tableShortcut;
            this.keyBuy.KeyText = null;
            this.keyBuy.Location = new System.Drawing.Point(48, 21);
            this.keyBuy.Name = "keyBuy";
            this.keyBuy.Size = new System.Drawing.Size(141, 22);
            this.keyBuy.TabIndex = 51;
            this.keyBuy.Tag = "";
            // 
            // uiLabel22
            // 
            this.uiLabel22.Location = new System.Drawing.Point(7, 47);
            this.uiLabel22.Name = "uiLabel22";
            this.uiLabel22.Size = new System.Drawing.Size(37, 21);
            this.uiLabel22.TabIndex = 52;
            this.uiLabel22.Text = "=Lookup.B/S.S";
            // 
            // uiLabel23
            // 
            this.uiLabel23.Location = new System.Drawing.Point(5, 21);
            this.uiLabel23.Name = "uiLabel23";
            this.uiLabel23.Size = new System.Drawing.Size(39, 21);
            this.uiLabel23.TabIndex = 50;
            this.uiLabel23.Text = "=Lookup.B/S.B";
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.uiNumericTextBox7);
            this.uiGroupBox3.Controls.Add(this.uiNumericTextBox6);
            this.uiGroupBox3.Controls.Add(this.uiNumericTextBox5);
            this.uiGroupBox3.Controls.Add(this.uiLabel13);
            this.uiGroupBox3.Controls.Add(this.uiLabel12);
            this.uiGroupBox3.Controls.Add(this.uiLabel11);
            this.uiGroupBox3.Location = new System.Drawing.Point(237, 185);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(200, 112);
            this.uiGroupBox3.TabIndex = 6;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "=SP.LongPriceDepth";
            // 
            // uiNumericTextBox7
            // 
            this.uiNumericTextBox7.bindingDataMember = "long_pd_3";
            this.uiNumericTextBox7.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox7.DecimalDigits = 0;
            this.uiNumericTextBox7.Location = new System.Drawing.Point(91, 78);
            this.uiNumericTextBox7.Name = "uiNumericTextBox7";
            this.uiNumericTextBox7.Size = new System.Drawing.Size(51, 22);
            this.uiNumericTextBox7.TabIndex = 18;
            this.uiNumericTextBox7.Value = resources.GetObject("uiNumericTextBox7.Value");
            this.uiNumericTextBox7.WordWrap = false;
            // 
            // uiNumericTextBox6
            // 
            this.uiNumericTextBox6.bindingDataMember = "long_pd_2";
            this.uiNumericTextBox6.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox6.DecimalDigits = 0;
            this.uiNumericTextBox6.Location = new System.Drawing.Point(91, 50);
            this.uiNumericTextBox6.Name = "uiNumericTextBox6";
            this.uiNumericTextBox6.Size = new System.Drawing.Size(51, 22);
            this.uiNumericTextBox6.TabIndex = 17;
            this.uiNumericTextBox6.Value = resources.GetObject("uiNumericTextBox6.Value");
            this.uiNumericTextBox6.WordWrap = false;
            // 
            // uiNumericTextBox5
            // 
            this.uiNumericTextBox5.bindingDataMember = "long_pd_1";
            this.uiNumericTextBox5.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox5.DecimalDigits = 0;
            this.uiNumericTextBox5.Location = new System.Drawing.Point(91, 22);
            this.uiNumericTextBox5.Name = "uiNumericTextBox5";
            this.uiNumericTextBox5.Size = new System.Drawing.Size(51, 22);
            this.uiNumericTextBox5.TabIndex = 16;
            this.uiNumericTextBox5.Value = resources.GetObject("uiNumericTextBox5.Value");
            this.uiNumericTextBox5.WordWrap = false;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(6, 76);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(79, 23);
            this.uiLabel13.TabIndex = 14;
            this.uiLabel13.Text = "=SP.MaxDepth";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(6, 48);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(79, 23);
            this.uiLabel12.TabIndex = 13;
            this.uiLabel12.Text = "=SP.Level2";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(6, 20);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(79, 23);
            this.uiLabel11.TabIndex = 12;
            this.uiLabel11.Text = "=SP.Level1";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.uiCheckBox17);
            this.uiGroupBox2.Controls.Add(this.uiCheckBox16);
            this.uiGroupBox2.Controls.Add(this.uiCheckBox14);
            this.uiGroupBox2.Controls.Add(this.uiNumericTextBox4);
            this.uiGroupBox2.Controls.Add(this.uiNumericTextBox3);
            this.uiGroupBox2.Controls.Add(this.uiNumericTextBox2);
            this.uiGroupBox2.Controls.Add(this.uiCheckBox9);
            this.uiGroupBox2.Controls.Add(this.uiLabel10);
            this.uiGroupBox2.Controls.Add(this.uiLabel9);
            this.uiGroupBox2.Controls.Add(this.uiLabel8);
            this.uiGroupBox2.Location = new System.Drawing.Point(194, 10);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(243, 169);
            this.uiGroupBox2.TabIndex = 5;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "=SP.OrderRequest";
            // 
            // uiCheckBox17
            // 
            this.uiCheckBox17.bindingDataMember = "retain_product_code";
            this.uiCheckBox17.bindingDataSource = this.tableSetting;
            this.uiCheckBox17.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox17.Location = new System.Drawing.Point(25, 104);
            this.uiCheckBox17.Name = "uiCheckBox17";
            this.uiCheckBox17.Size = new System.Drawing.Size(213, 16);
            this.uiCheckBox17.TabIndex = 111;
            this.uiCheckBox17.Text = "=ViewSystemSetting.RetainProductCode";
            // 
            // uiCheckBox16
            // 
            this.uiCheckBox16.bindingDataMember = "retain_price";
            this.uiCheckBox16.bindingDataSource = this.tableSetting;
            this.uiCheckBox16.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox16.Location = new System.Drawing.Point(25, 122);
            this.uiCheckBox16.Name = "uiCheckBox16";
            this.uiCheckBox16.Size = new System.Drawing.Size(175, 16);
            this.uiCheckBox16.TabIndex = 110;
            this.uiCheckBox16.Text = "=ViewSystemSetting.RetainPrice";
            // 
            // uiCheckBox14
            // 
            this.uiCheckBox14.bindingDataMember = "retain_qty";
            this.uiCheckBox14.bindingDataSource = this.tableSetting;
            this.uiCheckBox14.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox14.Location = new System.Drawing.Point(25, 141);
            this.uiCheckBox14.Name = "uiCheckBox14";
            this.uiCheckBox14.Size = new System.Drawing.Size(169, 16);
            this.uiCheckBox14.TabIndex = 109;
            this.uiCheckBox14.Text = "=ViewSystemSetting.RetainQty";
            // 
            // uiNumericTextBox4
            // 
            this.uiNumericTextBox4.bindingDataMember = "alert_price_deviation";
            this.uiNumericTextBox4.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox4.DecimalDigits = 2;
            this.uiNumericTextBox4.Location = new System.Drawing.Point(134, 15);
            this.uiNumericTextBox4.Name = "uiNumericTextBox4";
            this.uiNumericTextBox4.Size = new System.Drawing.Size(51, 22);
            this.uiNumericTextBox4.TabIndex = 16;
            this.uiNumericTextBox4.Value = resources.GetObject("uiNumericTextBox4.Value");
            this.uiNumericTextBox4.WordWrap = false;
            // 
            // uiNumericTextBox3
            // 
            this.uiNumericTextBox3.bindingDataMember = "default_order_qty";
            this.uiNumericTextBox3.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox3.DecimalDigits = 0;
            this.uiNumericTextBox3.Location = new System.Drawing.Point(134, 70);
            this.uiNumericTextBox3.Name = "uiNumericTextBox3";
            this.uiNumericTextBox3.Size = new System.Drawing.Size(51, 22);
            this.uiNumericTextBox3.TabIndex = 15;
            this.uiNumericTextBox3.Value = resources.GetObject("uiNumericTextBox3.Value");
            this.uiNumericTextBox3.WordWrap = false;
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "max_order_qty";
            this.uiNumericTextBox2.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox2.DecimalDigits = 0;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(134, 42);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.Size = new System.Drawing.Size(51, 22);
            this.uiNumericTextBox2.TabIndex = 6;
            this.uiNumericTextBox2.Value = resources.GetObject("uiNumericTextBox2.Value");
            this.uiNumericTextBox2.WordWrap = false;
            // 
            // uiCheckBox9
            // 
            this.uiCheckBox9.bindingDataMember = "autofill_calc";
            this.uiCheckBox9.bindingDataSource = this.tableSetting;
            this.uiCheckBox9.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox9.Location = new System.Drawing.Point(191, 44);
            this.uiCheckBox9.Name = "uiCheckBox9";
            this.uiCheckBox9.Size = new System.Drawing.Size(53, 16);
            this.uiCheckBox9.TabIndex = 14;
            this.uiCheckBox9.Text = "=Auto";
            this.uiCheckBox9.UseVisualStyleBackColor = true;
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(6, 69);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(122, 23);
            this.uiLabel10.TabIndex = 13;
            this.uiLabel10.Text = "=SP.DefaultQty";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(6, 42);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(122, 23);
            this.uiLabel9.TabIndex = 12;
            this.uiLabel9.Text = "=SP.MaxQty";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(6, 15);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(122, 23);
            this.uiLabel8.TabIndex = 11;
            this.uiLabel8.Text = "=SP.PriceDeviation";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uiLabel7);
            this.uiGroupBox1.Controls.Add(this.uiLabel6);
            this.uiGroupBox1.Controls.Add(this.uiLabel5);
            this.uiGroupBox1.Controls.Add(this.uiLabel4);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox7);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox8);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox5);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox6);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox3);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox4);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox2);
            this.uiGroupBox1.Controls.Add(this.uiCheckBox1);
            this.uiGroupBox1.Controls.Add(this.uiLabel3);
            this.uiGroupBox1.Controls.Add(this.uiLabel2);
            this.uiGroupBox1.Location = new System.Drawing.Point(14, 185);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(206, 160);
            this.uiGroupBox1.TabIndex = 4;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "=SP.Alert";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(6, 123);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(131, 23);
            this.uiLabel7.TabIndex = 13;
            this.uiLabel7.Text = "=SP.TradeAlert";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(6, 95);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(131, 23);
            this.uiLabel6.TabIndex = 12;
            this.uiLabel6.Text = "=SP.ReqError";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(6, 67);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(131, 23);
            this.uiLabel5.TabIndex = 11;
            this.uiLabel5.Text = "=SP.ReqSent";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(6, 39);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(131, 23);
            this.uiLabel4.TabIndex = 10;
            this.uiLabel4.Text = "=SP.OrderConfirm";
            // 
            // uiCheckBox7
            // 
            this.uiCheckBox7.bindingDataMember = "alert_trade_sound";
            this.uiCheckBox7.bindingDataSource = this.tableSetting;
            this.uiCheckBox7.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox7.Location = new System.Drawing.Point(175, 128);
            this.uiCheckBox7.Name = "uiCheckBox7";
            this.uiCheckBox7.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox7.TabIndex = 9;
            this.uiCheckBox7.Text = "";
            this.uiCheckBox7.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox8
            // 
            this.uiCheckBox8.bindingDataMember = "alert_trade";
            this.uiCheckBox8.bindingDataSource = this.tableSetting;
            this.uiCheckBox8.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox8.Location = new System.Drawing.Point(143, 128);
            this.uiCheckBox8.Name = "uiCheckBox8";
            this.uiCheckBox8.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox8.TabIndex = 8;
            this.uiCheckBox8.Text = "";
            this.uiCheckBox8.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox5
            // 
            this.uiCheckBox5.bindingDataMember = "alert_error_sound";
            this.uiCheckBox5.bindingDataSource = this.tableSetting;
            this.uiCheckBox5.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox5.Location = new System.Drawing.Point(175, 100);
            this.uiCheckBox5.Name = "uiCheckBox5";
            this.uiCheckBox5.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox5.TabIndex = 7;
            this.uiCheckBox5.Text = "";
            this.uiCheckBox5.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox6
            // 
            this.uiCheckBox6.bindingDataMember = "";
            this.uiCheckBox6.Checked = true;
            this.uiCheckBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiCheckBox6.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox6.Enabled = false;
            this.uiCheckBox6.Location = new System.Drawing.Point(143, 100);
            this.uiCheckBox6.Name = "uiCheckBox6";
            this.uiCheckBox6.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox6.TabIndex = 6;
            this.uiCheckBox6.Text = "";
            this.uiCheckBox6.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox3
            // 
            this.uiCheckBox3.bindingDataMember = "alert_request_sent_sound";
            this.uiCheckBox3.bindingDataSource = this.tableSetting;
            this.uiCheckBox3.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox3.Location = new System.Drawing.Point(175, 72);
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox3.TabIndex = 5;
            this.uiCheckBox3.Text = "";
            this.uiCheckBox3.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox4
            // 
            this.uiCheckBox4.bindingDataMember = "alert_request_sent";
            this.uiCheckBox4.bindingDataSource = this.tableSetting;
            this.uiCheckBox4.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox4.Location = new System.Drawing.Point(143, 72);
            this.uiCheckBox4.Name = "uiCheckBox4";
            this.uiCheckBox4.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox4.TabIndex = 4;
            this.uiCheckBox4.Text = "";
            this.uiCheckBox4.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.bindingDataMember = "confirm_new_order_sound";
            this.uiCheckBox2.bindingDataSource = this.tableSetting;
            this.uiCheckBox2.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox2.Location = new System.Drawing.Point(175, 44);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox2.TabIndex = 3;
            this.uiCheckBox2.Text = "";
            this.uiCheckBox2.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.bindingDataMember = "confirm_new_order";
            this.uiCheckBox1.bindingDataSource = this.tableSetting;
            this.uiCheckBox1.dataType = lib.info.DataType.DT_STRING;
            this.uiCheckBox1.Location = new System.Drawing.Point(143, 44);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Size = new System.Drawing.Size(15, 14);
            this.uiCheckBox1.TabIndex = 2;
            this.uiCheckBox1.Text = "";
            this.uiCheckBox1.UseVisualStyleBackColor = true;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(164, 18);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(36, 23);
            this.uiLabel3.TabIndex = 1;
            this.uiLabel3.Text = "=SP.Sound";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(131, 18);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(37, 23);
            this.uiLabel2.TabIndex = 0;
            this.uiLabel2.Text = "=SP.Text";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "timeout_interval";
            this.uiNumericTextBox1.bindingDataSource = this.tableSetting;
            this.uiNumericTextBox1.DecimalDigits = 0;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(142, 110);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.Size = new System.Drawing.Size(37, 22);
            this.uiNumericTextBox1.TabIndex = 3;
            this.uiNumericTextBox1.Value = resources.GetObject("uiNumericTextBox1.Value");
            this.uiNumericTextBox1.WordWrap = false;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(6, 108);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(130, 23);
            this.uiLabel1.TabIndex = 2;
            this.uiLabel1.Text = "=SP.TimeoutInterval";
            // 
            // rbClickCount
            // 
            this.rbClickCount.bindingDataMember = "autofill_click_cnt";
            this.rbClickCount.bindingDataSource = this.tableSetting;
            this.rbClickCount.Controls.Add(this.uiRadioButton2);
            this.rbClickCount.Controls.Add(this.uiRadioButton1);
            this.rbClickCount.Location = new System.Drawing.Point(14, 10);
            this.rbClickCount.Name = "rbClickCount";
            this.rbClickCount.Size = new System.Drawing.Size(165, 82);
            this.rbClickCount.TabIndex = 1;
            this.rbClickCount.TabStop = false;
            this.rbClickCount.Text = "=SP.ClickMethod";
            // 
            // uiRadioButton2
            // 
            this.uiRadioButton2.AutoSize = true;
            this.uiRadioButton2.checkedValue = "2";
            this.uiRadioButton2.Location = new System.Drawing.Point(37, 49);
            this.uiRadioButton2.Name = "uiRadioButton2";
            this.uiRadioButton2.Size = new System.Drawing.Size(103, 16);
            this.uiRadioButton2.TabIndex = 1;
            this.uiRadioButton2.TabStop = true;
            this.uiRadioButton2.Text = "=SP.DoubleClick";
            this.uiRadioButton2.UseVisualStyleBackColor = true;
            // 
            // uiRadioButton1
            // 
            this.uiRadioButton1.AutoSize = true;
            this.uiRadioButton1.checkedValue = "1";
            this.uiRadioButton1.Location = new System.Drawing.Point(37, 22);
            this.uiRadioButton1.Name = "uiRadioButton1";
            this.uiRadioButton1.Size = new System.Drawing.Size(98, 16);
            this.uiRadioButton1.TabIndex = 0;
            this.uiRadioButton1.TabStop = true;
            this.uiRadioButton1.Text = "=SP.SingleClick";
            this.uiRadioButton1.UseVisualStyleBackColor = true;
            // 
            // pageTable
            // 
            this.pageTable.Controls.Add(this.uiLabel24);
            this.pageTable.Controls.Add(this.uiLabel21);
            this.pageTable.Controls.Add(this.uiLabel20);
            this.pageTable.Controls.Add(this.txtOrderEntryColor);
            this.pageTable.Controls.Add(this.txtTableColor2);
            this.pageTable.Controls.Add(this.txtTableColor1);
            this.pageTable.Controls.Add(this.txtAskColor);
            this.pageTable.Controls.Add(this.txtBidColor);
            this.pageTable.Controls.Add(this.uiLabel19);
            this.pageTable.Controls.Add(this.uiLabel18);
            this.pageTable.Controls.Add(this.uiLabel17);
            this.pageTable.Controls.Add(this.txtTickerFont);
            this.pageTable.Controls.Add(this.uiLabel16);
            this.pageTable.Controls.Add(this.uiLabel15);
            this.pageTable.Controls.Add(this.txtDataColor);
            this.pageTable.Controls.Add(this.txtFont);
            this.pageTable.Location = new System.Drawing.Point(4, 21);
            this.pageTable.Name = "pageTable";
            this.pageTable.Padding = new System.Windows.Forms.Padding(3);
            this.pageTable.Size = new System.Drawing.Size(447, 394);
            this.pageTable.TabIndex = 1;
            this.pageTable.Text = "=SP.TablePreference";
            this.pageTable.UseVisualStyleBackColor = true;
            this.pageTable.Click += new System.EventHandler(this.pageTable_Click);
            // 
            // uiLabel24
            // 
            this.uiLabel24.Location = new System.Drawing.Point(6, 254);
            this.uiLabel24.Name = "uiLabel24";
            this.uiLabel24.Size = new System.Drawing.Size(114, 23);
            this.uiLabel24.TabIndex = 15;
            this.uiLabel24.Text = "=SP.OrderEntryColor";
            // 
            // uiLabel21
            // 
            this.uiLabel21.Location = new System.Drawing.Point(6, 220);
            this.uiLabel21.Name = "uiLabel21";
            this.uiLabel21.Size = new System.Drawing.Size(114, 23);
            this.uiLabel21.TabIndex = 14;
            this.uiLabel21.Text = "=SP.TableColor2";
            // 
            // uiLabel20
            // 
            this.uiLabel20.Location = new System.Drawing.Point(6, 186);
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Size = new System.Drawing.Size(114, 23);
            this.uiLabel20.TabIndex = 13;
            this.uiLabel20.Text = "=SP.TableColor1";
            // 
            // txtOrderEntryColor
            // 
            this.txtOrderEntryColor.bindingDataMember = "order_entry_color";
            this.txtOrderEntryColor.bindingDataSource = this.tableSetting;
            this.txtOrderEntryColor.Location = new System.Drawing.Point(126, 254);
            this.txtOrderEntryColor.Name = "txtOrderEntryColor";
            this.txtOrderEntryColor.Size = new System.Drawing.Size(82, 28);
            this.txtOrderEntryColor.TabIndex = 12;
            this.txtOrderEntryColor.Tag = "";
            this.txtOrderEntryColor.Value = "ffece9d8";
            // 
            // txtTableColor2
            // 
            this.txtTableColor2.bindingDataMember = "table_color_2";
            this.txtTableColor2.bindingDataSource = this.tableSetting;
            this.txtTableColor2.Location = new System.Drawing.Point(126, 220);
            this.txtTableColor2.Name = "txtTableColor2";
            this.txtTableColor2.Size = new System.Drawing.Size(82, 28);
            this.txtTableColor2.TabIndex = 11;
            this.txtTableColor2.Tag = "";
            this.txtTableColor2.Value = "ffece9d8";
            // 
            // txtTableColor1
            // 
            this.txtTableColor1.bindingDataMember = "table_color_1";
            this.txtTableColor1.bindingDataSource = this.tableSetting;
            this.txtTableColor1.Location = new System.Drawing.Point(126, 186);
            this.txtTableColor1.Name = "txtTableColor1";
            this.txtTableColor1.Size = new System.Drawing.Size(82, 28);
            this.txtTableColor1.TabIndex = 10;
            this.txtTableColor1.Tag = "";
            this.txtTableColor1.Value = "ffece9d8";
            // 
            // txtAskColor
            // 
            this.txtAskColor.bindingDataMember = "ask_color";
            this.txtAskColor.bindingDataSource = this.tableSetting;
            this.txtAskColor.Location = new System.Drawing.Point(126, 152);
            this.txtAskColor.Name = "txtAskColor";
            this.txtAskColor.Size = new System.Drawing.Size(82, 28);
            this.txtAskColor.TabIndex = 9;
            this.txtAskColor.Tag = "";
            this.txtAskColor.Value = "ffece9d8";
            // 
            // txtBidColor
            // 
            this.txtBidColor.bindingDataMember = "bid_color";
            this.txtBidColor.bindingDataSource = this.tableSetting;
            this.txtBidColor.Location = new System.Drawing.Point(126, 118);
            this.txtBidColor.Name = "txtBidColor";
            this.txtBidColor.Size = new System.Drawing.Size(82, 28);
            this.txtBidColor.TabIndex = 8;
            this.txtBidColor.Tag = "";
            this.txtBidColor.Value = "ffece9d8";
            // 
            // uiLabel19
            // 
            this.uiLabel19.Location = new System.Drawing.Point(6, 152);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(114, 23);
            this.uiLabel19.TabIndex = 7;
            this.uiLabel19.Text = "=SP.AskColor";
            // 
            // uiLabel18
            // 
            this.uiLabel18.Location = new System.Drawing.Point(6, 118);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(114, 23);
            this.uiLabel18.TabIndex = 6;
            this.uiLabel18.Text = "=SP.BidColor";
            // 
            // uiLabel17
            // 
            this.uiLabel17.Location = new System.Drawing.Point(6, 84);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(114, 23);
            this.uiLabel17.TabIndex = 5;
            this.uiLabel17.Text = "=SP.DataColor";
            // 
            // txtTickerFont
            // 
            this.txtTickerFont.bindingDataMember = "ticker_font";
            this.txtTickerFont.bindingDataSource = this.tableSetting;
            this.txtTickerFont.defaultFont = null;
            this.txtTickerFont.Location = new System.Drawing.Point(126, 52);
            this.txtTickerFont.Name = "txtTickerFont";
            this.txtTickerFont.Size = new System.Drawing.Size(298, 26);
            this.txtTickerFont.TabIndex = 4;
            this.txtTickerFont.Tag = "";
            this.txtTickerFont.Value = null;
            // 
            // uiLabel16
            // 
            this.uiLabel16.Location = new System.Drawing.Point(6, 52);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(114, 23);
            this.uiLabel16.TabIndex = 3;
            this.uiLabel16.Text = "=SP.TickerFont";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(6, 18);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(114, 23);
            this.uiLabel15.TabIndex = 2;
            this.uiLabel15.Text = "=SP.Font";
            // 
            // txtDataColor
            // 
            this.txtDataColor.bindingDataMember = "data_color";
            this.txtDataColor.bindingDataSource = this.tableSetting;
            this.txtDataColor.Location = new System.Drawing.Point(126, 84);
            this.txtDataColor.Name = "txtDataColor";
            this.txtDataColor.Size = new System.Drawing.Size(82, 28);
            this.txtDataColor.TabIndex = 1;
            this.txtDataColor.Tag = "";
            this.txtDataColor.Value = "ffece9d8";
            // 
            // txtFont
            // 
            this.txtFont.bindingDataMember = "font";
            this.txtFont.bindingDataSource = this.tableSetting;
            this.txtFont.defaultFont = null;
            this.txtFont.Location = new System.Drawing.Point(126, 18);
            this.txtFont.Name = "txtFont";
            this.txtFont.Size = new System.Drawing.Size(298, 26);
            this.txtFont.TabIndex = 0;
            this.txtFont.Tag = "";
            this.txtFont.Value = null;
            // 
            // btnOK
            // 
            this.btnOK.imageSize = new System.Drawing.Size(24, 24);
            this.btnOK.Location = new System.Drawing.Point(120, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "=Btn.OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(272, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "=Btn.Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ViewSPUserSetting
            // 
            this.autoCreateToolBar = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pagesPreference);
            this.Name = "ViewSPUserSetting";
            this.Size = new System.Drawing.Size(463, 466);
            this.Controls.SetChildIndex(this.pagesPreference, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.pagesPreference.ResumeLayout(false);
            this.pageGeneral.ResumeLayout(false);
            this.pageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableSetting)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tableShortcut)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.rbClickCount.ResumeLayout(false);
            this.rbClickCount.PerformLayout();
            this.pageTable.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
