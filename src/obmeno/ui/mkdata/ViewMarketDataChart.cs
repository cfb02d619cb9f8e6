/*
 * Hosts the market data chart view: it builds the main chart tab from the query list, toggles a
 * side settings panel, and pushes edited chart settings into the main chart's layout parameters.
 * Misc settings move in and out as a tab-delimited string through the Setting dictionary, with the
 * key set fixed by setDefaultSettings. Saved layouts are read as nested JSON from the session ini
 * under the "COMPONENT" section. Fields such as mainChart, setting, listMDQuery and type are
 * shared by the chart-building, refresh and update paths, so constructFinanceChart must run before
 * anything that uses mainChart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.common;
using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.info;
using lib.message;
using lib.client;
using lib.ui.table;
using lib.mkdata;
using obmeno.common;
using Newtonsoft.Json;
using System.Web;
using System.Collections;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;
using lib.ui.chart;
using obmeno.ui.mkdata.settlebid;
using lib.common.settlebid;
using obmeno.ui.mkdata.master;

namespace obmeno.ui.mkdata
{
    public partial class ViewMarketDataChart : ViewMarketChartMaster
    {
        /// <summary>
        /// String key/value bag used as the parse target for incoming settings and as the build
        /// source for outgoing ones.
        /// </summary>
        public class Setting
        {
            public Dictionary<string, string> values;

            public Setting()
            {
                values = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// JSON node for a saved layout; constructChartSetting reads only two levels of the nested
        /// chartSetting map and ignores anything deeper.
        /// </summary>
        public class MDChartLayoutSetting
        {
            public Dictionary<string, MDChartLayoutSetting> chartSetting;
            public string value;
            public string expression;
            public MDRiskExpression mdRiskExpression;
        }

        /// <summary>
        /// Always reads as true; values assigned to it are discarded.
        /// </summary>
        [DefaultValue(true)]
        public bool showVolumeBar
        {
            get { return true; }
            set
            {
            }
        }

        /// <summary>
        /// Parses the tab-delimited settings string into a Setting and applies it key by key.
        /// </summary>
        public override void setMiscSettings(string a_setting)
        {
            this.setMiscSettings((Setting)str.parse(typeof(Setting), a_setting));
        }

        public ViewMarketDataChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent runs before Text is
        /// assigned.
        /// </summary>
        public ViewMarketDataChart(string a_license) : this()
        {
            base.Text = "detail";
        }

        public override void initializeUI()
        {
            base.initializeUI();
        }

        private void setMiscSettings(Setting a_setting)
        {
            object o;

            foreach (string l_key in a_setting.values.Keys.ToList())
            {
                // The current value serves as the fallback for an empty entry and also supplies
                // the type the new text is parsed into.
                o = this.getMiscSetting(l_key);
                string value = a_setting.values[l_key];
                // An empty stored value keeps the current setting; other values are parsed to the
                // runtime type of the current value, so that value must not be null.
                this.setMiscSetting(l_key, "" == value ? o : str.parse(o.GetType(), str.get(value)));
            }
        }

        /// <summary>
        /// Fixes which keys exist: timeRange, stored in its integer form, theme, and value, which
        /// defaults to "90". getMiscSettings overwrites all three with live values.
        /// </summary>
        private void setDefaultSettings(Setting a_setting)
        {
            a_setting.values["timeRange"] = str.get((int)timeRange);
            a_setting.values["theme"] = str.get(layoutTheme);
            a_setting.values["value"] = "90";
        }

        /// <summary>
        /// Exposes the same list that refreshMainChartLine hands to the chart, so a caller that
        /// edits it changes what the next refresh draws.
        /// </summary>
        private List<MDChartSettingValue> getLatestSetting()
        {
            return setting;
        }

        private void setLatestSetting(List<MDChartSettingValue> latestSetting)
        {
            setting = latestSetting;
        }

        /// <summary>
        /// The key set comes from setDefaultSettings, so only timeRange, theme and value are
        /// written out, each holding its current value.
        /// </summary>
        public override string getMiscSettings()
        {
            Setting l_setting = new Setting();
            setDefaultSettings(l_setting);

            // The keys are copied first so the loop can overwrite entries of the same dictionary
            // it is walking.
            foreach (string l_key in l_setting.values.Keys.ToList())
                l_setting.values[l_key] = str.get(this.getMiscSetting(l_key));

            return str.buildTabDelimitedString(l_setting.values);
        }

        /// <summary>
        /// Persists only timeRange and theme; the "value" key from setDefaultSettings is not saved
        /// here.
        /// </summary>
        private void saveMiscSettings(Setting l_setting)
        {
            this.saveMiscSetting("timeRange", str.get((int)timeRange));
            this.saveMiscSetting("theme", str.get(layoutTheme));
        }

        private void ViewMarketDataChart_Load(object sender, EventArgs e)
        {
            initializeSetting();
        }

        /// <summary>
        /// Every click resets the settings button to its base image; only a click whose sender has
        /// that button's name toggles the panel. The image is then set again to match the new
        /// state.
        /// </summary>
        private void toolBar_btn_Click(object sender, EventArgs e)
        {

            //  button clicked
            if (tableLayout_table.Controls.Find("toolBar_chartsetting", true).FirstOrDefault() == null)
            {
                return;
            }
            UIButton Button_toolBar_chartsetting = (UIButton)tableLayout_table.Controls.Find("toolBar_chartsetting", true).FirstOrDefault();
            Button_toolBar_chartsetting.setImage("mkdata.chartpanesetting");
            if (((Control)sender).Name == Button_toolBar_chartsetting.Name)
            {
                // The column width is set after the visibility changes, so it follows the panel's
                // new visibility state.
                if (ChartSettingPanel.Visible == true)
                {
                    ChartSettingPanel.Visible = false;
                    resizeLayout();
                }
                else
                {
                    ChartSettingPanel.Visible = true;
                    resizeLayout();
                }
                // When the panel is now visible, status is true and the mouseover variant of the
                // image is shown.
                seActiveInactivetImage(Button_toolBar_chartsetting, "mkdata.chartpanesettingmouseover", ChartSettingPanel.Visible);
            }
            return;
        }

        /// <summary>
        /// Pushes the settings into the main chart's parameters. Entries without a matching tagged
        /// input control are dropped first.
        /// </summary>
        private void updateMainTAChart(List<MDChartSettingValue> tempSetting)
        {
            if (tempSetting == null)
            {
                return;
            }
            if (this.mainChart == null)
            {
                return;
            }
            LayoutParam layoutParam = this.mainChart.param;

            // Both passes below work on the trimmed list, so entries dropped here never reach
            // either the detail options or the radio values.
            List<MDChartSettingValue> trimSetting = trimInputTextBox(tempSetting);

            for (int i = 0; i < trimSetting.Count; i++)
            {
                MDChartSettingValue mDChartSettingValue = trimSetting[i];
                // Base inputs are stored under their plain ids; the value returned by
                // overrideSetting is written back into the entry.
                if (mDChartSettingValue.inputID.Equals("timeframe"))
                {
                    mDChartSettingValue.inputValue = layoutParam.overrideSetting(mDChartSettingValue.inputID, mDChartSettingValue.inputValue);
                    continue;
                }
                if (mDChartSettingValue.inputID.Equals("TA"))
                {
                    mDChartSettingValue.inputValue = layoutParam.overrideSetting(mDChartSettingValue.inputID, mDChartSettingValue.inputValue);
                    continue;
                }
                // The first two characters pick the chart, e.g. "CA" from "CA_text1".
                String chartNameInput = mDChartSettingValue.inputID.Substring(0, 2);
                // Characters 3 to 6 of the id give the kind: "CA_text..." gives "text". An id
                // shorter than seven characters throws here.
                String type = mDChartSettingValue.inputID.Substring(3, 4);

                // The detail entry is matched by the full id, so a chart with no entry of that
                // exact id leaves the setting unapplied.
                List<MDChartDetailSetting> curMDChartDetailSetting = layoutParam.getvwChartDetailSettingOption(chartNameInput);

                MDChartDetailSetting tempChartDetail = curMDChartDetailSetting.Where(item => item.id.Equals(mDChartSettingValue.inputID)).FirstOrDefault();

                if (tempChartDetail == null)
                {
                    continue;
                }
                // Only "text" and "colo" change the detail. "colo" is what an id such as
                // "CA_color1" yields at characters 3 to 6; any other kind is ignored.
                switch (type)
                {
                    case "text":
                        tempChartDetail.value = mDChartSettingValue.inputValue;
                        break;
                    case "colo":
                        tempChartDetail.color = mDChartSettingValue.inputValue;
                        break;
                }
            }

            // Radio values for "CA_TA" are fetched once, edited in place by the loop, and then
            // handed back as a whole.
            List<MDChartRadioValue> curMDChartRadioValue = layoutParam.getvwChartRadioValueOption("CA_TA");
            for (int i = 0; i < trimSetting.Count; i++)
            {
                MDChartSettingValue mDChartSettingValue = trimSetting[i];
                if (!mDChartSettingValue.inputID.Equals("CA_TA_None") && !mDChartSettingValue.inputID.Equals("CA_TA_White") && !mDChartSettingValue.inputID.Equals("CA_TA_Black"))
                {
                    continue;
                }
                // Each None, White or Black entry must have a radio value whose label matches
                // exactly, or the assignment throws.
                curMDChartRadioValue.Where(item => item.label.Equals(mDChartSettingValue.inputID)).FirstOrDefault().defaultValue = mDChartSettingValue.inputValue;
            }

            mainChart.param.setRadioValueComponent(curMDChartRadioValue);

            // Toggling visibility forces the chart form to repaint with the new parameters.
            this.Visible = false;
            this.Visible = true;

        }

        /// <summary>
        /// Keeps only settings whose id names a control in the input panel that has a tag. A
        /// missing control or a null tag throws and is skipped by the catch.
        /// </summary>
        private List<MDChartSettingValue> trimInputTextBox(List<MDChartSettingValue> inputSetting) {
            List<MDChartSettingValue> trimSetting = new List<MDChartSettingValue>();
            for(int i = 0; i < inputSetting.Count; i++)
            {
                MDChartSettingValue temp = inputSetting[i];
                try {
                    string curCheckStr = form_input_panel.Controls.Find(temp.inputID, true).FirstOrDefault().Tag.ToString();
                }
                catch
                {
                    continue;
                }
                trimSetting.Add(temp);
            }
            return trimSetting;
        }

        private void txtProductCode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Loads the exchange's timeframe names into the first dropdown of each row and selects the
        /// given entry. Any UIDropDown found must also be a UISecDropDown, or the cast throws.
        /// </summary>
        private void setTimeRangeDropDownBox(string selectedTime)
        {
            if (this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault() == null)
            {
                return;
            }
            TableLayoutPanel panel_table_layout_base_input = (TableLayoutPanel)this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault();
            for (int i = 0; i < panel_table_layout_base_input.RowCount; i++)
            {
                for (int j = 0; j < panel_table_layout_base_input.ColumnCount; j++)
                {
                    Control tempControl = panel_table_layout_base_input.GetControlFromPosition(j, i);
                    if (tempControl is UIDropDown)
                    {
                        UISecDropDown tempDropDownBox = (UISecDropDown)tempControl;
                        tempDropDownBox.setItems(constructTimeRange(gSession.systemOptions.CurrentExchange));
                        // Items must be set before the selection so the chosen entry exists in the
                        // list.
                        tempDropDownBox.setTextByOrder(selectedTime);
                        // The break leaves only the column loop, so every row's first dropdown is
                        // refilled.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The names come from the session's name settings for this exchange under the "timeframe"
        /// spec.
        /// </summary>
        private Dictionary<string, string> constructTimeRange(string a_exchange)
        {
            return gSession.mdClient.mkdataMaster.nameSetting.getTradeCapacitySpecNameDict(a_exchange, "timeframe");
        }

        /// <summary>
        /// Rebuilds every chart tab from scratch; it runs on every size change, so each resize
        /// recreates the main chart.
        /// </summary>
        private void constructFinanceChart()
        {
            // The old chart control is disposed before the tab contents are cleared, so it is not
            // left alive once the tab drops it.
            if (mainChart != null && mainChart.control != null)
            {
                mainChart.control.Dispose();
            }
            tabPane_chart_finance.Controls.Clear();
            // All queries of the current type are walked and setInput runs for each index, but
            // only the index equal to MDSubscribeType.CA builds a chart.
            for (int i = 0; i < listMDQuery[(int)type].Count; i++)
            {
                setInput(i);
                MDQuery l_mdQuery = listMDQuery[(int)type][i];
                MDQueryStructMDDetail l_mdStructQueryStructMDDetail;
                // template for quote chart type --> add a new chart type
                // 1. add chart type into enum MDSubscribeType in lib.message
                // 2. add else if (i == index of chart type)
                // 3. refer the below creating layout
                // 4. add inside existing created chart finished at below lines
                if (i == (int)MDSubscribeType.CA)
                {
                    l_mdStructQueryStructMDDetail = listMDStructQueryStructMDDetail[i];
                    jscript script = new jscript();
                    script.editParam(l_mdQuery);
                    script.editParam(l_mdStructQueryStructMDDetail);
                    script.setObjParServID();
                    // Chart orders start at 1 and tab indexes at 0.
                    tabPane_chart_finance.setText(Convert.ToInt32(l_mdQuery.chart_setting[0].order - 1), l_mdQuery.name);

                    // A new chart object replaces the old one on every rebuild, so anything still
                    // holding the previous mainChart keeps a chart whose control was disposed
                    // above.
                    mainChart = null;
                    mainChart = new MDClearMarketChart();
                    mainChart.po_interface = this;
                    jsSetting l_jsSetting = new jsSetting();
                    l_jsSetting.text = "A = Reset, S = Save, F = Full Screen";
                    l_jsSetting.param = l_mdQuery.toParam();
                    l_jsSetting.paramStruct = l_mdStructQueryStructMDDetail;

                    // The content panel is looked up by the query name, which is also the tab's
                    // text, and updateSetting is passed to start along with the script and
                    // settings.
                    mainChart.start(tabPane_chart_finance.getContentPanelforMarketData(l_mdQuery.name), script, l_jsSetting, updateSetting);

                    mainChart.control.Dock = DockStyle.Fill;
                }
            }
        }

        private void uiImgCombo1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picks between a base64 image from the ui config and a named image, adding "mouseover"
        /// when status is true; for example, "a" with status true becomes "amouseover".
        /// </summary>
        private void seActiveInactivetImage(UIButton curButton, string imgName, bool status)
        {
            // The size is read before any image change so the base64 image is drawn at the
            // button's current size.
            Size imgSize = curButton.getImageSize();
            string curImgName = imgName;
            // The null fallback only affects the base64 path; the plain image path still uses the
            // original name.
            if (imgName == null)
            {
                imgName = "mkdata.info";
            }
            if (Base64ToImage(gSession.uiConfig.images.getString(imgName)) == null) {
                if (status)
                {
                    curImgName += "mouseover";
                }
                curButton.setImage(curImgName);
            }
            else {
                if (status)
                {
                    imgName += "mouseover";
                }
                curButton.setImageB64(gSession.uiConfig.images.getString(imgName), imgSize.Width, imgSize.Height);
            }
        }

        private void overrideLayoutSetting()
        {
        }

        /// <summary>
        /// Flattens the saved layouts two levels deep into a list with one entry per distinct
        /// value. The first occurrence wins, and entries with a null value are skipped.
        /// </summary>
        private List<SettingLayout> constructChartSetting()
        {
            // The ini key comes from getinputSaveSettingKey; a missing entry gives null rather
            // than an empty list.
            string settings = gSession.ini.getString(this.getinputSaveSettingKey(), "COMPONENT");
            if (settings == null)
            {
                return null;
            }
            MDChartLayoutSetting data = JsonConvert.DeserializeObject<MDChartLayoutSetting>(settings);
            if (data == null)
            {
                return null;
            }
            if (data.chartSetting == null)
            {
                return null;
            }
            if (data.chartSetting.Values == null)
            {
                return null;
            }

            // The outer values are copied to an array, and each inner map is copied the same way
            // below.
            ICollection<MDChartLayoutSetting> values = data.chartSetting.Values;
            List<SettingLayout> resultChartSetting = new List<SettingLayout>();
            MDChartLayoutSetting[] dataArr = new MDChartLayoutSetting[values.Count];
            values.CopyTo(dataArr, 0);
            for (int i = 0; i < dataArr.Length; i++)
            {
                MDChartLayoutSetting tempItem = dataArr[i]; 
                if (tempItem == null)
                {
                    continue;
                }
                if (tempItem.chartSetting == null)
                {
                    continue;
                }
                ICollection<MDChartLayoutSetting> settingValues = tempItem.chartSetting.Values;
                MDChartLayoutSetting[] settingValuesArr = new MDChartLayoutSetting[settingValues.Count];
                settingValues.CopyTo(settingValuesArr, 0);
                for (int j = 0; j < settingValuesArr.Length; j++)
                {
                    MDChartLayoutSetting tempLayoutSetting = settingValuesArr[j];
                    if (tempLayoutSetting == null)
                    {
                        continue;
                    }
                    if (tempLayoutSetting.value == null)
                    {
                        continue;
                    }
                    // A linear scan of the results keeps the first entry for each value, so with
                    // two layouts both named "A", the one met first supplies the expression.
                    if(resultChartSetting.Where(x => x.value == tempLayoutSetting.value).FirstOrDefault() != null)
                    {
                        continue;
                    }
                    resultChartSetting.Add(
                        new SettingLayout { 
                            value = tempLayoutSetting.value, 
                            expression = tempLayoutSetting.expression,
                            mdRiskExpression = tempLayoutSetting.mdRiskExpression
                        }
                    );
                }
            }
            return resultChartSetting;
        }

        /// <summary>
        /// Sends the current setting list to the chart and redraws it; mainChart must already
        /// exist, or this throws.
        /// </summary>
        private void refreshMainChartLine()
        {
            mainChart.param.setMDChartDetailSetting(setting);
            mainChart.refreshData();
        }

        public override void setLayoutTheme(string a_theme_code, bool a_reverse_up_down_color)
        {
        }

        /// <summary>
        /// Suspend and resume group the column width changes into one layout pass. Columns 0 and 2
        /// are reset to 15 and 30 on every call.
        /// </summary>
        private void resizeLayout()
        {
            this.SuspendLayout();
            // Column 3 holds the settings panel: 200 wide when shown, 0 when hidden.
            tableLayout_table.Columns[0].Width = 15;
            tableLayout_table.Columns[2].Width = 30;
            if (ChartSettingPanel.Visible == false)
            {
                tableLayout_table.Columns[3].Width = 0;
            }
            else
            {
                tableLayout_table.Columns[3].Width = 200;
            }
            this.ResumeLayout();
        }

        private void uiImgCombo1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void LargeSize_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The exchange is stored on the shared session options, which constructTimeRange and
        /// setProductName also read, so it affects every later lookup.
        /// </summary>
        public void setProduct(string a_exchange_code, string a_product_code)
        {
            gSession.systemOptions.CurrentExchange = a_exchange_code;
            manualProduct = a_product_code;
            
            // change of product
            changedChartProduct();
        }

        /// <summary>
        /// Product codes longer than six characters or not alphanumeric are replaced by the
        /// exchange code followed by a dot.
        /// </summary>
        private new void setProductName()
        {
            // Both tests read the txtProductCode box, and First throws if no such control exists.
            // A code of six or fewer alphanumeric characters leaves productName unchanged.
            if (((UITextBox)this.Controls.Find("txtProductCode", true).First() as UITextBox)?.getText().Length > 6 || !helper.isAlphaNumeric(((UITextBox)this.Controls.Find("txtProductCode", true).First() as UITextBox)?.getText()))
            {
                this.productName = gSession.mdClient.mkdataMaster.nameSetting.getExchange(gSession.systemOptions.CurrentExchange).code + ".";
                return;
            }
        }

        /// <summary>
        /// Each size change rebuilds the chart tabs, so the chart is torn down and restarted while
        /// the window is being resized.
        /// </summary>
        private void ViewMarketDataChart_SizeChanged(object sender, EventArgs e)
        {
            constructFinanceChart();
        }

        private void txtProductCode_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
