/*
 * A dialog-style order input view built on ViewSPOrderInput that adds Start, Stop and Close
 * buttons. The constructor creates the buttons hidden through InitializeComponent. initializeUI
 * later shows them and sets which ones are enabled, and initializeUIForm wires Start and Stop to
 * their click handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.control;
using lib.util;
using obmeno.common;

using System.Timers;

using lib.client;
using obmeno.order;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// 連続発注（MSPF用）
    /// </summary>
    public class ViewSPOrderInputAlgoSELVINEX : ViewSPOrderInput
    {

        #region [ Function ]
        public ViewSPOrderInputAlgoSELVINEX()
            : base()
        {
            // Runs after the base constructor and adds three 75-by-23 buttons in one row at y 340,
            // at x 5, 85 and 165, so each starts 5 pixels after the previous one ends.
            InitializeComponent();
        }
        #endregion

        #region [ Override Function ]

        /// <summary>
        /// Initialize UI
        /// </summary>
        public override void initializeUI()
        {
            // This is called first so that the visibility and enabled states set below are applied
            // after the base setup.
            base.initializeUI();

            // Start and stop begin in opposite states, so a run can only be started until Start is
            // pressed.
            btnStart.Visible = true;
            btnStop.Visible = true;
            btnClose.Visible = true;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            btnClose.Enabled = true;

            // ダイアログなので、このフォームへカーソル移動させる
            activateView();
        }

        /// <summary>
        /// inherited
        /// </summary>
        public override void initializeUIForm()
        {
            // These handlers are attached on every call, so calling this method twice would run
            // each click handler twice.
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
        }
        #endregion

        private void btnStart_Click(object sender, EventArgs e)
        {
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
        }

        #region [ Component Designer generated code ]
        #region [ InitializeComponent ]
        /// <summary>
        /// コンポーネント デザイナ生成コード
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new lib.ui.control.UIButton();
            this.btnStop = new lib.ui.control.UIButton();
            this.btnClose = new lib.ui.control.UIButton();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(5, 340);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.Text = "=Btn.Start";
            this.btnStart.Visible = false;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(85, 340);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.Text = "=Btn.Stop";
            this.btnStop.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(165, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "=Btn.Close";
            this.btnClose.Visible = false;
            // 
            // ViewSPOrderInputAlgoSELVINEX
            // 
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnClose);
            this.Name = "ViewSPOrderInputAlgoSELVINEX";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These fields stay null until InitializeComponent runs, so initializeUI and
        /// initializeUIForm depend on the constructor having finished.
        /// </summary>
        private lib.ui.control.UIButton btnStart;
        private lib.ui.control.UIButton btnStop;
        private lib.ui.control.UIButton btnClose;
        #endregion
        #endregion
    }
}
