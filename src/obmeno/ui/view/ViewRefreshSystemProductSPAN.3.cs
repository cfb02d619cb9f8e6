/*
 * Shows a one-button view that, after the user confirms, clears the server's cached product SPAN
 * information and broadcasts a cache-refresh message for the current site. Choosing Cancel does
 * nothing. Choosing OK runs the two server calls in order, and the completion message appears only
 * after both have returned without an exception.
 */
#region

using System;
using System.Windows.Forms;
using lib.exception;
using lib.info;
using lib.service;
using lib.ui.controller;
using lib.ui.form;
using lib.util;
using mts.cache;
using obmeno.cache;
using obmeno.info;
using mts.modMTS;
using mts.service;
using obmeno.streaming;
using obmeno.ui.control;

#endregion

namespace obmeno.ui.view {

    /// <summary>
    /// The only behaviour is the button's Click handler, which is wired in InitializeComponent.
    /// </summary>
    public class ViewRefreshSystemProductSPAN : UIFunctionFormView {
        #region 内含控件

        private System.ComponentModel.IContainer components;
        private lib.ui.control.UIButton btnRefresh;

        #endregion

        public ViewRefreshSystemProductSPAN ()
            : base() {
            //
            // Windows Form 設計工具支援的必要項
            //
            InitializeComponent();
        }

        private void btnRefresh_Click (object sender,EventArgs e) {
            // The confirmation and completion texts are looked up by message key through
            // ClientInfo.msg; any answer other than OK leaves every cache untouched.
            if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.RefreshSystemProductSPAN"),MessageBoxButtons.OKCancel)==DialogResult.OK) {
                // clear server cache
                ICommonCacheService client = (ICommonCacheService)ObjectRepository.getServerService(MTSServiceNames.CommonCacheService);
                // This runs before the broadcast, and nothing catches exceptions here, so a
                // failure stops the method before any broadcast or completion message.
                client.removeProductSPANInfoCache();

                // broadcast other client
                IBroadcastCentre broadcastCentre = (IBroadcastCentre)ObjectRepository.getServerService(ServiceNames.BROADCAST);
                // The message carries the current session's site id, the type string SPAN, and
                // null as its third argument.
                broadcastCentre.sendMsg(new CacheRefreshMessage(AppInfo.CurrentSecuritySession.site_id, "SPAN",null));

                ClientLib.showMessage(this, ClientInfo.msg("Msg.Completed"));
            }
        }

        #region Dispose

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent () {
            this.btnRefresh = new lib.ui.control.UIButton();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.imageName = "rotateR.ico";
            this.btnRefresh.imageSize = new System.Drawing.Size(24, 24);
            this.btnRefresh.Location = new System.Drawing.Point(83, 13);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(92, 36);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "=Btn.Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ViewRefreshSystemProductSPAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnRefresh);
            this.Name = "ViewRefreshSystemProductSPAN";
            this.Size = new System.Drawing.Size(258, 64);
            // Index 0 puts the button at the front of the z-order, above any controls that the
            // base view adds.
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
