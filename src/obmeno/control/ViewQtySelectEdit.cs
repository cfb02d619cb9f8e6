/*
 * A small dialog showing a read-only quantity box with OK, Max and Close buttons. OK and Max both
 * close it with DialogResult.OK and Close closes it with Cancel; the caller then reads the box
 * through getQtys.
 */
using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui;
using obmeno.control;
using obmeno.core;
using lib.core;
using lib.dal;
using obmeno.order;

namespace obmeno.control
{
    public class ViewQtySelectEdit : UIView
    {
        public ViewQtySelectEdit()
            : base()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors raised while closing are shown in a message box instead of escaping the
                // handler.
                this.closeWindow(DialogResult.OK);
            }
            catch (Exception ex)
            {
                BizHelper.showErrorMsgBox(ex);
            }
        }

        /// <summary>
        /// The quantity in the box, as the list of quantities the caller takes.
        /// </summary>
        public decimal[] getQtys()
        {
            return new decimal[] { this.txtQty.getValue() };
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.closeWindow(DialogResult.Cancel);
            }
            catch (Exception ex)
            {
                BizHelper.showErrorMsgBox(ex);
            }
        }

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

        #region Windows Form Designer generated code

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.panel2 = new lib.ui.control.UIPanel();
            this.panelGroupInput = new System.Windows.Forms.Panel();
            this.txtQty = new obmeno.control.TextBoxQty();
            this.label18 = new System.Windows.Forms.Label();
            this.btnOK = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.label19 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMax = new lib.ui.control.UIButton();
            this.panel2.SuspendLayout();
            this.panelGroupInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panelGroupInput);
            this.panel2.Controls.Add(this.btnMax);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(337, 100);
            this.panel2.TabIndex = 12;
            // 
            // panelGroupInput
            // 
            this.panelGroupInput.Controls.Add(this.txtQty);
            this.panelGroupInput.Controls.Add(this.label18);
            this.panelGroupInput.Location = new System.Drawing.Point(26, 19);
            this.panelGroupInput.Name = "panelGroupInput";
            this.panelGroupInput.Size = new System.Drawing.Size(173, 23);
            this.panelGroupInput.TabIndex = 27;
            // 
            // txtQty
            // 
            this.txtQty.DecimalDigits = 0;
            this.txtQty.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtQty.fieldValidation = true;
            this.txtQty.Location = new System.Drawing.Point(88, 0);
            this.txtQty.Name = "txtQty";
            this.txtQty.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(85, 20);
            this.txtQty.TabIndex = 1;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Left;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 23);
            this.label18.TabIndex = 4;
            this.label18.Text = "Qty";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(191, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = StringResources.STR_BUTTON_OK;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(258, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = StringResources.STR_BUTTON_CLOSE;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoEllipsis = true;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(335, 13);
            this.label19.TabIndex = 30;
            this.label19.Text = "Note: This window is not suppose to show.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // btnMax
            // 
            this.btnMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMax.Location = new System.Drawing.Point(225, 19);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(93, 23);
            this.btnMax.TabIndex = 28;
            this.btnMax.Text = "Max";
            this.btnMax.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ViewQtySelectEdit
            // 
            this.ClientSize = new System.Drawing.Size(337, 100);
            this.Controls.Add(this.panel2);
            this.Name = "ViewQtySelectEdit";
            this.panel2.ResumeLayout(false);
            this.panelGroupInput.ResumeLayout(false);
            this.panelGroupInput.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private UIPanel panel2;
        private UIButton btnOK;
        private UIButton btnCancel;
        private Label label2;
        private Label label1;
        private UIButton btnMax;
        /// <summary>
        /// The box is read-only with no decimal digits, so users cannot type into it.
        /// </summary>
        private TextBoxQty txtQty;
        private Label label19;
        private System.Windows.Forms.Panel panelGroupInput;
        private System.Windows.Forms.Label label18;
    }
}
