/*
 * Condition panel built around the gbOCO group box, which the designer setup adds to the panel.
 * InitializeLocationAndSize sets the panel height to the bottom of that box and centers the box
 * horizontally within a caller-given width. Edits to the stop text and to the trailing-width text
 * both call recalcPrice, so the two inputs share one recalculation path. getStopPrice returns
 * null.
 */
using System;
using lib.client;
using lib.ui.control;
using lib.util;
using obmeno.common;
using System.Windows.Forms;
using System.Data;
using obmeno.order;

namespace obmeno.ui.sp.client.WELLETO
{
    public partial class ViewSPOrderInputConditionOCOYXSHF : UIView
    {
        public ViewSPOrderInputConditionOCOYXSHF()
        {
            // The designer setup only adds gbOCO to Controls.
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
            // The panel ends exactly at the group box's lower edge (its Top plus Height).
            this.Height = this.gbOCO.Bottom;

            int l_width_container = this.gbOCO.Width;

            // Example: width 420, box 300 and blank 40 give (420 - 300 - 40) / 2 = 40, so Left =
            // a_control_left + 40. Odd remainders are truncated, and a box wider than the space
            // gives a negative margin.
            int l_margin_left = (a_control_width - this.gbOCO.Width - a_left_blank) / 2;
            this.gbOCO.Left = a_control_left + l_margin_left;
        }
        #region egMelbeNix分
        private void rbSell_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// ストップの値が変更
        /// </summary>
        private void txtStop_TextChanged(object sender, EventArgs e)
        {
            // Calls recalcPrice, the same method the trailing-width handler calls, so a change to
            // either field leads to the same recalculation.
            recalcPrice();
        }

        /// <summary>
        /// 売り/買い-トレイリング幅が変更
        /// </summary>
        private void txtTolar_TextChanged(object sender, EventArgs e)
        {
            // Shares recalcPrice with the stop handler. Editing the trailing width never takes a
            // separate path.
            recalcPrice();
        }

        /// <summary>
        /// ストップ指値価格を計算する
        /// </summary>
        /// <param name="a_check_bs">ラジオボタンでcheckされたBS</param>
        private string getStopPrice(string a_check_bs)
        {
            // Returns null whatever a_check_bs holds.
            return null;
        }

        /// <summary>
        /// 指値価格を再計算する
        /// </summary>
        private void recalcPrice()
        {
        }

        private void uiGroupBox1_Paint(object sender, PaintEventArgs e)
        {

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
        /// 使用可能かチェック
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {

        }
        #endregion

        #region [ Dispose ]
        /// <summary>
        /// Disposes the container only when disposing and non-null, then always calls the base.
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
            this.Controls.Add(this.gbOCO);
        }
        #endregion

        #endregion
    }
}
