/*
 * Builds a form view whose one button sends a "MAKE" request, with a parameter bag, to the target
 * view. The deferrable controls are disabled during the send, and any exception is shown as an
 * error alert. The designer code rearranges inherited labels, hidden text boxes, dates and
 * buttons, and adds the export button and a bottom panel.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.ui;
using lib.ui.form;
using lib.ui.user_control;
using lib.ui.util;

using obmeno.common.client;

namespace obmeno.ui.client.quasalor
{
    public class ViewExportSPTradeQUASALOR : lib.ui.form.UIFunctionFormView
    {
        public ViewExportSPTradeQUASALOR()
            : base(typeof(ViewExportSPTradeQUASALOR).FullName)
        {
            InitializeComponent();
        }

        void debugOut(object a_msg, params object[] a_param)
        {
            System.Diagnostics.Debug.WriteLine(Convert.ToString(a_msg), a_param);
        }

        void btnExport_Click(object sender, EventArgs e)
        {
            // 데이터 보내기
            using (var nvarParam = new NamedValueParamBag())
            {
                // Restoring happens in finally, so controls are re-enabled even when the send
                // throws.
                UIUtil.DisableControl(DeferrableViewComponents);
                try
                {
                    SendingDataToTargetView("MAKE", new object[] {nvarParam, null});
                }
                catch (Exception ex)
                {
                    MsgUtil.ErrAlert(this, ex);
                }
                finally
                {
                    UIUtil.RestoreEnableControl(DeferrableViewComponents);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Inherited controls are adjusted here, not created; the Begin/Suspend calls defer layout
        /// until the closing EndInit/ResumeLayout calls.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bottomContainer = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            VPanelGeneral.SuspendLayout();
            gpTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calFromDate)).BeginInit();
            base.SuspendLayout();
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(15, 103);
            this.uiLabel5.Size = new System.Drawing.Size(108, 40);
            this.uiLabel5.Text = "Thời hạn rút lui";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(30, 50);
            this.uiLabel4.Size = new System.Drawing.Size(89, 15);
            this.uiLabel4.Text = "Tuần ngày";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxEtc1
            // 
            this.tbxEtc1.Location = new System.Drawing.Point(125, 20);
            this.tbxEtc1.Size = new System.Drawing.Size(60, 21);
            this.tbxEtc1.Value = null;
            this.tbxEtc1.Visible = false;
            // 
            // VPanelGeneral
            // 
            this.VPanelGeneral.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VPanelGeneral.Location = new System.Drawing.Point(3, 261);
            this.VPanelGeneral.Size = new System.Drawing.Size(419, 258);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(276, 50);
            this.uiLabel3.Size = new System.Drawing.Size(41, 15);
            this.uiLabel3.Text = "임차료";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(276, 103);
            this.uiLabel7.Size = new System.Drawing.Size(41, 15);
            this.uiLabel7.Text = "등록번호";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(276, 76);
            this.uiLabel6.Size = new System.Drawing.Size(78, 15);
            this.uiLabel6.Text = "총분담금";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxEtc2
            // 
            this.tbxEtc2.Location = new System.Drawing.Point(125, 45);
            this.tbxEtc2.Size = new System.Drawing.Size(105, 21);
            this.tbxEtc2.Value = null;
            this.tbxEtc2.Visible = false;
            // 
            // tbxEtc3
            // 
            this.tbxEtc3.Location = new System.Drawing.Point(125, 74);
            this.tbxEtc3.Size = new System.Drawing.Size(105, 21);
            this.tbxEtc3.Value = null;
            this.tbxEtc3.Visible = false;
            // 
            // calToDate
            // 
            this.calToDate.Location = new System.Drawing.Point(124, 133);
            this.calToDate.Size = new System.Drawing.Size(107, 21);
            this.calToDate.Text = "2014-09-24";
            this.calToDate.Value = new System.DateTime(2014, 9, 24, 0, 0, 0, 0);
            // 
            // gpTarget
            // 
            this.gpTarget.Location = new System.Drawing.Point(3, 145);
            this.gpTarget.Size = new System.Drawing.Size(419, 114);
            // 
            // A_030_1_BTTN
            // 
            this.A_030_1_BTTN.Location = new System.Drawing.Point(464, 627);
            this.A_030_1_BTTN.TabIndex = 13;
            // 
            // A_030_2_BTTN
            // 
            this.A_030_2_BTTN.Location = new System.Drawing.Point(537, 627);
            this.A_030_2_BTTN.TabIndex = 13;
            // 
            // A_030_3_BTTN
            // 
            this.A_030_3_BTTN.Location = new System.Drawing.Point(610, 627);
            this.A_030_3_BTTN.TabIndex = 13;
            // 
            // bottomContainer
            // 
            this.bottomContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomContainer.Location = new System.Drawing.Point(0, 712);
            this.bottomContainer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.bottomContainer.Name = "bottomContainer";
            this.bottomContainer.Size = new System.Drawing.Size(749, 5);
            this.bottomContainer.TabIndex = 31;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(96, 213);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(239, 22);
            this.btnExport.TabIndex = 32;
            this.btnExport.Text = "SP_TRADE_CYBERERP.TXT 생성";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ViewExportSPTradeQUASALOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(72F, 72F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bottomContainer);
            this.Controls.Add(this.btnExport);
            this.Name = "ViewExportSPTradeQUASALOR";
            this.Controls.SetChildIndex(this.gpTarget, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.bottomContainer, 0);
            this.Controls.SetChildIndex(this.A_030_1_BTTN, 0);
            this.Controls.SetChildIndex(this.A_030_3_BTTN, 0);
            this.Controls.SetChildIndex(this.A_030_2_BTTN, 0);
            this.Controls.SetChildIndex(this.VPanelGeneral, 0);
            this.VPanelGeneral.ResumeLayout(false);
            this.gpTarget.ResumeLayout(false);
            this.gpTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calFromDate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
