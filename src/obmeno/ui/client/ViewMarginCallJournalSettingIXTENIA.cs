/*
 * Dialog that edits one row of margin-call journal settings held in dsSetting. setDataSet fills
 * the boxes and check boxes from row 0 of the given settings, and initializeUI picks which
 * controls show from the three flags. btnOK_Click reads the boxes back, converts and cross-checks
 * them, and rewrites dsSetting with a single row that getDataSet returns. Empty boxes stand for
 * unset values, coded as long.MaxValue or long.MinValue, and reverse mode stores the warning level
 * as the inverse of the ratio typed in txtShowRatio. Inconsistent or unreadable input only shows a
 * message and leaves the dialog open.
 */
namespace obmeno.ui.client
{
    using lib.core;
    using lib.ui.control;
    using lib.util;
    using obmeno.order;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Filter dialog for the margin-call journal. The three flags must be set before initializeUI
    /// runs and before OK is pressed, because both read them.
    /// </summary>
    public class ViewMarginCallJournalSettingIXTENIA : UIView
    {
        /// <summary>
        /// Backs reverseMarginRatio. initializeUI, setDataSet and btnOK_Click all read it, so it
        /// changes the label text as well as how WARN_LEVER maps to txtShowRatio.
        /// </summary>
        protected bool _reverseMarginRatio;
        /// <summary>
        /// Backs newAccTypeFilterEnabled: it shows uiCheckBox1 and lets btnOK_Click write bit 0 of
        /// the filter word; with it off that bit stays 0.
        /// </summary>
        protected bool _newAccTypeFilterEnabled;
        /// <summary>
        /// Backs newMarginRatioFilterEnabled: it swaps the txtShowRatio layout for the new filter
        /// controls and gates bit 1 of the filter word. This flag, the account-type flag or reverse
        /// mode turns on the SETTING_PERCENT rescale in btnOK_Click.
        /// </summary>
        protected bool _newMarginRatioFilterEnabled;
        private IContainer components;
        protected UIButton btnCancel;
        protected UIButton btnOK;
        /// <summary>
        /// Holds the single settings row that btnOK_Click writes and setDataSet fills; getDataSet
        /// hands out this same object.
        /// </summary>
        protected DSMarginCallJournalSetting dsSetting;
        protected UILabel uiLabel1;
        protected UINumericTextBox txtShowRatio;
        protected UILabel uiLabel2;
        protected UILabel uiLabel3;
        protected UILabel uiLabel4;
        protected UILabel uiLabel5;
        /// <summary>
        /// Read into num, scaled by mu.scaleValue with 8 places, on OK; setDataSet fills it from
        /// DETAIL_LEVER.
        /// </summary>
        protected UINumericTextBox uiNumericTextBox1;
        /// <summary>
        /// Read into num2 the same way on OK; in reverse mode that value then moves to num3.
        /// setDataSet fills it from WARN_LEVER.
        /// </summary>
        protected UINumericTextBox uiNumericTextBox2;
        protected UICheckBox uiCheckBox1;
        protected UILabel uiLabel6;
        protected UILabel uiLabel7;
        /// <summary>
        /// Read into num3 on OK, where reverse mode overwrites it; setDataSet fills it from
        /// LIQ_LEVER only in reverse mode.
        /// </summary>
        protected UINumericTextBox txtWorseInitMarginRatio;
        protected UILabel uiLabel8;
        protected UILabel uiLabel9;
        protected UICheckBox uiCheckBox2;
        /// <summary>
        /// Read into num5, the cash level, which is converted when uiCheckBox3 is checked.
        /// </summary>
        protected UINumericTextBox txtShowCash;
        protected UILabel uiLabel10;
        protected UICheckBox uiCheckBox3;
        protected UILabel uiLabel11;
        protected UINumericTextBox uiNumericTextBox3;
        protected UILabel uiLabel12;
        protected UILabel uiLabel13;

