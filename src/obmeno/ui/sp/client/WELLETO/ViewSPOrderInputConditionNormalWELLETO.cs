/*
 * Normal-order condition panel: a trigger group box that holds a condition combo.
 * InitializeLocationAndSize sets the panel height to the box, centers the box within a
 * caller-given width, and then selects the combo's fourth entry. The designer setup creates a
 * component container, wires the box's Paint and the combo's SelectedIndexChanged events to
 * handlers in this class, and adds the box to the panel.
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
    /// <summary>
    /// 通常発注の条件入力
    /// </summary>
    public partial class ViewSPOrderInputConditionNormalWELLETO : UIView
    {
        public ViewSPOrderInputConditionNormalWELLETO()
        {
            // Builds gbTrigger with txtNormCond inside it, and hooks up their event handlers.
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
            // The box sits at y 0 and is 48 high, so Bottom and the new panel height are both 48.
            this.Height = this.gbTrigger.Bottom;

            int l_width_container = this.gbTrigger.Width;

            // Example: width 340 and blank 10 give (340 - 300 - 10) / 2 = 15, so the box's Left =
            // a_control_left + 15. The designer's Left of 8 is replaced.
            int l_margin_left = (a_control_width - this.gbTrigger.Width - a_left_blank) / 2;
            this.gbTrigger.Left = a_control_left + l_margin_left;

            // Index 3 is the fourth entry. The designer setup adds no items, so the combo needs at
            // least four entries before this call.
            this.txtNormCond.SelectedIndex = 3;
        }

        /// <summary>
        /// Hooked to gbTrigger's Paint event by the designer setup.
        /// </summary>
        private void gbPrice_Paint(object sender, PaintEventArgs e)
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
        /// トリガーのチェック状態が変わったら呼ばれる
        /// チェックしたら指値項目を有効にする
        /// チェックしていなかったら指値項目を無効にする
        /// </summary>
        public void cbTrigger_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 使用可能かチェック
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {

        }
        #endregion

        public void resetValue()
        {
        }

        /// <summary>
        /// Hooked to txtNormCond's SelectedIndexChanged event by the designer setup.
        /// </summary>
        private void txtNormCond_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region [ Dispose ]
        /// <summary>
        /// The designer setup creates components, so on the managed path the null check passes and
        /// the container is disposed before the base.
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
            this.components = new System.ComponentModel.Container();
            this.gbTrigger = new lib.ui.control.UIGroupBox();
            this.txtNormCond = new lib.ui.control.UIWinCombo();
            this.gbTrigger.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTrigger
            // 
            this.gbTrigger.Controls.Add(this.txtNormCond);
            this.gbTrigger.Location = new System.Drawing.Point(8, 0);
            this.gbTrigger.Name = "gbTrigger";
            this.gbTrigger.Size = new System.Drawing.Size(300, 48);
            this.gbTrigger.Paint += new System.Windows.Forms.PaintEventHandler(this.gbPrice_Paint);
            // 
            // txtNormCond
            // 
            this.txtNormCond.Location = new System.Drawing.Point(16, 18);
            this.txtNormCond.Name = "txtNormCond";
            this.txtNormCond.Size = new System.Drawing.Size(110, 20);
            this.txtNormCond.SelectedIndexChanged += new System.EventHandler(this.txtNormCond_SelectedIndexChanged);
            // 
            // ViewSPOrderInputConditionNormalWELLETO
            // 
            this.Controls.Add(this.gbTrigger);
            this.Name = "ViewSPOrderInputConditionNormalWELLETO";
            this.Size = new System.Drawing.Size(316, 48);
            this.gbTrigger.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Created at the start of the designer setup.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// At (8, 0) and 300 by 48 inside a 316-wide panel, which leaves 8 pixels on each side
        /// until InitializeLocationAndSize moves it.
        /// </summary>
        private lib.ui.control.UIGroupBox gbTrigger;
        /// <summary>
        /// At (16, 18) inside the group box, 110 by 20.
        /// </summary>
        private lib.ui.control.UIWinCombo txtNormCond;

        #endregion
    }
}
