/*
 * Trailing-stop condition panel with one group box, which the designer places at the origin at 300
 * by 60, the same size as the panel. InitializeLocationAndSize sets the panel height to the box
 * and centers the box within a caller-given width. debugOut writes diagnostic text, and formats it
 * only when arguments are supplied. getStopPrice returns null for any input.
 */
using System;
using lib.client;
using lib.ui.control;
using lib.util;
using obmeno.common;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using obmeno.order;

namespace obmeno.ui.sp.client.WELLETO
{
    /// <summary>
    /// トレイリング・ストップの条件入力
    /// </summary>
    public partial class ViewSPOrderInputConditionEnhStopWELLETO : UIView
    {
        public ViewSPOrderInputConditionEnhStopWELLETO()
        {
            // Creates gbTrailingStop and sizes the panel to match it. No component container is
            // created.
            InitializeComponent();
        }

        /// <summary>
        /// グループボックスの表示エリアの計算
        /// </summary>
        /// <param name="a_control_width">グループボックスの横幅</param>
        /// <param name="a_control_left">グループボックスの横位置</param>
        /// <param name="a_left_blank">グループボックスの横余白</param>
        public void InitializeLocationAndSize(int a_control_width, int a_control_left, int a_left_blank)
        {
            // With the box at y 0 and 60 high, Bottom is 60, so the panel height becomes 60.
            this.Height = this.gbTrailingStop.Bottom;

            int l_width_container = this.gbTrailingStop.Width;

            // Example: width 360 and blank 0 give (360 - 300 - 0) / 2 = 30, so Left =
            // a_control_left + 30. An odd remainder is truncated, and a narrow width gives a
            // negative margin.
            int l_margin_left = (a_control_width - this.gbTrailingStop.Width - a_left_blank) / 2;
            this.gbTrailingStop.Left = a_control_left + l_margin_left;
        }

        private void cbTrailingStop_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Debug.WriteLine is conditional on the DEBUG symbol. In other builds these calls are
        /// dropped at the call sites.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            try
            {
                // An explicitly passed null array throws here, and the empty catch absorbs it.
                if (a_param.Length == 0)
                {
                    Debug.WriteLine(a_msg);
                }
                else
                {
                    // string.Concat(a_msg) yields the object's string, or an empty string for
                    // null, which is then used as a composite format. A placeholder such as {1}
                    // with only one argument throws FormatException, and the catch discards it so
                    // logging never propagates an error.
                    Debug.WriteLine(string.Format(string.Concat(a_msg), a_param));
                }
            }
            catch { }
        }

        private void gbTrailingStop_Paint(object sender, PaintEventArgs e)
        {

        }

        private void gbBS_Paint(object sender, PaintEventArgs e)
        {

        }

        #region egMelbeNix分
        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbSell_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ストップ価格を計算する。(売付ポジションの場合はプラスTick値、買付ポジションの場合はマイナスTick値をストップ指値価格とする)
        /// </summary>
        /// <param name="a_check_bs">ラジオボタンでcheckされたBS</param>
        private string getStopPrice(string a_check_bs)
        {
            // Returns null whatever a_check_bs holds, so callers receive no price string from it.
            return null;
        }

        #region setCondition
        /// <summary>
        /// 指値注文から発注条件をセット
        /// </summary>
        /// <param name="a_row">検証対象のBUY/SELL面が表示しているDataRow</param>
        public void setCondition(DSOrders.ordersRow a_row)
        {
        }
        #endregion
        #endregion

        #region  egMelbeNixULIP

        #region setFields
        /// <summary>
        /// DataRowから画面項目を設定する
        /// </summary>
        /// <param name="a_row">設定対象のDataRow</param>
        /// <param name="a_cond">設定条件</param>
        public void setFields(DataRow a_row, OrderCondition a_cond)
        {
        }
        #endregion

        /// <summary>
        /// ビューへのデータ登録時の初期設定。ビューの表示初期化時に実行。
        /// </summary>
        public void resetBS()
        {
        }

        /// <summary>
        /// ストップ指値価格を表示する
        /// </summary>
        public void setStopPrice()
        {
        }
        #endregion

        /// <summary>
        /// ストップの値が変更
        /// </summary>
        private void txtStop_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 売り/買い-トレイリング幅が変更
        /// </summary>
        private void txtTolar_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 使用可能かチェック
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {

        }

        #region [ Dispose ]
        /// <summary>
        /// components is never assigned in this class, so the null check skips it and only the base
        /// disposal does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion


        #region [ Component Designer generated code ]

        #region [ InitializeComponent ]
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTrailingStop = new UIGroupBox();
            this.SuspendLayout();
            // 
            // gbTrailingStop
            // 
            this.gbTrailingStop.Location = new System.Drawing.Point(0, 0);
            this.gbTrailingStop.Name = "gbTrailingStop";
            this.gbTrailingStop.Size = new System.Drawing.Size(300, 60);
            this.gbTrailingStop.TabStop = false;
            // 
            // ViewSPOrderInputConditionEnhStopWELLETO
            // 
            this.Controls.Add(this.gbTrailingStop);
            this.Name = "ViewSPOrderInputConditionEnhStopWELLETO";
            this.Size = new System.Drawing.Size(300, 60);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Stays null because the designer setup here creates no container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Placed at (0, 0) with the same 300 by 60 size as the panel.
        /// </summary>
        private UIGroupBox gbTrailingStop;

        #endregion
    }
}
