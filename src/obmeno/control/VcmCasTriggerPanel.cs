/*
 * Displays a price band (lower, reference and upper), a one-sided imbalance quantity and a
 * start/end period in a three-row table of labels. The public methods combine the private Show
 * methods. TriggerRealTimeVcm shows the prices, a fixed buy-side imbalance of "100" and the
 * period. ShowCas shows the prices and a caller-given imbalance, and LoadVcmTime updates only the
 * period. Prices arrive as strings, are parsed as Decimal and are re-rendered with three decimals;
 * an upper price of zero hides the price labels instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using lib.ui.control;

namespace obmeno.control
{
    public class VcmCasTriggerPanel : UIView
    {
        /// <summary>
        /// Set in the static constructor to "0.000", so "12.5" is shown as "12.500" and "7" as
        /// "7.000".
        /// </summary>
        private static string DEFAULT_PRICE_FORMAT;

        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
        private System.Windows.Forms.Label mLabelMatchedUpperTitle;
        private System.Windows.Forms.Label mLabelMatchedUpper;
        private System.Windows.Forms.Label mLabelUpperPriceTitle;
        private System.Windows.Forms.Label mLabelUpperPrice;
        private System.Windows.Forms.Label mLabelRefPriceTitle;
        private System.Windows.Forms.Label mLabelRefPrice;
        private System.Windows.Forms.Label mLabelLowerPriceTitle;
        private System.Windows.Forms.Label mLabelLowerPrice;
        private System.Windows.Forms.Label mLabelMatchedLowerTitle;
        private System.Windows.Forms.Label mLabelMatchedLower;
        private System.Windows.Forms.Label mLabelPeriodTitle;
        private System.Windows.Forms.Label mLabelVcmStartTime;
        private System.Windows.Forms.Label mLabelVcmEndTime;

        static VcmCasTriggerPanel()
        {
            DEFAULT_PRICE_FORMAT = "0.000";
        }

        public VcmCasTriggerPanel()
        {
            InitializeComponent();
        }

        public void TriggerRealTimeVcm(string lowerPrice, string refPrice,
            string upperPrice, DateTime startTime, DateTime endTime)
        {
            ShowPriceRange(lowerPrice, refPrice, upperPrice);
            ShowImbalance("B", "100");
            ShowVcmPeriod(startTime, endTime);
        }

        public void LoadVcmTime(DateTime startTime, DateTime endTime)
        {
            ShowVcmPeriod(startTime, endTime);
        }

        public void ShowCas(string lowerPrice, string refPrice,
            string upperPrice, string imbalSide, string imbalQty)
        {
            ShowPriceRange(lowerPrice, refPrice, upperPrice);
            ShowImbalance(imbalSide, imbalQty);
        }

        /// <summary>
        /// ShowImbalance resets both colors to this.ForeColor when given an empty side, so call
        /// this again after such a reset.
        /// </summary>
        public void setBuySellColor(Color buyColor, Color sellColor)
        {
            mLabelMatchedUpper.ForeColor = buyColor;
            mLabelMatchedLower.ForeColor = sellColor;
        }

        private void ShowPriceRange(string lowerPrice, string refPrice,
            string upperPrice)
        {
            // Parsing uses the current culture; a null or non-numeric upper price throws. A zero
            // such as "0" or "0.00" hides all three value labels and leaves their old text in
            // place.
            if (Decimal.Parse(upperPrice) == 0)
            {
                DisplayPriceRange(false);
                return;
            }

            // Restores the labels that an earlier zero upper price hid.
            if (!mLabelUpperPrice.Visible)
            {
                DisplayPriceRange(true);
            }

            // Lower and reference prices are parsed only here, so a bad value throws after
            // visibility has already been changed.
            mLabelLowerPrice.Text = Decimal.Parse(lowerPrice).ToString(DEFAULT_PRICE_FORMAT);
            mLabelRefPrice.Text = Decimal.Parse(refPrice).ToString(DEFAULT_PRICE_FORMAT);
            mLabelUpperPrice.Text = Decimal.Parse(upperPrice).ToString(DEFAULT_PRICE_FORMAT);
        }

        private void ShowImbalance(string imbalSide, string imbalQty)
        {
            // An empty side resets both quantity labels to dashes and both colors to the panel's
            // ForeColor.
            if (imbalSide == "")
            {
                mLabelMatchedUpper.ForeColor = this.ForeColor;
                mLabelMatchedLower.ForeColor = this.ForeColor;
                mLabelMatchedUpper.Text = "-----";
                mLabelMatchedLower.Text = "-----";
                return;
            }

            Decimal qty;
            // An empty, dashed or non-numeric quantity leaves both labels unchanged. The parsed
            // value is only a check: the raw string is shown, so "1,000" stays "1,000".
            if (imbalQty == "" || imbalQty == "-----" || Decimal.TryParse(imbalQty, out qty) == false)
            {
                return;
            }

            // Only "B" fills the upper (buy) label; any other non-empty side fills the lower
            // (sell) label, and the opposite label is dashed.
            if (imbalSide == "B")
            {
                mLabelMatchedUpper.Text = imbalQty;
                mLabelMatchedLower.Text = "-----";
            }
            else
            {
                mLabelMatchedLower.Text = imbalQty;
                mLabelMatchedUpper.Text = "-----";
            }
        }

        private void ShowVcmPeriod(DateTime startTime, DateTime endTime)
        {
            // 24-hour format without seconds, e.g. 14:05:59 on 3 March shows as "yyyy/03/03 14:05"
            // with the year filled in.
            mLabelVcmStartTime.Text = startTime.ToString("yyyy/MM/dd HH:mm");
            mLabelVcmEndTime.Text = endTime.ToString("yyyy/MM/dd HH:mm");
        }

        /// <summary>
        /// Only the value labels are toggled; the title labels stay visible.
        /// </summary>
        private void DisplayPriceRange(bool visible)
        {
            mLabelLowerPrice.Visible = visible;
            mLabelRefPrice.Visible = visible;
            mLabelUpperPrice.Visible = visible;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mLabelMatchedUpperTitle = new System.Windows.Forms.Label();
            this.mLabelMatchedUpper = new System.Windows.Forms.Label();
            this.mLabelUpperPriceTitle = new System.Windows.Forms.Label();
            this.mLabelUpperPrice = new System.Windows.Forms.Label();
            this.mLabelRefPriceTitle = new System.Windows.Forms.Label();
            this.mLabelRefPrice = new System.Windows.Forms.Label();
            this.mLabelLowerPriceTitle = new System.Windows.Forms.Label();
            this.mLabelLowerPrice = new System.Windows.Forms.Label();
            this.mLabelMatchedLowerTitle = new System.Windows.Forms.Label();
            this.mLabelMatchedLower = new System.Windows.Forms.Label();
            this.mLabelPeriodTitle = new System.Windows.Forms.Label();
            this.mLabelVcmStartTime = new System.Windows.Forms.Label();
            this.mLabelVcmEndTime = new System.Windows.Forms.Label();
            this.mTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTableLayoutPanel
            // 
            this.mTableLayoutPanel.AutoSize = true;
            this.mTableLayoutPanel.ColumnCount = 6;
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.33333F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.25F));
            this.mTableLayoutPanel.Controls.Add(this.mLabelMatchedUpperTitle, 0, 0);
            this.mTableLayoutPanel.Controls.Add(this.mLabelMatchedUpper, 0, 1);
            this.mTableLayoutPanel.Controls.Add(this.mLabelUpperPriceTitle, 1, 0);
            this.mTableLayoutPanel.Controls.Add(this.mLabelUpperPrice, 1, 1);
            this.mTableLayoutPanel.Controls.Add(this.mLabelRefPriceTitle, 2, 0);
            this.mTableLayoutPanel.Controls.Add(this.mLabelRefPrice, 2, 1);
            this.mTableLayoutPanel.Controls.Add(this.mLabelLowerPriceTitle, 3, 0);
            this.mTableLayoutPanel.Controls.Add(this.mLabelLowerPrice, 3, 1);
            this.mTableLayoutPanel.Controls.Add(this.mLabelMatchedLowerTitle, 4, 0);
            this.mTableLayoutPanel.Controls.Add(this.mLabelMatchedLower, 4, 1);
            this.mTableLayoutPanel.Controls.Add(this.mLabelPeriodTitle, 5, 0);
            this.mTableLayoutPanel.Controls.Add(this.mLabelVcmStartTime, 5, 1);
            this.mTableLayoutPanel.Controls.Add(this.mLabelVcmEndTime, 5, 2);
            this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 3;
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mTableLayoutPanel.Size = new System.Drawing.Size(745, 52);
            this.mTableLayoutPanel.TabIndex = 0;
            // 
            // mLabelMatchedUpperTitle
            // 
            this.mLabelMatchedUpperTitle.AutoSize = true;
            this.mLabelMatchedUpperTitle.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelMatchedUpperTitle.ForeColor = System.Drawing.Color.Gray;
            this.mLabelMatchedUpperTitle.Location = new System.Drawing.Point(3, 0);
            this.mLabelMatchedUpperTitle.Name = "mLabelMatchedUpperTitle";
            this.mLabelMatchedUpperTitle.Size = new System.Drawing.Size(97, 15);
            this.mLabelMatchedUpperTitle.TabIndex = 0;
            this.mLabelMatchedUpperTitle.Text = "Buy Qty (Upper)";
            // 
            // mLabelMatchedUpper
            // 
            this.mLabelMatchedUpper.AutoSize = true;
            this.mLabelMatchedUpper.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelMatchedUpper.Location = new System.Drawing.Point(3, 26);
            this.mLabelMatchedUpper.Name = "mLabelMatchedUpper";
            this.mLabelMatchedUpper.Size = new System.Drawing.Size(67, 20);
            this.mLabelMatchedUpper.TabIndex = 1;
            this.mLabelMatchedUpper.Text = "-----";
            this.mLabelMatchedUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mLabelUpperPriceTitle
            // 
            this.mLabelUpperPriceTitle.AutoSize = true;
            this.mLabelUpperPriceTitle.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelUpperPriceTitle.ForeColor = System.Drawing.Color.Gray;
            this.mLabelUpperPriceTitle.Location = new System.Drawing.Point(149, 0);
            this.mLabelUpperPriceTitle.Name = "mLabelUpperPriceTitle";
            this.mLabelUpperPriceTitle.Size = new System.Drawing.Size(105, 15);
            this.mLabelUpperPriceTitle.TabIndex = 2;
            this.mLabelUpperPriceTitle.Text = "Upper Hit Price";
            // 
            // mLabelUpperPrice
            // 
            this.mLabelUpperPrice.AutoSize = true;
            this.mLabelUpperPrice.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelUpperPrice.Location = new System.Drawing.Point(149, 26);
            this.mLabelUpperPrice.Name = "mLabelUpperPrice";
            this.mLabelUpperPrice.Size = new System.Drawing.Size(104, 20);
            this.mLabelUpperPrice.TabIndex = 3;
            this.mLabelUpperPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mLabelRefPriceTitle
            // 
            this.mLabelRefPriceTitle.AutoSize = true;
            this.mLabelRefPriceTitle.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelRefPriceTitle.ForeColor = System.Drawing.Color.Gray;
            this.mLabelRefPriceTitle.Location = new System.Drawing.Point(272, 0);
            this.mLabelRefPriceTitle.Name = "mLabelRefPriceTitle";
            this.mLabelRefPriceTitle.Size = new System.Drawing.Size(90, 15);
            this.mLabelRefPriceTitle.TabIndex = 4;
            this.mLabelRefPriceTitle.Text = "Reference Price";
            // 
            // mLabelRefPrice
            // 
            this.mLabelRefPrice.AutoSize = true;
            this.mLabelRefPrice.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelRefPrice.Location = new System.Drawing.Point(272, 26);
            this.mLabelRefPrice.Name = "mLabelRefPrice";
            this.mLabelRefPrice.Size = new System.Drawing.Size(89, 20);
            this.mLabelRefPrice.TabIndex = 5;
            this.mLabelRefPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mLabelLowerPriceTitle
            // 
            this.mLabelLowerPriceTitle.AutoSize = true;
            this.mLabelLowerPriceTitle.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelLowerPriceTitle.ForeColor = System.Drawing.Color.Gray;
            this.mLabelLowerPriceTitle.Location = new System.Drawing.Point(412, 0);
            this.mLabelLowerPriceTitle.Name = "mLabelLowerPriceTitle";
            this.mLabelLowerPriceTitle.Size = new System.Drawing.Size(105, 15);
            this.mLabelLowerPriceTitle.TabIndex = 6;
            this.mLabelLowerPriceTitle.Text = "Lower Hit Price";
            // 
            // mLabelLowerPrice
            // 
            this.mLabelLowerPrice.AutoSize = true;
            this.mLabelLowerPrice.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelLowerPrice.Location = new System.Drawing.Point(412, 26);
            this.mLabelLowerPrice.Name = "mLabelLowerPrice";
            this.mLabelLowerPrice.Size = new System.Drawing.Size(104, 20);
            this.mLabelLowerPrice.TabIndex = 7;
            this.mLabelLowerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mLabelMatchedLowerTitle
            // 
            this.mLabelMatchedLowerTitle.AutoSize = true;
            this.mLabelMatchedLowerTitle.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelMatchedLowerTitle.ForeColor = System.Drawing.Color.Gray;
            this.mLabelMatchedLowerTitle.Location = new System.Drawing.Point(535, 0);
            this.mLabelMatchedLowerTitle.Name = "mLabelMatchedLowerTitle";
            this.mLabelMatchedLowerTitle.Size = new System.Drawing.Size(99, 15);
            this.mLabelMatchedLowerTitle.TabIndex = 8;
            this.mLabelMatchedLowerTitle.Text = "Sell Qty (Lower)";
            // 
            // mLabelMatchedLower
            // 
            this.mLabelMatchedLower.AutoSize = true;
            this.mLabelMatchedLower.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelMatchedLower.Location = new System.Drawing.Point(535, 26);
            this.mLabelMatchedLower.Name = "mLabelMatchedLower";
            this.mLabelMatchedLower.Size = new System.Drawing.Size(67, 20);
            this.mLabelMatchedLower.TabIndex = 9;
            this.mLabelMatchedLower.Text = "-----";
            this.mLabelMatchedLower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mLabelPeriodTitle
            // 
            this.mLabelPeriodTitle.AutoSize = true;
            this.mLabelPeriodTitle.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelPeriodTitle.ForeColor = System.Drawing.Color.Gray;
            this.mLabelPeriodTitle.Location = new System.Drawing.Point(658, 0);
            this.mLabelPeriodTitle.Name = "mLabelPeriodTitle";
            this.mLabelPeriodTitle.Size = new System.Drawing.Size(48, 15);
            this.mLabelPeriodTitle.TabIndex = 10;
            this.mLabelPeriodTitle.Text = "Period";
            // 
            // mLabelVcmStartTime
            // 
            this.mLabelVcmStartTime.AutoSize = true;
            this.mLabelVcmStartTime.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelVcmStartTime.Location = new System.Drawing.Point(658, 26);
            this.mLabelVcmStartTime.Name = "mLabelVcmStartTime";
            this.mLabelVcmStartTime.Size = new System.Drawing.Size(83, 15);
            this.mLabelVcmStartTime.TabIndex = 11;
            this.mLabelVcmStartTime.Text = "----/--/-- --:--";
            this.mLabelVcmStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mLabelVcmEndTime
            // 
            this.mLabelVcmEndTime.AutoSize = true;
            this.mLabelVcmEndTime.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.mLabelVcmEndTime.Location = new System.Drawing.Point(658, 46);
            this.mLabelVcmEndTime.Name = "mLabelVcmEndTime";
            this.mLabelVcmEndTime.Size = new System.Drawing.Size(83, 15);
            this.mLabelVcmEndTime.TabIndex = 12;
            this.mLabelVcmEndTime.Text = "----/--/-- --:--";
            this.mLabelVcmEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VcmCasTriggerPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mTableLayoutPanel);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(160)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VcmCasTriggerPanel";
            this.Size = new System.Drawing.Size(745, 52);
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
