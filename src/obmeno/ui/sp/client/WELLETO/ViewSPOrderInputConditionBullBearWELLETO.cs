/*
 * Condition panel built around the gbTimeToSend group box, which the designer setup adds to the
 * panel's controls. InitializeLocationAndSize sets the panel height to the bottom of that box. It
 * then centers the box horizontally inside a caller-given width, starting from a caller-given left
 * position.
 */
using lib.client;
using lib.ui.control;
using lib.util;
using obmeno.common;
using System.Windows.Forms;
using System.Data;
using obmeno.order;

namespace obmeno.ui.sp.client.WELLETO
{
    public partial class ViewSPOrderInputConditionBullBearWELLETO : UIView
    {
        /// <summary>
        /// The designer setup only adds the group box to Controls.
        /// </summary>
        public ViewSPOrderInputConditionBullBearWELLETO()
        {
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
            // Bottom is the box's Top plus its Height, so the panel ends exactly at the box's
            // lower edge.
            this.Height = this.gbTimeToSend.Bottom;

            int l_width_container = this.gbTimeToSend.Width;

            // Centers the box in the width left after the blank. For example, width 400, box 300
            // and blank 20 give (400 - 300 - 20) / 2 = 40, so Left becomes a_control_left + 40.
            // Integer division drops an odd half pixel, and a box wider than the space gives a
            // negative margin.
            int l_margin_left = (a_control_width - this.gbTimeToSend.Width - a_left_blank) / 2;
            this.gbTimeToSend.Left = a_control_left + l_margin_left;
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

        /// <summary>
        /// 使用可能かチェック
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {
        }

        #region [ Dispose ]
        /// <summary>
        /// The container is disposed only when disposing and non-null. Base disposal always
        /// follows.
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
            this.Controls.Add(this.gbTimeToSend);
        }
        #endregion

        #endregion
    }
}
