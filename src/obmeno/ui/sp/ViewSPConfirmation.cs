/*
 * Builds and shows a small confirmation or message panel: a title button, a message label and
 * optional Yes/No buttons. Each static show method creates a fresh instance, sets its title, text,
 * colour and visible buttons, then calls ShowMessageDialog. That method grows the panel to fit the
 * text and chooses how to show it: a wrapping UIWindow when Tag reads "APPROVE", otherwise
 * ShowDialog. The button handlers hide the panel and, when Tag holds a TimerDataObject, either
 * pass the chosen answer to showPendingMessage or set that object's timer interval.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows.Forms;

using lib.common;
using lib.common.constant;
using lib.ui.control;
using lib.ui.util;

using obmeno.common.model;
using obmeno.common.service;
using obmeno.common.service.obj;
using System.Text;
using lib.ui;
using System.Drawing;
using System.Data;

namespace obmeno.ui.sp {
    public partial class ViewSPConfirmation : UIView {
        #region Contructor
        public ViewSPConfirmation() : base() {
            InitializeComponent();
        }
        #endregion

        #region Properties
        #endregion

        #region Public Methods

        public void setTrade(DataRow a_trade_row) {
           
        }

        /// <summary>
        /// Creates a new panel for each call, so no state carries over between trades.
        /// </summary>
        public static DialogResult showTrade(IWin32Window a_win, DataRow a_trade_row) {
            return new ViewSPConfirmation().showTrade2(a_win, a_trade_row);
        }

        /// <summary>
        /// Writes to the trading log at DEBUG level, prefixing the message with the class and
        /// function names.
        /// </summary>
        private void debugOut(Object a_msg, params Object[] a_param) {
            lib.common.Trace.debug(Helper.TRADING_LOG, Common.LogType.DEBUG, Common.__CLASS__ + "." + Common.__FUNCTION__ + ": " + a_msg, a_param);
        }

        /// <summary>
        /// Grows the panel and the label by the same amount so that longer text fits, then shows
        /// the panel modally and returns the answer.
        /// </summary>
        public DialogResult ShowMessageDialog(IWin32Window a_window) {
            int width = txtMsg.Size.Width;
            int height = txtMsg.Size.Height;

            using (Graphics graphics = txtMsg.CreateGraphics()) {
                SizeF size = graphics.MeasureString(txtMsg.Text, txtMsg.Font, width);
                // Estimates the line count as the measured text area divided by the label area,
                // rounded up. For example, text measured at 284 x 90 in a 284 x 40 label gives
                // 25560 / 11360 = 2.25, so 3 lines.
                int line_count = (int)Math.Ceiling((size.Width * size.Height) / (width * height));
                // Adds one NORMAL font-size step per line beyond the first. A zero measured area
                // adds nothing.
                int add_height = line_count == 0 ? 0 : (line_count - 1) * (int)ConstantDesign.FONT_SIZE.NORMAL;

                this.Height += add_height;
                txtMsg.Height += add_height;
            }

            DialogResult _dlg_result;

            /*แสดง 2 ชั้น ในกรณีที่กด อนุมัติ*/
            if (this.Tag != null && ("APPROVE" == this.Tag.ToString().ToUpper())) {

                lib.ui.UIWindow win = new lib.ui.UIWindow();
                win.Name = "win";
                // Passes the title button text, with a translated "Confirm" as the second
                // argument, to set up the window.
                win.initialize(ValueUtil.getStringValue(this.btnTitle.Text, lib.ui.Translator.translate("Confirm")));
                // The window is 12 wider and 35 taller than the panel, leaving room for the
                // window's own border and caption.
                win.Size = new System.Drawing.Size(this.Size.Width + 12, this.Size.Height + 35);
                win.add(this);

                _dlg_result = win.RunModal(a_window);
                return _dlg_result;
            }
            return ShowDialog();

        }

        public static DialogResult showError(IWin32Window a_win, String a_text) {
            return showError(a_win, a_text, null);
        }

        /// <summary>
        /// When no colour is given, the error text gets a red background. Only the Close button is
        /// shown.
        /// </summary>
        public static DialogResult showError(IWin32Window a_win, String a_text, Color? a_backColor) {
            ViewSPConfirmation _v = new ViewSPConfirmation();
            _v.btnTitle.Font = new Font("Tahoma", 12, FontStyle.Bold);
            _v.btnTitle.Text = "#ERROR";
            _v.btnTitle.Visible = true;
            _v.txtMsg.Text = a_text;
            if (a_backColor != null)
                _v.txtMsg.BackColor = (Color)a_backColor;
            else
                _v.txtMsg.BackColor = System.Drawing.Color.FromArgb(245, 104, 104);
            _v.btnNo.Visible = true;
            _v.btnNo.setTitle("#CLOSE");
            _v.btnYes.Visible = false;
            return _v.ShowMessageDialog(a_win);
        }

        public static DialogResult showDialog(IWin32Window a_win, String a_text) {
            return showDialog(a_win, a_text, null);
        }

        /// <summary>
        /// Shows a plain message on a light blue background with both answer buttons hidden.
        /// </summary>
        public static DialogResult showDialog(IWin32Window a_win, String a_text, Color? a_backColor) {
            ViewSPConfirmation _v = new ViewSPConfirmation();
            _v.btnTitle.Font = new Font("Tahoma", 12, FontStyle.Bold);
            _v.btnTitle.Text = "#DIALOG";
            _v.txtMsg.Text = a_text;
            if (a_backColor != null)
                _v.txtMsg.BackColor = (Color)a_backColor;
            else
                _v.txtMsg.BackColor = Color.FromArgb(0xbb, 0xd7, 0xff);
            _v.btnNo.Visible = false;
            _v.btnYes.Visible = false;

            return _v.ShowMessageDialog(a_win);
        }

        /// <summary>
        /// Builds text such as "A01: B XYZ Order Remove by USER " from the given values. The
        /// product and action are upper-cased, and no answer buttons are shown.
        /// </summary>
        public static DialogResult showDialog(IWin32Window a_win, String a_client_acc, String a_bs, String a_product, String a_action, DialogType a_dialog_type) {
            ViewSPConfirmation _v = new ViewSPConfirmation();

            StringBuilder _sb = new StringBuilder();
            _sb.Append(a_client_acc);
            _sb.Append(": ");

            _sb.Append(a_bs);
            _sb.Append(" ");

            _sb.Append(a_product.ToUpper());
            _sb.Append(" Order Remove by ");

            _sb.Append(a_action.ToUpper());
            _sb.Append(" ");


            _v.btnTitle.Text = "#ORDER_REMOVAL";
            _v.txtMsg.Text = _sb.ToString();
            _v.txtMsg.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            _v.btnNo.Visible = false;
            _v.btnYes.Visible = false;

            return _v.ShowMessageDialog(a_win);
        }

        public static DialogResult showDialog(IWin32Window a_win, DataRow a_order_row, String a_action, DialogType a_dialog_type) {

            ViewSPConfirmation _v = new ViewSPConfirmation();

            StringBuilder _sb = new StringBuilder();
            _sb.Append(a_order_row["C_CLIENT_ACC"].ToString());
            _sb.Append(": ");

            // Any C_BS value other than "B" is shown as SELL.
            _sb.Append(a_order_row["C_BS"].ToString() == "B" ? "BUY" : "SELL");
            _sb.Append(" ");

            _sb.Append(a_order_row["C_PRODUCT_CODE"].ToString().ToUpper());
            _sb.Append(" Order Remove by ");

            _sb.Append(a_action.ToUpper());
            _sb.Append(" ");
            // Appends the lot and price, giving for example "A01: BUY XYZ Order Remove by USER 5 @
            // 10.5".
            _sb.Append(a_order_row["C_LOT"].ToString());
            _sb.Append(" @ ");
            _sb.Append(ValueUtil.getStringValue(a_order_row["C_PRICE"]));


            _v.btnTitle.Text = "#ORDER_REMOVAL";
            _v.txtMsg.Text = _sb.ToString();
            _v.txtMsg.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            _v.btnNo.Visible = false;
            _v.btnYes.Visible = false;

            return _v.ShowMessageDialog(a_win);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Hides the panel before handing the answer on. The MessageDataObject carries the Tag and
        /// the name of the current DialogResult.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e) {
            Hide();
            if (Tag != null && Tag is TimerDataObject) {
                showPendingMessage(new MessageDataObject(Tag, getAction()));
            }
        }

        /// <summary>
        /// Marked ThreadStatic, so each thread works with its own queue of panels.
        /// </summary>
        [ThreadStatic]
        private static Queue<ViewSPConfirmation> pendingMessage = new Queue<ViewSPConfirmation>();

        /// <summary>
        /// Drains the queue one panel at a time. The loop ends when Dequeue throws on an empty
        /// queue and the catch breaks out.
        /// </summary>
        private static void showPendingMessage(Object state) {
            MessageDataObject message = (MessageDataObject)state;

            while (true) {
                try {
                    ViewSPConfirmation pendingView = pendingMessage.Dequeue();

                    if (pendingView != null && pendingView.Tag != null && pendingView.Tag is TimerDataObject) {
                   
                    }

                } catch (Exception e) {
                    break;
                }

            }

        }

        /// <summary>
        /// Sets the Tag's timer to a 1000 ms (one second) interval before hiding.
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e) {

            if (Tag != null && Tag is TimerDataObject)
                ((TimerDataObject)Tag).thisTimer.Interval = 1000 * 1;

            IsClosing = false;
            Hide();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private UIButton btnTitle;
        private UILabel txtMsg;
        private UIButton btnYes;
        private UIButton btnNo;
        private bool IsClosing;

        /// <summary>
        /// Lays out a 300 x 124 panel: the title at the top, the message at y 44 and both buttons
        /// at y 92. Each button sets its own DialogResult and click handler.
        /// </summary>
        private void InitializeComponent() {
            this.btnTitle = new UIButton();
            this.txtMsg = new UILabel();
            this.btnYes = new UIButton();
            this.btnNo = new UIButton();
            this.btnTitle.Location = new Point(8, 8);
            this.btnTitle.Size = new Size(284, 28);
            this.txtMsg.Location = new Point(8, 44);
            this.txtMsg.Size = new Size(284, 40);
            this.btnYes.Location = new Point(128, 92);
            this.btnYes.Text = "Yes";
            this.btnYes.DialogResult = DialogResult.Yes;
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            this.btnNo.Location = new Point(212, 92);
            this.btnNo.Text = "No";
            this.btnNo.DialogResult = DialogResult.No;
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            this.Controls.Add(this.btnTitle);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Size = new Size(300, 124);
        }

        /// <summary>Shows the trade of a_trade_row and waits for the answer.</summary>
        private DialogResult showTrade2(IWin32Window a_win, DataRow a_trade_row) {
            setTrade(a_trade_row);
            return ShowMessageDialog(a_win);
        }

        /// <summary>The answer given, for the message it confirmed.</summary>
        private string getAction() {
            // Returns the enum name, for example "Yes" or "No".
            return this.DialogResult.ToString();
        }
        #endregion
    }
}
