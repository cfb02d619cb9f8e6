/*
 * Lets the user pick a technical indicator for one chart and edit its inputs inside the grid
 * tableLayoutPanel1. Saved entries come in through setTAPanelID, which sets the combo code, and
 * through setTAPanelUI, which writes a value into the matching label or textbox and refreshes the
 * grid's Tag. Picking an indicator in uiImgCombo1 looks up its template in the List<MDChart> kept
 * in the Tag of an ancestor six levels up. The handler fills the heading label, four inputs and
 * four colour labels from that template, then passes currentSetting to the owning
 * ViewMarketDataChart through updateTAChart. Controls are found by Name with findControlRecursive,
 * so ids built here must match the control names exactly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui;
using lib.ui.form;
using lib.ui.control;
using System.Runtime.InteropServices;
using lib.info;
using lib.message;
using obmeno.common;
using System.Security.Cryptography.X509Certificates;

namespace obmeno.ui.mkdata
{
    public partial class ViewMarketDataChartSettingTAPanel : UIFunctionFormView
    {
        public ViewMarketDataChartSettingTAPanel()
        {
            InitializeComponent();
        }

        override public void initializeUI()
        {
        }

        
        private void ViewMarketDataChartSettingPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The whole entry id, e.g. "CA_TA_input1_label1_label", is stored as the combo code.
        /// </summary>
        public void setTAPanelID(string taPanelId)
        {
            uiImgCombo1.setCode(taPanelId);
        }

        /// <summary>
        /// Scans the grid row by row. break ends only the current row, and the grid's Tag is
        /// rebuilt after the scan even when nothing matched.
        /// </summary>
        public void setTAPanelUI(MDChartSettingValue inputSetting)
        {
            for (int j = 0; j < tableLayoutPanel1.RowCount; j++)
            {
                for (int i = 0; i < tableLayoutPanel1.ColumnCount; i++)
                {
                    Control tempControl = tableLayoutPanel1.GetControlFromPosition(i, j);
                    if (tempControl == null)
                    {
                        continue;
                    }
                    if (tempControl is UILabel)
                    {
                        // inputID should look like CA_TA_input1_label1_label
                        string[] tempStrArr = inputSetting.inputID.Split(new string[] { "_" }, StringSplitOptions.None);
                        // Label ids must have five parts: chart, "TA", input, label, kind. Only
                        // the "label" kind, as setMDChartSettingValue writes it, is applied here.
                        if(tempStrArr.Length != 5)
                        {
                            continue;
                        }
                        // Part 1 must equal both the grid's name and "TA", so labels are written
                        // only when tableLayoutPanel1 is itself named "TA". The cell must also be
                        // named part 2 + "_" + part 3.
                        if(!tempStrArr[1].Equals(tableLayoutPanel1.Name))
                        {
                            continue;
                        }
                        if(!tempStrArr[1].Equals("TA"))
                        {
                            continue;
                        }
                        if(!tempStrArr[4].Equals("label"))
                        {
                            continue;
                        }
                        if(!tempControl.Name.Equals(tempStrArr[2] + "_" + tempStrArr[3]))
                        {
                            continue;
                        }
                        // The grid label only gates the match. The control written is the one
                        // named by the whole id, searched under the grid, and it must be a
                        // UILabel.
                        UILabel tempUILabel = (UILabel)this.findControlRecursive(tableLayoutPanel1, inputSetting.inputID);
                        if (tempUILabel == null)
                        {
                            continue;
                        }
                        tempUILabel.Text = inputSetting.inputValue;
                        tempUILabel.Tag = inputSetting.inputID;
                        break;
                    }
                    else if (tempControl is UITextBox)
                    {
                        // inputID should look like CA_input1_text
                        string[] tempStrArr = inputSetting.inputID.Split(new string[] { "_" }, StringSplitOptions.None);
                        // Textbox ids have three parts: "CA_input1_text" applies when the grid
                        // cell is named "input1". The value then goes to the control named
                        // "CA_input1_text" under the grid, which must be a UITextBox.
                        if (tempStrArr.Length != 3)
                        {
                            continue;
                        }
                        if (!tempStrArr[2].Equals("text"))
                        {
                            continue;
                        }
                        if(!tempControl.Name.Equals(tempStrArr[1]))
                        {
                            continue;
                        }
                        UITextBox tempUITextBox = (UITextBox)this.findControlRecursive(tableLayoutPanel1, inputSetting.inputID);
                        if (tempUITextBox == null)
                        {
                            continue;
                        }
                        tempUITextBox.setText(inputSetting.inputValue);
                        tempUITextBox.Tag = inputSetting.inputID;
                        break;
                    }
                }
            }
            // Rebuilt from the grid after all values are written.
            tableLayoutPanel1.Tag = constructInputTA();
        }

        /// <summary>
        /// Clears the None radio button of the named chart when its White or Black button is
        /// checked. All three buttons, "&lt;chartname&gt;_TA_None", "_TA_White" and "_TA_Black",
        /// must exist under the grid.
        /// </summary>
        private void constructInputTAType(string chartname)
        {
            RadioButton uiRBNone = (RadioButton)this.findControlRecursive(tableLayoutPanel1, chartname + "_TA_None");
            RadioButton uiRBWhite = (RadioButton)this.findControlRecursive(tableLayoutPanel1, chartname + "_TA_White");
            RadioButton uiRBBlack = (RadioButton)this.findControlRecursive(tableLayoutPanel1, chartname + "_TA_Black");
            if (uiRBWhite.Checked || uiRBBlack.Checked)
            {
                uiRBNone.Checked = false;
            }
        }

        private Dictionary<string, string> constructInputTA()
        {
            return utility.getControlTag(tableLayoutPanel1);
        }

        /// <summary>
        /// Applies the reverse rule to the fixed "input1" buttons: if None is checked or has focus,
        /// White and Black are cleared. The buttons are searched with Controls.Find, and all three
        /// must exist.
        /// </summary>
        public void setuiRBNoneFocus()
        {
            RadioButton uiRBNone = (RadioButton)tableLayoutPanel1.Controls.Find("input1_TA_None", true).FirstOrDefault();
            RadioButton uiRBWhite = (RadioButton)tableLayoutPanel1.Controls.Find("input1_TA_White", true).FirstOrDefault();
            RadioButton uiRBBlack = (RadioButton)tableLayoutPanel1.Controls.Find("input1_TA_Black", true).FirstOrDefault();
            if (uiRBNone.Checked || uiRBNone.Focused)
            {
                uiRBWhite.Checked = false;
                uiRBBlack.Checked = false;
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Builds one entry with id settingID + "_" + type. "TA" takes the combo code, "text" and
        /// "label" read the control named settingID, and any other type leaves the entry empty.
        /// </summary>
        public MDChartSettingValue setMDChartSettingValue(string settingID, string type)
        {
            MDChartSettingValue tempSetting = new MDChartSettingValue();
            if (type.Equals("TA"))
            {
                tempSetting.inputID = settingID + "_" + type;
                tempSetting.inputValue = uiImgCombo1.getCode();
            }
            else if (type.Equals("text"))
            {
                tempSetting.inputID = settingID + "_" + type;
                UITextBox ctl = (UITextBox)this.Controls.Find(settingID, true).FirstOrDefault();
                tempSetting.inputValue = ctl.getText();
            }
            else if (type.Equals("label"))
            {
                tempSetting.inputID = settingID + "_" + type;
                UILabel ctl = (UILabel)this.Controls.Find(settingID, true).FirstOrDefault();
                tempSetting.inputValue = ctl.getText();
            }
            return tempSetting;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns a stored default for input number order of chartname's indicator: "text" gives
        /// default_text and "num" gives default_num of chartlabel[order]. Either value is returned
        /// only when a textbox named "&lt;chartname&gt;_input&lt;order&gt;_text" exists. For
        /// ("MACD", "num", "1") it looks up "MACD_input1_text" and returns
        /// chartlabel[1].default_num. It returns null for a missing detail or an order past the end
        /// of the list, and "" when the textbox is absent or the type is neither; order must parse
        /// as an integer.
        /// </summary>
        private string setMDChartDetailInputValue(MDChartSettingDetail inputSetting, string chartname, string textBoxType, string order)
        {
            if (inputSetting == null)
            {
                return null;
            }
            if (inputSetting.chartLabel == null)
            {
                return null;
            }
            if (inputSetting.chartLabel.chartlabel == null)
            {
                return null;
            }
            List<MDChartComponentLabel> tempArr = inputSetting.chartLabel.chartlabel;
            if (tempArr.Count <= Int32.Parse(order))
            {
                return null;
            }
            MDChartComponentLabel tempMDChartComponentLabel = tempArr[Int32.Parse(order)];
            string tempStr = "";
            UITextBox tempUITextBox = null;
            if (textBoxType.Equals("text"))
            {
                tempUITextBox = (UITextBox)this.findControlRecursive(tableLayoutPanel1, chartname + "_" + "input" + order + "_" + textBoxType);
                if (tempUITextBox != null)
                {
                    tempStr = tempMDChartComponentLabel.default_text;
                }
            } else if (textBoxType.Equals("num"))
            {
                tempUITextBox = (UITextBox)this.findControlRecursive(tableLayoutPanel1, chartname + "_" + "input" + order + "_" + "text");
                if (tempUITextBox != null)
                {
                    tempStr = tempMDChartComponentLabel.default_num;
                }
            }
            return tempStr;
        }

        private MDChart constructMACDLayout()
        {
            MDChart retMDChart;

            // Each construct...Layout method takes the List<MDChart> from the Tag of the ancestor
            // exactly six parents up and returns the first entry whose chartname matches, or null.
            // MACD looks for "filledLineColorA".
            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            retMDChart = chartLabel.Where(item => item.chartname.Equals("filledLineColorA")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        private MDChart constructOBVLayout()
        {
            MDChart retMDChart;

            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            // OBV shares "lineColorA" with RSI, ROC and W%R, so those four indicators get the same
            // first matching entry.
            retMDChart = chartLabel.Where(item => item.chartname.Equals("lineColorA")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        private MDChart constructFastSTCLayout()
        {
            MDChart retMDChart;

            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            // Fast and slow stochastic and DMI all look for "lineColors" and so receive the same
            // entry.
            retMDChart = chartLabel.Where(item => item.chartname.Equals("lineColors")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        private MDChart constructSlowSTCLayout()
        {
            MDChart retMDChart;

            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            // Same lookup and name as constructFastSTCLayout.
            retMDChart = chartLabel.Where(item => item.chartname.Equals("lineColors")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        private MDChart constructRSILayout()
        {
            MDChart retMDChart;

            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            // Same "lineColorA" entry as OBV.
            retMDChart = chartLabel.Where(item => item.chartname.Equals("lineColorA")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        private MDChart constructROCLayout()
        {
            MDChart retMDChart;

            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            // Same "lineColorA" entry as OBV.
            retMDChart = chartLabel.Where(item => item.chartname.Equals("lineColorA")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        private MDChart constructDMILayout()
        {
            MDChart retMDChart;

            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            // Same "lineColors" entry as the stochastic layouts.
            retMDChart = chartLabel.Where(item => item.chartname.Equals("lineColors")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        private MDChart constructWilliamRLayout()
        {
            MDChart retMDChart;

            List<MDChart> chartLabel = this.Parent.Parent.Parent.Parent.Parent.Parent.Tag as List<MDChart>;

            // Same "lineColorA" entry as OBV.
            retMDChart = chartLabel.Where(item => item.chartname.Equals("lineColorA")).FirstOrDefault();

            if (retMDChart == null)
            {
                return null;
            }

            return retMDChart;
        }

        /// <summary>
        /// Runs when the indicator changes. It copies the display name to labelTAName, fetches the
        /// template, fills the grid from it and updates the chart form.
        /// </summary>
        private void uiImgCombo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelTAName.setText(uiImgCombo1.Text);
            // 画面生成
            MDChart curMDChart = null;
            // The selected item must be a ComboboxItem, and its Value picks the template. Any
            // other value leaves curMDChart null, so the handler stops after updating labelTAName.
            switch (((ComboboxItem)uiImgCombo1.SelectedItem).Value)
            {
                case "MACD":
                    curMDChart = constructMACDLayout();
                    break;
                case "OBV":
                    curMDChart = constructOBVLayout();
                    break;
                case "FASTSTC":
                    curMDChart = constructFastSTCLayout();
                    break;
                case "SLOWSTC":
                    curMDChart = constructSlowSTCLayout();
                    break;
                case "RSI":
                    curMDChart = constructRSILayout();
                    break;
                case "ROC":
                    curMDChart = constructROCLayout();
                    break;
                case "DMI":
                    curMDChart = constructDMILayout();
                    break;
                case "W%R":
                    curMDChart = constructWilliamRLayout();
                    break;
            }

            if (curMDChart == null)
            {
                return;
            }

            // テキスト設定
            // ラベルテキスト
            if (curMDChart.mdChartComponentLabel != null)
            {
                // The heading label is named "<Value>_label", e.g. "RSI_label", and gets the first
                // label text of the template. A missing heading label is skipped.
                UILabel input_label = (UILabel)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_label");

                if(input_label != null)
                {
                    input_label.setText(curMDChart.mdChartComponentLabel.label[0].text);
                }
            } 

            // Without component labels nothing below can be filled, so the handler returns before
            // the chart is updated.
            if (curMDChart.mdChartComponentLabel == null)
            {
                return;
            }

            // 時間のインプット
            UITextBox input_input1_text = (UITextBox)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input1_text");
            // The four period inputs, "<Value>_input1_text" to "_input4_text", get default_num of
            // chartlabel[0] to [3]. These are not null-checked, so every indicator needs all four
            // controls and a template with at least four chartlabel entries. Each Tag is set to
            // the control's own id.
            input_input1_text.setText(curMDChart.mdChartComponentLabel.chartlabel[0].default_num);
            input_input1_text.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input1_text";

            // 時間２のインプット
            UITextBox input_input2_text = (UITextBox)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input2_text");
            input_input2_text.setText(curMDChart.mdChartComponentLabel.chartlabel[1].default_num);
            input_input2_text.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input2_text";

            // 時間３のインプット
            UITextBox input_input3_text = (UITextBox)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input3_text");
            input_input3_text.setText(curMDChart.mdChartComponentLabel.chartlabel[2].default_num);
            input_input3_text.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input3_text";

            // 時間４のインプット
            UITextBox input_input4_text = (UITextBox)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input4_text");
            input_input4_text.setText(curMDChart.mdChartComponentLabel.chartlabel[3].default_num);
            input_input4_text.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input4_text";

            // 色設定
            // 色のインプット
            UILabel input_label1_color = (UILabel)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input1_label");
            // The colour labels "<Value>_input1_label" to "_input4_label" take the text of the
            // same four chartlabel entries, under the same rules.
            input_label1_color.setText(curMDChart.mdChartComponentLabel.chartlabel[0].text);
            input_label1_color.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input1_label";

            // 色２のインプット
            UILabel input_label2_color = (UILabel)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input2_label");
            input_label2_color.setText(curMDChart.mdChartComponentLabel.chartlabel[1].text);
            input_label2_color.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input2_label";

            // 色３のインプット
            UILabel input_label3_color = (UILabel)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input3_label");
            input_label3_color.setText(curMDChart.mdChartComponentLabel.chartlabel[2].text);
            input_label3_color.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input3_label";

            // 色４のインプット
            UILabel input_label4_color = (UILabel)this.findControlRecursive(tableLayoutPanel1, ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input4_label");
            input_label4_color.setText(curMDChart.mdChartComponentLabel.chartlabel[3].text);
            input_label4_color.Tag = ((ComboboxItem)uiImgCombo1.SelectedItem).Value + "_input4_label";

            // Maps the combo value to the chart name stored in currentSetting and the key passed
            // to updateTAChart, e.g. "FASTSTC" becomes "FAST STOCH" and "fast_stoc". The chart
            // form is the ParentForm of the ancestor seven parents up. The row is the current row
            // position of gridChartSettingPanel, which must have a current row.
            switch (((ComboboxItem)uiImgCombo1.SelectedItem).Value)
            {
                case "MACD":
                    currentSetting.chartname = "MACD";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("macd", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
                case "OBV":
                    currentSetting.chartname = "OBV";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("obv", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
                case "FASTSTC":
                    currentSetting.chartname = "FAST STOCH";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("fast_stoc", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
                case "SLOWSTC":
                    currentSetting.chartname = "SLOW STOCH";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("slow_stoc", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
                case "RSI":
                    currentSetting.chartname = "RSI";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("rsi", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
                case "ROC":
                    currentSetting.chartname = "ROC";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("roc", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
                case "DMI":
                    currentSetting.chartname = "DMI";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("dmi", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
                case "W%R":
                    currentSetting.chartname = "WILL%R";
                    currentSetting.chart = curMDChart;
                    ((ViewMarketDataChart)((ContainerControl)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).ParentForm).updateTAChart("williamr", this.gridChartSettingPanel.CurrentRow.Position, currentSetting);
                    break;
            }

            // Runs after the chart update so the refilled controls are shown.
            showTAInput();
        }

        /// <summary>
        /// Hiding and re-showing a visible panel makes it go through hide and show again, so its
        /// refilled controls are redrawn. A hidden panel stays hidden.
        /// </summary>
        private void showTAInput()
        {
            if (this.Visible == true)
            {
                this.Visible = false;
                this.Visible = true;
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void color_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Searches depth-first, root first, and returns the first control, root included, whose
        /// Name equals id, or null. A null id returns null at once. With duplicate names, the
        /// control met first in child order wins.
        /// </summary>
        private Control findControlRecursive(Control root, string id)
        {
            if (id == null)
            {
                return null;
            }

            if (id.Equals(root.Name))
                return root;

            foreach (Control ctl in root.Controls)
            {
                Control foundCtl = findControlRecursive(ctl, id);

                if (foundCtl != null)
                {
                    return foundCtl;
                }
            }

            return null;
        }

        private void inputC4_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Combo entry: Text is what the combo shows through ToString, and Value is the code the
        /// switches test, such as "MACD" or "W%R".
        /// </summary>
        public class ComboboxItem
        {
            public string Text { get; set; }
            public string Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

    }
}
