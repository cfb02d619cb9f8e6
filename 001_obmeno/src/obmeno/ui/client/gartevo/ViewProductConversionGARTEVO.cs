using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.util;
using obmeno.common;
using mts.connection;
using lib.ui.buttons;

namespace obmeno.ui.client.gartevo
{
    /// <summary>
    /// Summary description for ViewProductConversionGARTEVO.
    /// </summary>
    public partial class ViewProductConversionGARTEVO : lib.ui.form.UIFunctionFormView
    {
        #region 建構及解建構

        public ViewProductConversionGARTEVO()
        {
            // Windows Form 設計工具支援的
            InitializeComponent();

            this.fromProductCode.disable();
            // These handlers run on Validated, not on each value change, despite their names.
            this.fromExchange.Validated += new EventHandler(fromExchange_ValueChanged);
            this.toExchange.Validated += new EventHandler(toExchange_ValueChanged);
            this.preview.Click += new EventHandler(preview_Click);
            this.confirm.Click += new EventHandler(confirm_Click);
            // Permission is set before initializeUI so the screen starts in add mode.
            this.Permission = lib.core.Constant.PERM_ADD;
            this.initializeUI();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fromExchange = new obmeno.control.TextBoxExchange();
            this.fromProductCode = new obmeno.control.TextBoxProduct();
            this.toExchange = new obmeno.control.TextBoxExchange();
            this.preview = new lib.ui.control.UIButton();
            this.confirm = new lib.ui.control.UIButton();
            this.SuspendLayout();
            // 
            // fromExchange
            // 
            this.fromExchange.Location = new System.Drawing.Point(12, 12);
            this.fromExchange.Name = "fromExchange";
            this.fromExchange.Size = new System.Drawing.Size(120, 20);
            // 
            // fromProductCode
            // 
            this.fromProductCode.Location = new System.Drawing.Point(140, 12);
            this.fromProductCode.Name = "fromProductCode";
            this.fromProductCode.Size = new System.Drawing.Size(120, 20);
            // 
            // toExchange
            // 
            this.toExchange.Location = new System.Drawing.Point(12, 40);
            this.toExchange.Name = "toExchange";
            this.toExchange.Size = new System.Drawing.Size(120, 20);
            // 
            // preview
            // 
            this.preview.Location = new System.Drawing.Point(12, 70);
            this.preview.Name = "preview";
            this.preview.Size = new System.Drawing.Size(75, 23);
            this.preview.Text = "Preview";
            // 
            // confirm
            // 
            this.confirm.Location = new System.Drawing.Point(95, 70);
            this.confirm.Name = "confirm";
            this.confirm.Size = new System.Drawing.Size(75, 23);
            this.confirm.Text = "Confirm";
            // 
            // ViewProductConversionGARTEVO
            // 
            this.Controls.Add(this.fromExchange);
            this.Controls.Add(this.fromProductCode);
            this.Controls.Add(this.toExchange);
            this.Controls.Add(this.preview);
            this.Controls.Add(this.confirm);
            this.Name = "ViewProductConversionGARTEVO";
            this.ResumeLayout(false);
        }

        private obmeno.control.TextBoxExchange fromExchange;
        private obmeno.control.TextBoxProduct fromProductCode;
        private obmeno.control.TextBoxExchange toExchange;
        private lib.ui.control.UIButton preview;
        private lib.ui.control.UIButton confirm;
        #endregion

        #region addRecord事件
        private void fromExchange_ValueChanged(object sender, EventArgs e)
        {

        }

        private void toExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        private Boolean checkFields()
        {
            return true;
        }

        //修改添加轉換數據
        private void preview_Click(object sender, EventArgs e)
        {

        }

        private void confirm_Click(object sender, EventArgs e)
        {

        }

        #endregion


    }

}