        /// <summary>
        /// Only builds the controls; setting the flags, calling initializeUI and loading settings
        /// through setDataSet are left to the caller.
        /// </summary>
        public ViewMarginCallJournalSettingIXTENIA()
        {
            this.InitializeComponent();
            // Replaces the Name set in InitializeComponent only when Define.CSDEBUG is on.
            if (Define.CSDEBUG)
            {
                base.Name = "ViewMarginCallJournalSetting";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult or writing to dsSetting.
            base.Close();
        }

        /// <summary>
        /// Reads the boxes, derives the stored values num to num10, runs three ordering checks in
        /// turn, and writes the row and sets DialogResult only when all of them pass.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // long.MaxValue marks an unset value, except for num2, where long.MinValue does.
                // num7 defaults to 100 and num6 starts with no filter bits.
                long num = 0x7fffffffffffffffL;
                long num2 = -9223372036854775808L;
                long num3 = 0x7fffffffffffffffL;
                long num4 = 0x7fffffffffffffffL;
                long num5 = 0x7fffffffffffffffL;
                long num6 = 0L;
                long num7 = 100L;
                long num8 = 0L;
                double num9 = 0.0;
                double num10 = 0.0;
                // Empty text skips the parse, so the value keeps its unset marker.
                if (this.uiNumericTextBox1.txtValue.Text != "")
                {
                    // Thousands separators are stripped before scaling, so "1,000" reads as 1000.
                    num = mu.Safe_Int64(mu.scaleValue(this.uiNumericTextBox1.txtValue.Text.Replace(",", ""), 8));
                }
                if (this.uiNumericTextBox2.txtValue.Text != "")
                {
                    num2 = mu.Safe_Int64(mu.scaleValue(this.uiNumericTextBox2.txtValue.Text.Replace(",", ""), 8));
                }
                // Unlike the first two boxes, the remaining ones are not scaled: getValue is read
                // as a double and the Int64 cast drops any fraction, so 12.9 becomes 12.
                if (this.txtWorseInitMarginRatio.txtValue.Text != "")
                {
                    num3 = (Int64)mu.Safe_Double(this.txtWorseInitMarginRatio.getValue());
                }
                if (this.txtShowRatio.txtValue.Text != "")
                {
                    num4 = (Int64)mu.Safe_Double(this.txtShowRatio.getValue());
                }
                if (this.txtShowCash.txtValue.Text != "")
                {
                    num5 = (Int64)mu.Safe_Double(this.txtShowCash.getValue());
                }
                if (this.uiNumericTextBox3.txtValue.Text != "")
                {
                    num7 = (Int64)mu.Safe_Double(this.uiNumericTextBox3.getValue());
                }
                // In reverse mode the boxes swap roles: num3 takes the entered num2, and num2
                // becomes the rounded inverse of num4. Example: num4 of 125 gives 10000 / 125 =
                // 80.
                if (this._reverseMarginRatio)
                {
                    if (num2 != -9223372036854775808L)
                    {
                        num3 = num2;
                    }
                    else
                    {
                        num3 = 0x7fffffffffffffffL;
                    }
                    if (num4 != 0x7fffffffffffffffL)
                    {
                        // A zero ratio maps to unset instead of being divided into 10000.
                        if (num4 == 0L)
                        {
                            num2 = -9223372036854775808L;
                        }
                        else
                        {
                            // Math.Round uses its default round-half-to-even here, so num4 of 4000
                            // gives 10000 / 4000 = 2.5, which becomes 2.
                            num2 = (Int64)Math.Round((double)(10000.0 / ((double)num4)));
                        }
                    }
                    else
                    {
                        num2 = -9223372036854775808L;
                    }
                }
                else if (num2 != -9223372036854775808L)
                {
                    // Outside reverse mode whatever txtShowRatio held is discarded: num4 mirrors
                    // num2, or is unset along with it.
                    num4 = num2;
                }
                else
                {
                    num4 = 0x7fffffffffffffffL;
                }
                // With num2 unset, num3 and num4 are forced to unset too, so the two ordering
                // checks below always pass.
                if (num2 == -9223372036854775808L)
                {
                    num3 = 0x7fffffffffffffffL;
                    num4 = 0x7fffffffffffffffL;
                }
                // Bit 0 of num6 follows uiCheckBox1 and bit 1 follows uiCheckBox2. Each bit is
                // touched only when its feature flag is on. setDataSet reads the same bits back.
                if (this._newAccTypeFilterEnabled)
                {
                    if (this.uiCheckBox1.Checked)
                    {
                        num6 |= (Int64)1L;
                    }
                    else
                    {
                        num6 &= (Int64)0xfffffffeL;
                    }
                }
                if (this._newMarginRatioFilterEnabled)
                {
                    if (this.uiCheckBox2.Checked)
                    {
                        num6 |= (Int64)2L;
                    }
                    else
                    {
                        num6 &= (Int64)0xfffffffdL;
                    }
                }
                // When uiCheckBox3 is checked, num8 is 1 and the cash level is stored as
                // 10000000000 minus the scaled value, clamped at zero. Example: a scaled value of
                // 2500000000 is stored as 7500000000. setDataSet reverses this when bit 0 of the
                // stored value is set.
                if (this.uiCheckBox3.Checked)
                {
                    num8 = 1L;
                    num5 = ((Int64)10000000000L) - mu.Safe_Int64(mu.scaleValue(mu.Safe_String(num5), 8));
                    if (num5 < 0L)
                    {
                        num5 = 0L;
                    }
                }
                else
                {
                    num8 = 0L;
                }
                // This check applies only when both thresholds are set. Each failing check shows a
                // message and leaves the dialog open without touching the data set.
                if ((num < num2) && ((num != 0x7fffffffffffffffL) && (num2 != -9223372036854775808L)))
                {
                    mu.UIMessageBox("明细阈值不能小于追保阈值！", "证券统一交易系统(SECM Trader)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((num3 < num5) && (num5 != 0x7fffffffffffffffL))
                {
                    mu.UIMessageBox("最差初始保证金比水位值不能小于保证金比例水位值！", "证券统一交易系统(SECM Trader)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (num3 < num4)
                {
                    mu.UIMessageBox("最差初始保证金比假如经纪人不能小于滑点比例水位！", "证券统一交易系统(SECM Trader)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // num9 and num10 stay 0 when both thresholds are unset.
                    if ((num != 0x7fffffffffffffffL) || (num2 != -9223372036854775808L))
                    {
                        // num9 is 10000 over the larger of num and -num2, to two places. Example:
                        // num 400 and num2 100 give 10000 / 400 = 25.
                        num9 = mu.division(10000.0, (double)((num > -num2) ? num : -num2), 2);
                        // True when any of the three flags is on.
                        if ((this.reverseMarginRatio || this.newMarginRatioFilterEnabled) || (this.newMarginRatioFilterEnabled || this.newAccTypeFilterEnabled))
                        {
                            // SETTING_PERCENT defaults to "0", and zero skips the rescale.
                            // Example: 50 gives a step of 10000 / 50 = 200, so a base of 600 makes
                            // num10 3 and num9 3333.33 before conversion.
                            long num11 = mu.Safe_Int64(mu.Safe_Double(ClientFacade.getInstance().getPubPara("SETTING_PERCENT", "0")));
                            if ((num2 != -9223372036854775808L) && (num11 != 0L))
                            {
                                num10 = mu.division((double)((num >= -num2) ? num : -num2), mu.division(10000.0, (double)num11, 2), 0);
                                num9 = mu.division(10000.0, num10, 2);
                            }
                        }
                    }
                    // Clearing first keeps exactly one settings row, and AcceptChanges leaves it
                    // in the unchanged state. DialogResult is set only after the row is written.
                    this.dsSetting.tbl_position_setting.Clear();
                    this.dsSetting.tbl_position_setting.Addtbl_position_settingRow(num, num2, num3, num6, num7, num8, mu.Safe_Int64(num10), num4, mu.Safe_Int64(num9), num5);
                    this.dsSetting.tbl_position_setting.AcceptChanges();
                    base.DialogResult = DialogResult.OK;
                }
            }
            catch
            {
                // Any conversion failure lands here, shows a message and keeps the dialog open.
                mu.UIMessageBox("请输入有效的数值！", "证券统一交易系统(SECM Trader)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        /// <summary>
        /// Returns the dialog's own data set, not a copy.
        /// </summary>
        public DSMarginCallJournalSetting getDataSet()
        {
            return this.dsSetting;
        }

        /// <summary>
        /// Lays out every control at fixed positions. txtShowRatio starts hidden, and initializeUI
        /// then sets the visibility of it and of the other flag-dependent controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.dsSetting = new DSMarginCallJournalSetting();
            this.uiLabel1 = new UILabel();
            this.txtShowRatio = new UINumericTextBox();
            this.uiLabel2 = new UILabel();
            this.uiLabel3 = new UILabel();
            this.uiLabel4 = new UILabel();
            this.uiLabel5 = new UILabel();
            this.uiNumericTextBox1 = new UINumericTextBox();
            this.uiNumericTextBox2 = new UINumericTextBox();
            this.btnCancel = new UIButton();
            this.btnOK = new UIButton();
            this.uiCheckBox1 = new UICheckBox();
            this.uiLabel6 = new UILabel();
            this.uiLabel7 = new UILabel();
            this.txtWorseInitMarginRatio = new UINumericTextBox();
            this.uiLabel8 = new UILabel();
            this.uiLabel9 = new UILabel();
            this.uiCheckBox2 = new UICheckBox();
            this.txtShowCash = new UINumericTextBox();
            this.uiLabel10 = new UILabel();
            this.uiCheckBox3 = new UICheckBox();
            this.uiLabel11 = new UILabel();
            this.uiNumericTextBox3 = new UINumericTextBox();
            this.uiLabel12 = new UILabel();
            this.uiLabel13 = new UILabel();
            base.SuspendLayout();
            this.uiLabel1.BackColor = Color.Transparent;
            this.uiLabel1.ForeColor = Color.Black;
            this.uiLabel1.Location = new Point(8, 0x30);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(0x88, 0x18);
            this.uiLabel1.parentControl = this;
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.TabStop = false;
            this.uiLabel1.Text = "明细计数器阈值:";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleRight;
            this.txtShowRatio.BackColor = Color.White;
            this.txtShowRatio.Location = new Point(0x98, 0x30);
            this.txtShowRatio.Name = "txtShowRatio";
            this.txtShowRatio.Size = new Size(0x90, 0x18);
            this.txtShowRatio.parentControl = this;
            this.txtShowRatio.TabIndex = 2;
            this.txtShowRatio.Visible = false;
            this.txtShowRatio.TextChanged += new EventHandler(this.txtShowRatio_TextChanged);
            this.uiLabel2.BackColor = Color.Transparent;
            this.uiLabel2.ForeColor = Color.Black;
            this.uiLabel2.Location = new Point(0x24, 0x100);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(0x64, 0x18);
            this.uiLabel2.parentControl = this;
            this.uiLabel2.TabIndex = 3;
            this.uiLabel2.TabStop = false;
            this.uiLabel2.Text = "追保阈值:";
            this.uiLabel3.BackColor = Color.Transparent;
            this.uiLabel3.ForeColor = SkinManager.getLabelForeColor();
            this.uiLabel3.Location = new Point(0x24, 0x1b0);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(0x64, 0x18);
            this.uiLabel3.parentControl = this;
            this.uiLabel3.TabIndex = 4;
            this.uiLabel3.TabStop = false;
            this.uiLabel3.Text = "强平阈值:";
            this.uiLabel4.BackColor = Color.Transparent;
            this.uiLabel4.ForeColor = SkinManager.getLabelForeColor();
            this.uiLabel4.Location = new Point(0x24, 0xb4);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(0x64, 0x18);
            this.uiLabel4.parentControl = this;
            this.uiLabel4.TabIndex = 6;
            this.uiLabel4.TabStop = false;
            this.uiLabel4.Text = "显示比例:";
            this.uiLabel5.Location = new Point(0x3c, 0x2a);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new Size(0x1fc, 0x18);
            this.uiLabel5.parentControl = this;
            this.uiLabel5.TabIndex = 7;
            this.uiLabel5.TabStop = true;
            this.uiLabel5.Text = "如果这个数字具有特定的数学逻辑，请设置该数字";
            this.uiNumericTextBox1.BackColor = Color.White;
            this.uiNumericTextBox1.Location = new Point(0x6c, 0x100);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.Size = new Size(0x174, 0x18);
            this.uiNumericTextBox1.parentControl = this;
            this.uiNumericTextBox1.TabIndex = 3;
            this.uiNumericTextBox1.GotFocus += new EventHandler(this.UINumericTextBox_GotFocus);
            this.uiNumericTextBox2.BackColor = Color.White;
            this.uiNumericTextBox2.Location = new Point(0x6c, 0x1b0);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.Size = new Size(0x174, 0x18);
            this.uiNumericTextBox2.parentControl = this;
            this.uiNumericTextBox2.TabIndex = 4;
            this.uiNumericTextBox2.GotFocus += new EventHandler(this.UINumericTextBox_GotFocus);
            this.btnCancel.ForeColor = SkinManager.getButtonForeColor();
            this.btnCancel.Location = new Point(0x138, 0x208);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x5c, 0x20);
            this.btnCancel.parentControl = this;
            this.btnCancel.TabIndex = 0x11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.ForeColor = SkinManager.getButtonForeColor();
            this.btnOK.Location = new Point(20, 0x208);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x5c, 0x20);
            this.btnOK.parentControl = this;
            this.btnOK.TabIndex = 0x10;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.uiCheckBox1.ForeColor = SkinManager.getCheckBoxForeColor();
            this.uiCheckBox1.Location = new Point(0x18, 0x88);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Size = new Size(0x1bc, 24);
            this.uiCheckBox1.parentControl = this;
            this.uiCheckBox1.TabIndex = 0;
            this.uiCheckBox1.Text = "组合保证金体系";
            this.uiLabel6.BackColor = Color.Transparent;
            this.uiLabel6.ForeColor = Color.Black;
            this.uiLabel6.Location = new Point(0x3c, 0xc6);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new Size(0x1fc, 0x18);
            this.uiLabel6.parentControl = this;
            this.uiLabel6.TabIndex = 11;
            this.uiLabel6.TabStop = true;
            this.uiLabel6.Text = "如果这个数字具有特定的数学逻辑，请设置该数字";
            this.uiLabel7.BackColor = Color.Transparent;
            this.uiLabel7.ForeColor = Color.Black;
            this.uiLabel7.Location = new Point(0x24, 250);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new Size(0x64, 0x18);
            this.uiLabel7.parentControl = this;
            this.uiLabel7.TabIndex = 12;
            this.uiLabel7.TabStop = false;
            this.uiLabel7.Text = "最差初始保证金比:";
            this.txtWorseInitMarginRatio.BackColor = Color.White;
            this.txtWorseInitMarginRatio.Location = new Point(0x88, 250);
            this.txtWorseInitMarginRatio.Name = "txtWorseInitMarginRatio";
            this.txtWorseInitMarginRatio.Size = new Size(0x178, 0x18);
            this.txtWorseInitMarginRatio.parentControl = this;
            this.txtWorseInitMarginRatio.TabIndex = 1;
            this.txtWorseInitMarginRatio.GotFocus += new EventHandler(this.UINumericTextBox_GotFocus);
            this.uiLabel8.BackColor = Color.Transparent;
            this.uiLabel8.ForeColor = Color.Black;
            this.uiLabel8.Location = new Point(0x20, 0xe2);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new Size(0x20c, 0x18);
            this.uiLabel8.parentControl = this;
            this.uiLabel8.TabIndex = 14;
            this.uiLabel8.TabStop = false;
            this.uiLabel8.Text = "保证金比例追保阈值倒数出现时,表明用户企图设定保证金比率为追保阈值";
            this.uiLabel9.BackColor = Color.Transparent;
            this.uiLabel9.ForeColor = Color.Black;
            this.uiLabel9.Location = new Point(0x24, 0x20c);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new Size(320, 0x18);
            this.uiLabel9.parentControl = this;
            this.uiLabel9.TabIndex = 15;
            this.uiLabel9.TabStop = false;
            this.uiLabel9.Text = "最差的初始保证金比率,不可以高于强平阈值:";
            this.uiCheckBox2.ForeColor = Color.Black;
            this.uiCheckBox2.Location = new Point(0x18, 0x8d);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Size = new Size(0x1bc, 24);
            this.uiCheckBox2.parentControl = this;
            this.uiCheckBox2.TabIndex = 1;
            this.uiCheckBox2.Text = "新版本保证金比例位置";
            this.txtShowCash.BackColor = Color.White;
            this.txtShowCash.Location = new Point(0x88, 0xc4);
            this.txtShowCash.Name = "txtShowCash";
            this.txtShowCash.Size = new Size(0x178, 0x18);
            this.txtShowCash.parentControl = this;
            this.txtShowCash.TabIndex = 2;
            this.uiLabel10.BackColor = Color.Transparent;
            this.uiLabel10.ForeColor = Color.Black;
            this.uiLabel10.Location = new Point(36, 200);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new Size(0x64, 0x18);
            this.uiLabel10.parentControl = this;
            this.uiLabel10.TabIndex = 0x16;
            this.uiLabel10.TabStop = false;
            this.uiLabel10.Text = "可用资金水位:";
            this.uiCheckBox3.ForeColor = Color.Black;
            this.uiCheckBox3.Location = new Point(0x18, 0xa2);
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Size = new Size(0x1bc, 24);
            this.uiCheckBox3.parentControl = this;
            this.uiCheckBox3.TabIndex = 0x17;
            this.uiCheckBox3.Text = "以占用资金计数";
            this.uiLabel11.ForeColor = Color.Black;
            this.uiLabel11.Location = new Point(0x3c, 0x130);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new Size(0x1f8, 0x18);
            this.uiLabel11.parentControl = this;
            this.uiLabel11.TabIndex = 0x1a;
            this.uiLabel11.Text = "追保修改计数器时,建议保持和新模式保证金比例一致";
            this.uiNumericTextBox3.BackColor = Color.White;
            this.uiNumericTextBox3.Location = new Point(0x6c, 0x10c);
            this.uiNumericTextBox3.Name = "uiNumericTextBox3";
            this.uiNumericTextBox3.Size = new Size(0x174, 0x18);
            this.uiNumericTextBox3.parentControl = this;
            this.uiNumericTextBox3.TabIndex = 3;
            this.uiNumericTextBox3.GotFocus += new EventHandler(this.UINumericTextBox_GotFocus);
            this.uiLabel12.ForeColor = Color.Black;
            this.uiLabel12.Location = new Point(0x24, 0x10e);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new Size(0x40, 0x18);
            this.uiLabel12.parentControl = this;
            this.uiLabel12.TabIndex = 0x19;
            this.uiLabel12.Text = "滑点水位:";
            this.uiLabel13.BackColor = Color.Transparent;        
            this.uiLabel13.ForeColor = Color.Black;
            this.uiLabel13.Location = new Point(0x128, 0xc6);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new Size(0x38, 0x18);
            this.uiLabel13.parentControl = this;
            this.uiLabel13.TabIndex = 0x1b;
            this.uiLabel13.TabStop = false;
            this.uiLabel13.Text = "%";
            this.uiLabel13.TextAlign = ContentAlignment.MiddleLeft;
            base.Controls.Add(this.uiLabel13);
            base.Controls.Add(this.uiLabel12);
            base.Controls.Add(this.uiNumericTextBox3);
            base.Controls.Add(this.uiLabel11);
            base.Controls.Add(this.uiCheckBox3);
            base.Controls.Add(this.txtShowCash);
            base.Controls.Add(this.uiLabel10);
            base.Controls.Add(this.uiCheckBox2);
            base.Controls.Add(this.uiLabel9);
            base.Controls.Add(this.uiLabel8);
            base.Controls.Add(this.txtWorseInitMarginRatio);
            base.Controls.Add(this.uiLabel7);
            base.Controls.Add(this.uiLabel6);
            base.Controls.Add(this.uiCheckBox1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.uiNumericTextBox2);
            base.Controls.Add(this.uiNumericTextBox1);
            base.Controls.Add(this.uiLabel5);
            base.Controls.Add(this.uiLabel4);
            base.Controls.Add(this.uiLabel3);
            base.Controls.Add(this.uiLabel2);
            base.Controls.Add(this.txtShowRatio);
            base.Controls.Add(this.uiLabel1);
            base.Name = "ViewMarginCallJournalSettingIXTENIA";
            base.Size = new Size(0x0194, 0x0250);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Must run after the three flags are set. When the new margin ratio flag is on,
        /// txtShowRatio, uiLabel4 and uiLabel5 are hidden and the other filter controls are shown.
        /// </summary>
        public override void initializeUI()
        {
            // Reverse mode only changes this label's text; the visibility below depends on the
            // other two flags.
            if (this._reverseMarginRatio)
            {
                this.uiLabel4.Text = "初始保证金比:";
            }
            this.uiLabel6.Visible = this.newMarginRatioFilterEnabled;
            this.uiLabel8.Visible = this.newMarginRatioFilterEnabled;
            // uiCheckBox1 is the only control that follows newAccTypeFilterEnabled.
            this.uiCheckBox1.Visible = this.newAccTypeFilterEnabled;
            this.uiCheckBox2.Visible = this.newMarginRatioFilterEnabled;
            this.txtWorseInitMarginRatio.Visible = this.newMarginRatioFilterEnabled;
            this.uiLabel7.Visible = this.newMarginRatioFilterEnabled;
            this.uiLabel9.Visible = this.newMarginRatioFilterEnabled;
            this.txtShowRatio.Visible = !this.newMarginRatioFilterEnabled;
            this.uiLabel4.Visible = !this.newMarginRatioFilterEnabled;
            this.uiLabel5.Visible = !this.newMarginRatioFilterEnabled;
            this.txtShowCash.Visible = this.newMarginRatioFilterEnabled;
            this.uiLabel10.Visible = this.newMarginRatioFilterEnabled;
            this.uiCheckBox3.Visible = this.newMarginRatioFilterEnabled;
            this.uiNumericTextBox3.Visible = this.newMarginRatioFilterEnabled;
            this.uiLabel12.Visible = this.newMarginRatioFilterEnabled;
            this.uiLabel11.Visible = this.newMarginRatioFilterEnabled;
            this.uiLabel13.Visible = this.newMarginRatioFilterEnabled;
        }

        /// <summary>
        /// Copies the given settings in and fills the controls from row 0 only. An empty table
        /// leaves every box at its unset default. Errors are swallowed without a message.
        /// </summary>
        public void setDataSet(DSMarginCallJournalSetting a_setting)
        {
            try
            {
                this.dsSetting.CopyDataSet(a_setting);
                // These defaults match the unset values used by btnOK_Click. FILTER and
                // CASH_FILTER start at 0, so an empty table clears all three check boxes.
                Int64 num = 0x7fffffffffffffffL;
                Int64 num2 = -9223372036854775808L;
                Int64 num3 = 0x7fffffffffffffffL;
                Int64 num4 = 0L;
                Int64 num5 = 0L;
                if (this.dsSetting.tbl_position_setting.Count > 0)
                {
                    num = this.dsSetting.tbl_position_setting[0].DETAIL_LEVER;
                    num2 = this.dsSetting.tbl_position_setting[0].WARN_LEVER;
                    num3 = this.dsSetting.tbl_position_setting[0].LIQ_LEVER;
                    num4 = this.dsSetting.tbl_position_setting[0].FILTER;
                    num5 = this.dsSetting.tbl_position_setting[0].CASH_FILTER;
                }
                // Reverse mode shows the inverse of WARN_LEVER as a value truncated to two places.
                // Example: 80 gives (int)(10000 / 80) = 125, shown as 1.25.
                if (this._reverseMarginRatio)
                {
                    if (num3 != 0x7fffffffffffffffL)
                    {
                        // LIQ_LEVER is shown as stored, with no rescaling.
                        this.txtWorseInitMarginRatio.Text = ((double)num3).ToString();
                    }
                    else
                    {
                        this.txtWorseInitMarginRatio.Text = "";
                    }
                    // long.MinValue is folded into long.MaxValue here, so one test below covers
                    // both unset forms.
                    if (num2 == -9223372036854775808L)
                    {
                        num2 = 0x7fffffffffffffffL;
                    }
                    if (num2 != 0x7fffffffffffffffL)
                    {
                        this.txtShowRatio.Text = (((int)(10000.0 / ((double)num2))) / 100.0).ToString();
                    }
                    else
                    {
                        this.txtShowRatio.Text = "";
                    }
                }
                else
                {
                    // Outside reverse mode WARN_LEVER is shown in txtShowRatio as stored.
                    if (num2 != -9223372036854775808L)
                    {
                        this.txtShowRatio.Text = num2.ToString();
                    }
                    else
                    {
                        this.txtShowRatio.Text = "";
                    }
                    // Outside reverse mode LIQ_LEVER is never shown, because this box is always
                    // cleared.
                    this.txtWorseInitMarginRatio.Text = "";
                }
                // Bit 0 of CASH_FILTER drives uiCheckBox3. When that bit is set, the shown value
                // is 10000000000 minus the stored one, the reverse of btnOK_Click. A zero value
                // leaves the box unchecked.
                if (num5 != 0L)
                {
                    // Only bit 0 decides the check, so a non-zero value with bit 0 clear is shown
                    // unchanged.
                    this.uiCheckBox3.Checked = (Int64)(((UInt64)1L) & ((UInt64)num5)) == 1L;
                    if (this.uiCheckBox3.Checked)
                    {
                        num5 = ((Int64)10000000000L) - num5;
                    }
                }
                else
                {
                    this.uiCheckBox3.Checked = false;
                }
                if (num != 0x7fffffffffffffffL)
                {
                    this.uiNumericTextBox1.Text = ((double)num).ToString();
                }
                else
                {
                    this.uiNumericTextBox1.Text = "";
                }
                // Both unset forms leave the box empty: long.MinValue directly, and in reverse
                // mode the long.MaxValue it was folded into.
                if ((num2 != -9223372036854775808L) && !(this._reverseMarginRatio && (num2 == 0x7fffffffffffffffL)))
                {
                    this.uiNumericTextBox2.Text = ((double)num2).ToString();
                }
                else
                {
                    this.uiNumericTextBox2.Text = "";
                }
                // Bit 0 of FILTER maps to uiCheckBox1 and bit 1 to uiCheckBox2, matching the bits
                // written by btnOK_Click.
                this.uiCheckBox1.Checked = (Int64)(((UInt64)1L) & ((UInt64)num4)) == 1L;
                // Cleared first so that a check left from an earlier call does not survive when
                // bit 1 is clear.
                this.uiCheckBox2.Checked = false;
                if ((Int64)(((UInt64)2L) & ((UInt64)num4)) == 2L)
                {
                    this.uiCheckBox2.Checked = true;
                }
                // A zero cash level leaves txtShowCash as it was.
                if (num5 != 0)
                {
                    this.txtShowCash.Text = num5.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Read each time initializeUI, setDataSet or btnOK_Click runs, so a later change does not
        /// update controls those calls have already set.
        /// </summary>
        public bool reverseMarginRatio
        {
            set
            {
                this._reverseMarginRatio = value;
            }
            get
            {
                return this._reverseMarginRatio;
            }
        }

        /// <summary>
        /// Read by initializeUI for uiCheckBox1's visibility and by btnOK_Click for bit 0 and the
        /// rescale condition.
        /// </summary>
        public bool newAccTypeFilterEnabled
        {
            set
            {
                this._newAccTypeFilterEnabled = value;
            }
            get
            {
                return this._newAccTypeFilterEnabled;
            }
        }

        /// <summary>
        /// Read by initializeUI for the layout and by btnOK_Click for bit 1 and the rescale
        /// condition.
        /// </summary>
        public bool newMarginRatioFilterEnabled
        {
            set
            {
                this._newMarginRatioFilterEnabled = value;
            }
            get
            {
                return this._newMarginRatioFilterEnabled;
            }
        }

        private void txtShowRatio_TextChanged(object sender, EventArgs e)
        {
        }
    }


}
