/*
 * A dialog for one position-summary filter, made of a lower asset bound, an upper asset bound and
 * an alert percentage. setDataSet copies an incoming dataset into dsSetting and fills the bound
 * boxes from its first row. OK rebuilds the table as a single row taken from the boxes, and
 * getDataSet hands back that same dsSetting. Bounds go through mu.scaleValue with 8 on the way in
 * and are divided by 100000000 on the way out. An empty upper bound is stored as long.MaxValue and
 * comes back as an empty box.
 */
namespace obmeno.ui.client
{
    using lib.core;
    using lib.ui.control;
    using lib.util;
    using mts.model;
    using obmeno.order;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ViewProductPositionSummarySettingCONVOY : UIView
    {
        private UIGroupBox uiGroupBox1;
        private UIGroupBox uiGroupBox2;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UINumericTextBox txtToMV;
        private UINumericTextBox txtFromMV;
        private UINumericTextBox txtAlertPercentage;
        private UILabel uiLabel3;
        /// <summary>
        /// Created in InitializeComponent, so it exists before setDataSet or OK can touch it; being
        /// public, it can also be read without getDataSet.
        /// </summary>
        public DSProductPositionSummarySetting dsSetting;
        private UIButton btnOK;
        private UIButton btnCancel;
        private IContainer components;

        public ViewProductPositionSummarySettingCONVOY()
        {
            this.InitializeComponent();
            if (Define.CSDEBUG)
            {
                base.Name = "ViewProductPositionSummarySetting";
            }
        }

        private bool validateInput()
        {
            return true;
        }

        /// <summary>
        /// The table is cleared first, and a row is added only when every box parses; an empty
        /// upper bound stands for long.MaxValue.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means the table holds at most the one row added below; if parsing
                // then fails, the table is left empty.
                this.dsSetting.product_position_summary_setting.Clear();

                Int64 _fromMV = 0L;
                Int64 _toMV = long.MaxValue;
                // These defaults are overwritten before the row is added, because any failed parse
                // leaves the method first.
                Double _alert = 101;
                // Parsing stops at the first failure, which goes on to the input error below.
                // Example: an empty lower-bound box makes Convert.ToInt64 throw.
                try
                {
                    // The unscaled result is replaced on the next line, so this call matters only
                    // when it throws; a lower bound such as 1.5 is therefore rejected, and only
                    // whole numbers get through.
                    _fromMV = Convert.ToInt64(this.txtFromMV.Text);
                    _fromMV = mu.Safe_Int64(mu.scaleValue(this.txtFromMV.Text, 8));

                    if (this.txtToMV.Text != "")
                        _toMV = Convert.ToInt64(this.txtToMV.Text);
                    else
                        _toMV = long.MaxValue;
                    if (this.txtToMV.Text != "")
                        _toMV = mu.Safe_Int64(mu.scaleValue(this.txtToMV.Text, 8));

                    // Only the alert is stored as entered, with no scaling.
                    _alert = Convert.ToDouble(this.txtAlertPercentage.Text);
                }
                catch
                {
                    throw;
                }

                this.dsSetting.product_position_summary_setting.Addproduct_position_summary_settingRow(_fromMV, _toMV, _alert);

                // The dialog result is set only after the row is added, so a caller that sees OK
                // finds exactly one row in getDataSet.
                base.DialogResult = DialogResult.OK;
            }
            catch
            {
                // Reached when a box does not parse, or when clearing the table or adding the row
                // throws.
                mu.UIMessageBox("明细阈值输入错误！", "证券统一交易系统(SECM Trader)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public DSProductPositionSummarySetting getDataSet()
        {
            return this.dsSetting;
        }

        private void InitializeComponent()
        {
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
            this.txtToMV = new lib.ui.control.UINumericTextBox();
            this.txtFromMV = new lib.ui.control.UINumericTextBox();
            this.txtAlertPercentage = new lib.ui.control.UINumericTextBox();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.btnOK = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.uiGroupBox2.SuspendLayout();
            base.SuspendLayout();
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.txtToMV);
            this.uiGroupBox2.Controls.Add(this.txtFromMV);
            this.uiGroupBox2.Controls.Add(this.txtAlertPercentage);
            this.uiGroupBox2.Controls.Add(this.uiLabel3);
            this.uiGroupBox2.Controls.Add(this.uiLabel2);
            this.uiGroupBox2.Controls.Add(this.uiLabel1);
            this.uiGroupBox2.Location = new System.Drawing.Point(8, 16);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.parentControl = this;
            this.uiGroupBox2.Size = new System.Drawing.Size(0x1a0, 0xa4);
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "条件";
            this.uiGroupBox2.TextColor = System.Drawing.Color.Black;
            this.txtToMV.AllowDrop = true;
            this.txtToMV.BackColor = System.Drawing.Color.White;
            this.txtToMV.Location = new System.Drawing.Point(0x90, 0x44);
            this.txtToMV.Name = "txtToMV";
            this.txtToMV.ScaleDivision = 0M;
            this.txtToMV.ScaleMultiple = 0M;
            this.txtToMV.Size = new System.Drawing.Size(240, 0x18);
            this.txtToMV.parentControl = this;
            this.txtToMV.TabIndex = 0x23;
            this.txtToMV.Text = "";
            this.txtFromMV.AllowDrop = true;
            this.txtFromMV.BackColor = System.Drawing.Color.White;
            this.txtFromMV.Location = new System.Drawing.Point(0x90, 0x20);
            this.txtFromMV.Name = "txtFromMV";
            this.txtFromMV.ScaleDivision = 0M;
            this.txtFromMV.ScaleMultiple = 0M;
            this.txtFromMV.Size = new System.Drawing.Size(240, 0x18);
            this.txtFromMV.parentControl = this;
            this.txtFromMV.TabIndex = 0x1f;
            this.txtFromMV.Text = "";
            this.txtAlertPercentage.Location = new System.Drawing.Point(0x90, 0x63);
            this.txtAlertPercentage.Name = "txtAlertPercentage";
            this.txtAlertPercentage.ScaleDivision = 0M;
            this.txtAlertPercentage.ScaleMultiple = 0M;
            this.txtAlertPercentage.Size = new System.Drawing.Size(240, 0x18);
            this.txtAlertPercentage.parentControl = this;
            this.txtAlertPercentage.TabIndex = 0x21;
            this.txtAlertPercentage.Text = "";
            this.uiLabel3.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel3.ForeColor = System.Drawing.Color.Black;
            this.uiLabel3.Location = new System.Drawing.Point(0x10, 0x63);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(0x78, 0x18);
            this.uiLabel3.parentControl = this;
            this.uiLabel3.TabIndex = 0x22;
            this.uiLabel3.Text = "超限阈值百分比(10%):";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel2.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel2.ForeColor = System.Drawing.Color.Black;
            this.uiLabel2.Location = new System.Drawing.Point(8, 0x44);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(0x80, 0x17);
            this.uiLabel2.parentControl = this;
            this.uiLabel2.TabIndex = 0x20;
            this.uiLabel2.Text = "筛选资产上限:";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.ForeColor = System.Drawing.Color.Black;
            this.uiLabel1.Location = new System.Drawing.Point(8, 0x1a);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(0x80, 0x1a);
            this.uiLabel1.parentControl = this;
            this.uiLabel1.TabIndex = 0x1c;
            this.uiLabel1.Text = "筛选资产下限:";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(0x18, 0xc0);
            this.btnOK.Name = "btnOK";
            this.btnOK.parentControl = this;
            this.btnOK.Size = new System.Drawing.Size(0x60, 0x18);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(0x148, 0xc0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.parentControl = this;
            this.btnCancel.Size = new System.Drawing.Size(0x60, 0x18);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.dsSetting = new DSProductPositionSummarySetting();
            base.Controls.Add(this.uiGroupBox2);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.ClientSize = new System.Drawing.Size(0x198, 0xe0);
            base.Name = "ViewProductPositionSummarySetting";
            this.uiGroupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }


        /// <summary>
        /// Only row 0 is shown, and extra rows are ignored. Any exception is swallowed, leaving
        /// whatever the boxes already held.
        /// </summary>
        public void setDataSet(DSProductPositionSummarySetting a_setting)
        {
            try
            {
                dsSetting.CopyDataSet(a_setting);

                if (this.dsSetting.product_position_summary_setting.Count > 0)
                {
                    Int64 _min = this.dsSetting.product_position_summary_setting[0].FROM_MV;

                    Int64 _max = this.dsSetting.product_position_summary_setting[0].TO_MV;

                    // MinValue and MaxValue mean no bound and show as an empty box; any other
                    // value is divided by 100000000, so 250000000 shows as 2.5.
                    if (_min != Int64.MinValue && _min != Int64.MaxValue && _min != long.MaxValue)
                        txtFromMV.Text = (_min / 100000000M).ToString();
                    else
                        txtFromMV.Text = "";
                    
                    // An upper bound of long.MaxValue, which OK stores for an empty box, comes
                    // back here as an empty box.
                    if (_max != Int64.MinValue && _max != Int64.MaxValue && _max != long.MaxValue)
                        txtToMV.Text = (_max / 100000000M).ToString();
                    else
                        txtToMV.Text = "";
                }
            }
            catch
            {
            }
        }
    }
}
