/*
 * Shows one chart's main, non-TA settings in the grid tableLayoutPanel1 and moves single values in
 * and out of it. setMainPanelUI is called by the load/save form once per setting entry. It scans
 * the grid cell by cell, writes the value into the label or textbox the id points to, and then
 * refreshes the grid's Tag from utility.getControlTag. getMDChartSettingValue builds one id/value
 * pair from a control looked up by name.
 */
using System;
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
    public partial class ViewMarketDataChartSettingPanel : UIFunctionFormView
    {
        public ViewMarketDataChartSettingPanel()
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
        /// Cells are scanned row by row, left to right. break leaves only the current row, so a
        /// matching control in a later row is written as well. The grid's Tag is rebuilt even when
        /// nothing matched.
        /// </summary>
        public void setMainPanelUI(MDChartSettingValue inputSetting)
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
                        // inputID should look like CA_input1_label_1_label, a label's id as getMDChartSettingValue writes it
                        string[] tempStrArr = inputSetting.inputID.Split(new string[] { "_" }, StringSplitOptions.None);
                        // A grid label only decides whether the id applies. The id needs five
                        // parts: part 1 equal to the grid's name and not "TA", part 4 "label", and
                        // the cell named part 2 + "_" + part 3.
                        if(tempStrArr.Length != 5)
                        {
                            continue;
                        }
                        if(!tempStrArr[1].Equals(tableLayoutPanel1.Name))
                        {
                            continue;
                        }
                        if(tempStrArr[1].Equals("TA"))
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
                        // The value goes to the control named by the whole id, searched anywhere
                        // in this panel, not to the grid cell just tested. That control must be a
                        // UILabel for the cast to succeed.
                        UILabel tempUILabel = (UILabel)this.Controls.Find(inputSetting.inputID, true).FirstOrDefault();
                        if(tempUILabel == null)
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
                        // For example, "CA_x_input1_text" passes when the grid control is named
                        // "input1". The value is written to that grid control.
                        if (tempStrArr.Length != 4)
                        {
                            continue;
                        }
                        if (!tempStrArr[3].Equals("text"))
                        {
                            continue;
                        }
                        if (!tempControl.Name.Equals(tempStrArr[2]))
                        {
                            continue;
                        }
                        UITextBox tempUITextBox = (UITextBox)tempControl;
                        if (tempUITextBox == null)
                        {
                            continue;
                        }
                        // Unlike the label path, part 1 is not compared with anything. The textbox
                        // keeps the full id in its Tag.
                        tempUITextBox.setText(inputSetting.inputValue);
                        tempUITextBox.Tag = inputSetting.inputID;
                        break;
                    }
                }
            }
            // Runs after the scan so the Tag reflects the values just written.
            tableLayoutPanel1.Tag = utility.getControlTag(tableLayoutPanel1);
        }


        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Builds one entry with id settingID + "_" + type, e.g. ("input1", "text") gives
        /// "input1_text". "TA" reads the code of uiImgCombo1, while "text" and "label" read the
        /// control named settingID, which must exist. Any other type returns an entry with nothing
        /// set.
        /// </summary>
        public MDChartSettingValue getMDChartSettingValue(string settingID, string type)
        {
            MDChartSettingValue tempSetting = new MDChartSettingValue();
            if (type.Equals("TA"))
            {
                tempSetting.inputID = settingID + "_" + type;
                tempSetting.inputValue = uiImgCombo1.getCode();
            } else if (type.Equals("text"))
            {
                tempSetting.inputID = settingID + "_" + type;
                UITextBox ctl = (UITextBox)this.Controls.Find(settingID, true).FirstOrDefault();
                tempSetting.inputValue = ctl.getText();
            } else if (type.Equals("label"))
            {
                tempSetting.inputID = settingID + "_" + type;
                UILabel ctl = (UILabel)this.Controls.Find(settingID, true).FirstOrDefault();
                tempSetting.inputValue = ctl.getText();
            }
            return tempSetting;
        }
        
        private void input1T1_TextChanged(object sender, EventArgs e)
        {

        }

        public void setTextboxTextAlignLeft()
        {
        }

        private void btnSave_Paint(object sender, PaintEventArgs e)
        {

        }

        private void input1T1Color_Click(object sender, EventArgs e)
        {

        }


    }
}
