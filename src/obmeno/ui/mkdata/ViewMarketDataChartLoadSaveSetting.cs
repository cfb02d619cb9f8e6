/*
 * Reads and writes the chart layout setting form as lists of MDChartSettingValue id/value pairs.
 * setMDChartSettingValue sends each entry to one of two places. If its id names a control in
 * tableLayoutPanel1, it goes to that base input, either the timeframe dropdown or the TA label.
 * Otherwise the chart name and type in the id's first five characters route it to a child panel
 * named "<chart>_TA_PANEL" or "<chart>_PANEL". getMDChartSettingValue works the other way,
 * collecting the timeframe, the TA label and the textboxes and labels of the form's direct
 * TableLayoutPanel children. The saved layout names in the base dropdown come from JSON read from
 * gSession.ini under the key built by getinputSettingKey, and saveChartSetting writes the chosen
 * name under that same key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.common;
using lib.info;
using lib.ui;
using lib.ui.form;
using lib.ui.control;
using obmeno.common.factory;
using lib.mkdata;
using obmeno.common;
using System.Linq;
using lib.client;
using Janus.Windows.GridEX;
using Newtonsoft.Json;
using obmeno.ui.mkdata.master;

namespace obmeno.ui.mkdata
{
    public partial class ViewMarketDataChartLoadSaveSetting : UIFunctionFormView
    {
        /// <summary>
        /// Shape of the JSON read by constructSettingName: a dictionary of named entries, each with
        /// its own value and optional nested entries. Only the value of each top-level entry is
        /// used, and nested chartSetting dictionaries are not read.
        /// </summary>
        public class MDChartLayoutSetting
        {
            public Dictionary<string, MDChartLayoutSetting> chartSetting;
            public string value;
        }

        public ViewMarketDataChartLoadSaveSetting()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The selected item is applied to the base dropdown at once, together with the list of
        /// saved layout names.
        /// </summary>
        public ViewMarketDataChartLoadSaveSetting(string type, string selectedItem)
        {
            InitializeComponent();
            setSettingDropDownBox(selectedItem);
        }

        override public void initializeUI()
        {
        }

        public void loadChartSetting()
        {
            return;

        }

        public void setMDChartSettingValue(List<MDChartSettingValue> tempMDChartSettingValue)
        {
            if(tempMDChartSettingValue == null)
            {
                return;
            }
            // Entries are applied in list order, so when two entries target the same control the
            // later one wins.
            for(int i = 0; i < tempMDChartSettingValue.Count; i++)
            {
                MDChartSettingValue inputSetting = tempMDChartSettingValue[i];
                // If tableLayoutPanel1 is missing, the method stops at the first entry and nothing
                // is applied.
                if(this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault() == null)
                {
                    return;
                }
                TableLayoutPanel panel_table_layout_base_input = (TableLayoutPanel)this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault();
                // tempControl == null to check whether the input is base input
                Control tempControl = panel_table_layout_base_input.Controls.Find(inputSetting.inputID, true).FirstOrDefault();
                // An id that names a control inside the base input panel is a base setting. Only
                // "timeframe" and "TA" are acted on, and any other base id is skipped.
                if(tempControl != null)
                {
                    if(inputSetting.inputID.Equals("timeframe"))
                    {
                        // Refills the dropdown with the saved layout names and then shows the
                        // stored value.
                        setSettingDropDownBox(inputSetting.inputValue);
                    } else if(inputSetting.inputID.Equals("TA"))
                    {
                        if(this.Controls.Find("input_TA_label", true).FirstOrDefault() != null)
                        {
                            UILabel input_ta_label = (UILabel)this.Controls.Find("input_TA_label", true).FirstOrDefault();
                            input_ta_label.setText(inputSetting.inputValue);
                        }
                    }
                    continue;
                }
                // Non-base ids carry the chart name in characters 0-1 and the type in characters
                // 3-4, so "CA_TA_input1_label1_label" gives chart "CA" and type "TA". Substring
                // throws for ids shorter than five characters, so every non-base id must be at
                // least that long.
                String accessChartName = inputSetting.inputID.Substring(0, 2);
                string type = inputSetting.inputID.Substring(3, 2);
                ViewMarketDataChartSettingTAPanel wMDChartSettingTAPanel = null;
                ViewMarketDataChartSettingPanel wMDChartSettingPanel = null;
                // A TA entry first sets the TA panel's combo code to the full id and then fills
                // its grid. A missing panel only skips the entry.
                if(type.Equals("TA")){
                    if(this.Controls.Find(accessChartName + "_TA_PANEL", true).FirstOrDefault() == null) {
                        continue;
                    }
                    wMDChartSettingTAPanel = (ViewMarketDataChartSettingTAPanel)this.Controls.Find(accessChartName + "_TA_PANEL", true).FirstOrDefault();
                    wMDChartSettingTAPanel.setTAPanelID(inputSetting.inputID);
                    wMDChartSettingTAPanel.setTAPanelUI(inputSetting);
                } else
                {
                    if(this.Controls.Find(accessChartName + "_PANEL", true).FirstOrDefault() == null)
                    {
                        continue;
                    }
                    wMDChartSettingPanel = (ViewMarketDataChartSettingPanel)this.Controls.Find(accessChartName + "_PANEL", true).FirstOrDefault();
                    wMDChartSettingPanel.setMainPanelUI(inputSetting);
                }
            }
            
        }

        /// <summary>
        /// Collects the current form state. It returns null, not a partial list, when
        /// tableLayoutPanel1, the "timeframe" dropdown or "input_TA_label" is missing. Otherwise
        /// the list starts with the timeframe entry, then the TA entry, then the panel values.
        /// </summary>
        public List<MDChartSettingValue> getMDChartSettingValue()
        {
            List<MDChartSettingValue> retValue = new List<MDChartSettingValue>();
            string settingName = null;
            //   get base time range
            if(this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault() == null)
            {
                return null;
            }
            TableLayoutPanel tableLayoutPanel1 = (TableLayoutPanel)this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault();

            if(tableLayoutPanel1.Controls.Find("timeframe", true).FirstOrDefault() == null)
            {
                return null;
            }
            UISecDropDown tempTimeFrame = (UISecDropDown)tableLayoutPanel1.Controls.Find("timeframe", true).FirstOrDefault();
            retValue.Add(new MDChartSettingValue()
            {
                inputID = "timeframe",
                inputValue = tempTimeFrame.Text
            });

            if(this.Controls.Find("input_TA_label", true).FirstOrDefault() == null)
            {
                return null;
            }
            UILabel input_TA_label = (UILabel)this.Controls.Find("input_TA_label", true).FirstOrDefault();
            retValue.Add(new MDChartSettingValue()
            {
                inputID = "TA",
                inputValue = input_TA_label.getText()
            });

            // Only TableLayoutPanels placed directly on the form are visited. Each must contain a
            // control named "id.componentKey" whose Tag is a Dictionary<string, string>, or the
            // cast and the key loop fail.
            foreach(var childPanel in this.Controls.OfType<TableLayoutPanel>())
            {
                // settingName is the text before the first underscore of the first non-null key,
                // e.g. "CA_input1" gives "CA". settingName is declared outside the panel loop, so
                // the name taken from the first panel is kept for all later panels.
                foreach (var component_key in ((Dictionary<string, string>)childPanel.Controls.Find("id.componentKey", true).FirstOrDefault().Tag).Keys)
                {
                    if(settingName == null && component_key != null)
                    {
                        settingName = component_key.Split(new string[] { "_" }, StringSplitOptions.None)[0];
                    } else {
                        continue;
                    }
                }

                // Each textbox becomes an entry "<settingName>_<control name>", so a textbox
                // "input1" under "CA" gives "CA_input1". Only direct children of the panel are
                // read.
                foreach (var ctl in childPanel.Controls.OfType<UITextBox>())
                {
                    // exclude Textbox values in Base Input
                    if(tableLayoutPanel1.Controls.Find(ctl.Name, true).FirstOrDefault() == null)
                    {
                        retValue.Add(new MDChartSettingValue()
                        {
                            inputID = settingName + "_" + ctl.Name,
                            inputValue = ctl.getText()
                        });
                    } else
                    {
                        continue;
                    }
                }
                // Labels follow the same naming and direct-child rule. Their entries come after
                // all textboxes of the same panel.
                foreach (var ctl in childPanel.Controls.OfType<UILabel>())
                {
                    // exclude Label values in Base Input
                    if(tableLayoutPanel1.Controls.Find(ctl.Name, true).FirstOrDefault() == null)
                    {
                        retValue.Add(new MDChartSettingValue()
                        {
                            inputID = settingName + "_" + ctl.Name,
                            inputValue = ctl.getText()
                        });
                    } else
                    {
                        continue;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Pairs the key from getinputSettingKey with the text of comboSavedLayout, adds that
        /// record to a new str.Set and calls mergeDefaultFile on it.
        /// </summary>
        public void saveChartSetting()
        {
            // INI file settings are becoming deprecated - for the moment we save the INITEST file
            // later we can replace this with the real INI file

            str.Set set = new str.Set();

            set.add(new str.Rec(getinputSettingKey(), this.comboSavedLayout.Text));
            set.mergeDefaultFile();

            return;
        }

        /// <summary>
        /// Builds the ini key for saved layouts. Each row of tableLayoutPanel1 adds
        /// "/&lt;text&gt;/SavedLayout" for its leftmost UIDropDown or UILabel, tested in that
        /// order; rows with neither add nothing, and the exchange part is put in front. For
        /// exchange code "X" and one dropdown showing "5m" the key is
        /// "/X/SavedLayout/5m/SavedLayout". Returns null when tableLayoutPanel1 is missing.
        /// </summary>
        public string  getinputSettingKey()
        {
            if(this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault() == null)
            {
                return null;
            }
            TableLayoutPanel panel_table_layout_base_input = (TableLayoutPanel)this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault();
            String wKeyString = "";
            for(int i = 0; i < panel_table_layout_base_input.RowCount; i++)
            {
                for(int j = 0; j < panel_table_layout_base_input.ColumnCount; j++)
                {
                    Control tempControl = panel_table_layout_base_input.GetControlFromPosition(j, i);
                    if(tempControl is UIDropDown) {
                        UIDropDown tempDropDownBox = (UIDropDown)tempControl;
                        wKeyString += "/" + tempDropDownBox.Text + "/" + "SavedLayout";
                        break;
                    } else if(tempControl is UILabel) {
                        UILabel tempLabel = (UILabel)tempControl;
                        wKeyString += "/" + tempLabel.Text + "/" + "SavedLayout";
                        break;
                    }
                }
            }
            // get exchange
            wKeyString = string.Format("/{0}/SavedLayout", gSession.mdClient.mkdataMaster.nameSetting.setcodeToname(
                listMDQuery[(int)type][0].setcode
            ).code)  + wKeyString;
            return wKeyString;
        }

        /// <summary>
        /// In every row, the leftmost UIDropDown gets the saved layout names as items and then
        /// selectedTime as its text. The names are looked up before setText, so the ini key is
        /// built from the dropdown texts as they were before this call.
        /// </summary>
        private void setSettingDropDownBox(string selectedTime)
        {
            if(this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault() == null)
            {
                return;
            }
            TableLayoutPanel panel_table_layout_base_input = (TableLayoutPanel)this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault();
            for(int i = 0; i < panel_table_layout_base_input.RowCount; i++)
            {
                for (int j = 0; j < panel_table_layout_base_input.ColumnCount; j++)
                {
                    Control tempControl = panel_table_layout_base_input.GetControlFromPosition(j, i);
                    if (tempControl is UIDropDown)
                    {
                        UIDropDown tempDropDownBox = (UIDropDown)tempControl;
                        tempDropDownBox.setItems(constructSettingName());
                        tempDropDownBox.setText(selectedTime);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the JSON stored in gSession.ini for getinputSettingKey() and "COMPONENT", and
        /// turns it into dropdown items whose key and text are both a layout's value. For
        /// {"chartSetting":{"a":{"value":"L1"},"b":{"value":"L2"}}} the result is
        /// {"L1":"L1","L2":"L2"}. It returns null when nothing is stored, the JSON parses to null
        /// or chartSetting is absent. Malformed JSON is not caught here.
        /// </summary>
        private Dictionary<string, string> constructSettingName()
        {
            string settings = gSession.ini.getString(this.getinputSettingKey(), "COMPONENT");
            if(settings == null)
            {
                return null;
            }
            MDChartLayoutSetting data = JsonConvert.DeserializeObject<MDChartLayoutSetting>(settings);
            if(data == null)
            {
                return null;
            }
            if(data.chartSetting == null || data.chartSetting.Values == null)
            {
                return null;
            }
            // Each value becomes the key, so entries without a value are skipped and a repeated
            // value is listed once.
            Dictionary<string, string> temp = data.chartSetting.Values.Where(x => x != null && x.value != null).Select(x => x.value).Distinct().ToDictionary(x => x, x => x);
            return temp;
        }

        private void ViewMarketDataChartLoadSaveSetting_Load(object sender, EventArgs e)
        {

        }
    }
}
