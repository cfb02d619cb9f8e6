/*
 * Time-to-send condition panel. During UI initialization it passes each time in
 * SendLimitCheck.IMPOSSIBLE_TIME to the mvTimeToSend control's filterTime, after the base
 * initialization. InitializeLocationAndSize sets the panel height to the bottom of the
 * gbTimeToSend group box and centers that box horizontally within a caller-given width.
 */
using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.util;
using obmeno.common;
using lib.client;
using obmeno.order;
using obmeno.ui.sp;
using System.Data;
using lib.client.Business.Proxy;

namespace obmeno.ui.sp.client.WELLETO
{
    /// <summary>
    /// タイム・トゥ・センドの条件入力
    /// </summary>
    public partial class ViewSPOrderInputConditionTimeToSendWELLETO : UIView
    {
        public ViewSPOrderInputConditionTimeToSendWELLETO()
        {
            // The designer setup here adds no controls.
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
            // The panel ends exactly at the group box's lower edge.
            this.Height = this.gbTimeToSend.Bottom;

            int l_width_container = this.gbTimeToSend.Width;

            // Example: width 400, box 320 and blank 0 give (400 - 320 - 0) / 2 = 40, so Left =
            // a_control_left + 40. Integer division truncates an odd remainder.
            int l_margin_left = (a_control_width - this.gbTimeToSend.Width - a_left_blank) / 2;
            this.gbTimeToSend.Left = a_control_left + l_margin_left;
        }

        public override void initializeUI()
        {
            // Runs before the loop, so every filterTime call comes after all of the base
            // initialization.
            base.initializeUI();

            // 余分に時間が必要かつ稼動させない時刻をMaskEdit2に表示させる
            foreach (string time in SendLimitCheck.IMPOSSIBLE_TIME)
            {
                // Called once per entry, in the collection's order. An empty IMPOSSIBLE_TIME makes
                // no calls, and a repeated entry is passed again.
                this.mvTimeToSend.filterTime(time);
            }
        }

        private void ViewSPOrderInputConditionTimeToSend_Load(object sender, EventArgs e)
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

        #region egMelbeNixULIP

        #region setFields
        /// <summary>
        /// 発注条件から画面項目を設定する
        /// </summary>
        /// <param name="a_cond">設定条件</param>
        public void setFields(OrderCondition a_cond)
        {
        }
        #endregion

        /// <summary>
        /// 使用可能かチェック
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {

        }
        #endregion

        #region [ Dispose ]
        /// <summary>
        /// Releases the designer container when disposing and present, then always defers to the
        /// base disposal.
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
        }
        #endregion

        #endregion
    }
}
