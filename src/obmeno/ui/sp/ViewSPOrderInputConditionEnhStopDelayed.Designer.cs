namespace obmeno.ui.sp
{
    partial class ViewSPOrderInputConditionEnhStopDelayed
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbTrailingStop = new lib.ui.control.UIGroupBox();
            this.txtTolarUpDown = new lib.ui.control.UINumericUpDown();
            this.txtStepUpDown = new lib.ui.control.UINumericUpDown();
            this.lblStep = new lib.ui.control.UILabel();
            this.lblStopPrice = new lib.ui.control.UILabel();
            this.lblTriggerPrice = new lib.ui.control.UILabel();
            this.cbTrailingStop = new lib.ui.control.UICheckBox();
            this.gbBS = new lib.ui.control.UIGroupBox();
            this.rbBuy = new lib.ui.control.UIRadioButton();
            this.rbSell = new lib.ui.control.UIRadioButton();
            this.txtStopUpDown = new lib.ui.control.UINumericUpDown();
            this.gbTrailingStop.SuspendLayout();
            this.gbBS.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTrailingStop
            // 
            this.gbTrailingStop.BorderColor = System.Drawing.Color.Silver;
            this.gbTrailingStop.Controls.Add(this.txtTolarUpDown);
            this.gbTrailingStop.Controls.Add(this.txtStepUpDown);
            this.gbTrailingStop.Controls.Add(this.lblStep);
            this.gbTrailingStop.Controls.Add(this.lblStopPrice);
            this.gbTrailingStop.Controls.Add(this.lblTriggerPrice);
            this.gbTrailingStop.Controls.Add(this.cbTrailingStop);
            this.gbTrailingStop.Location = new System.Drawing.Point(3, 58);
            this.gbTrailingStop.Name = "gbTrailingStop";
            this.gbTrailingStop.Size = new System.Drawing.Size(253, 102);
            this.gbTrailingStop.TabIndex = 0;
            this.gbTrailingStop.Text = "Trailing Stop";
            this.gbTrailingStop.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular);
            this.gbTrailingStop.Paint += new System.Windows.Forms.PaintEventHandler(this.gbTrailingStop_Paint);
            // 
            // txtTolarUpDown
            // 
            this.txtTolarUpDown.BackColor = System.Drawing.Color.Red;
            this.txtTolarUpDown.DecimalPlaces = 4;
            this.txtTolarUpDown.Location = new System.Drawing.Point(94, 50);
            this.txtTolarUpDown.Name = "txtTolarUpDown";
            this.txtTolarUpDown.Size = new System.Drawing.Size(66, 21);
            this.txtTolarUpDown.TabIndex = 136;
            this.txtTolarUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.txtTolarUpDown.TextChanged += new System.EventHandler(this.txtTolar_TextChanged);
            // 
            // txtStepUpDown
            // 
            this.txtStepUpDown.DecimalPlaces = 4;
            this.txtStepUpDown.Location = new System.Drawing.Point(185, 50);
            this.txtStepUpDown.Name = "txtStepUpDown";
            this.txtStepUpDown.Size = new System.Drawing.Size(66, 21);
            this.txtStepUpDown.TabIndex = 135;
            this.txtStepUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // lblStep
            // 
            this.lblStep.BackColor = System.Drawing.Color.Transparent;
            this.lblStep.FontBold = false;
            this.lblStep.Location = new System.Drawing.Point(180, 34);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(72, 16);
            this.lblStep.TabIndex = 86;
            this.lblStep.Text = "Step(틱)";
            this.lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStep.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular);
            // 
            // lblStopPrice
            // 
            this.lblStopPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblStopPrice.FontBold = false;
            this.lblStopPrice.Location = new System.Drawing.Point(95, 34);
            this.lblStopPrice.Name = "lblStopPrice";
            this.lblStopPrice.Size = new System.Drawing.Size(72, 16);
            this.lblStopPrice.TabIndex = 85;
            this.lblStopPrice.Text = "Stop 가 격";
            this.lblStopPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStopPrice.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular);
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTriggerPrice.FontBold = false;
            this.lblTriggerPrice.Location = new System.Drawing.Point(8, 34);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(83, 16);
            this.lblTriggerPrice.TabIndex = 84;
            this.lblTriggerPrice.Text = "발동가격차이";
            this.lblTriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTriggerPrice.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular);
            // 
            // cbTrailingStop
            // 
            this.cbTrailingStop.BackColor = System.Drawing.Color.Transparent;
            this.cbTrailingStop.Location = new System.Drawing.Point(8, 15);
            this.cbTrailingStop.Name = "cbTrailingStop";
            this.cbTrailingStop.Size = new System.Drawing.Size(106, 16);
            this.cbTrailingStop.TabIndex = 0;
            this.cbTrailingStop.Text = "Trailing Stop";
            this.cbTrailingStop.CheckedChanged += new System.EventHandler(this.cbTrailingStop_CheckedChanged);
            this.cbTrailingStop.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular);
            // 
            // gbBS
            // 
            this.gbBS.BorderColor = System.Drawing.Color.Silver;
            this.gbBS.Controls.Add(this.rbBuy);
            this.gbBS.Controls.Add(this.rbSell);
            this.gbBS.Location = new System.Drawing.Point(3, 8);
            this.gbBS.Name = "gbBS";
            this.gbBS.Size = new System.Drawing.Size(253, 45);
            this.gbBS.TabIndex = 0;
            this.gbBS.TabStop = false;
            this.gbBS.Text = "Trailing Stop";
            this.gbBS.FontUnderline = false;
            this.gbBS.Paint += new System.Windows.Forms.PaintEventHandler(this.gbBS_Paint);
            // 
            // rbBuy
            // 
            this.rbBuy.BackColor = System.Drawing.Color.Transparent;
            this.rbBuy.Enabled = false;
            this.rbBuy.Location = new System.Drawing.Point(94, 15);
            this.rbBuy.Name = "rbBuy";
            this.rbBuy.Size = new System.Drawing.Size(60, 16);
            this.rbBuy.TabIndex = 0;
            this.rbBuy.Text = "매수";
            this.rbBuy.CheckedChanged += new System.EventHandler(this.rbBuy_CheckedChanged);
            this.rbBuy.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular);
            // 
            // rbSell
            // 
            this.rbSell.BackColor = System.Drawing.Color.Transparent;
            this.rbSell.Enabled = false;
            this.rbSell.Location = new System.Drawing.Point(188, 15);
            this.rbSell.Name = "rbSell";
            this.rbSell.Size = new System.Drawing.Size(58, 16);
            this.rbSell.TabIndex = 1;
            this.rbSell.Text = "매도";
            this.rbSell.CheckedChanged += new System.EventHandler(this.rbSell_CheckedChanged);
            this.rbSell.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular);
            // 
            // txtStopUpDown
            // 
            this.txtStopUpDown.BackColor = System.Drawing.Color.Red;
            this.txtStopUpDown.DecimalPlaces = 4;
            this.txtStopUpDown.Location = new System.Drawing.Point(188, 97);
            this.txtStopUpDown.Name = "txtStopUpDown";
            this.txtStopUpDown.Size = new System.Drawing.Size(66, 21);
            this.txtStopUpDown.TabIndex = 137;
            this.txtStopUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.txtStopUpDown.TextChanged += new System.EventHandler(this.txtStop_TextChanged);
            // 
            // ViewSPOrderInputConditionEnhStopDelayed
            // 
            this.Controls.Add(this.txtStopUpDown);
            this.Controls.Add(this.gbBS);
            this.Controls.Add(this.gbTrailingStop);
            this.Name = "ViewSPOrderInputConditionEnhStopDelayed";
            this.Size = new System.Drawing.Size(259, 235);
            this.gbTrailingStop.ResumeLayout(false);
            this.gbBS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private lib.ui.control.UIGroupBox gbTrailingStop;
        private lib.ui.control.UILabel lblStep;
        private lib.ui.control.UILabel lblStopPrice;
        private lib.ui.control.UILabel lblTriggerPrice;
        private lib.ui.control.UIGroupBox gbBS;
        private lib.ui.control.UIRadioButton rbBuy;
        private lib.ui.control.UIRadioButton rbSell;
        private lib.ui.control.UICheckBox cbTrailingStop;
        private lib.ui.control.UINumericUpDown txtStepUpDown;
        private lib.ui.control.UINumericUpDown txtTolarUpDown;
        private lib.ui.control.UINumericUpDown txtStopUpDown;

    }
}
