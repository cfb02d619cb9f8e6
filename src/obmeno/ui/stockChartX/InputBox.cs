using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace obmeno.ui.stockChartX
{
    /// <summary>
    /// Summary description for InputBox.
    /// </summary>
    public class InputBox : System.Windows.Forms.Form
    {
        public bool IsNumeric;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public InputBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            IsNumeric = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// When the ENTER key is pressed then OK is similated. 
        /// or If ESC key is pressed then Cancel is similated.
        /// </summary>
        /// <param name="sender">TextBox sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)Keys.Enter)
            {
                cmdOK_Click(sender, e);
            }
            else if (e.KeyValue == (char)Keys.Escape)
            {
                // Escape hides the form just as OK does. The caller gets whatever text is in the
                // box, and there is no separate cancel result.
                this.Hide();
            }
        }

        /// <summary>
        /// Temporarily store the input string and close window
        /// </summary>
        /// <param name="sender">Button sender</param>
        /// <param name="e">Event Args</param>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Hiding a modal form ends ShowDialog without disposing the form. The caller can
            // therefore read textBox1 afterwards, and the same instance can be shown again.
            this.Hide();
        }

        /// <summary>
        /// If isNumeric is enable and the char is not a number nor a '.' then do not enter the inputted char
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In numeric mode only characters passing char.IsNumber (which includes non-ASCII
            // numerals), backspace and '.' are let through. A minus sign or a comma is dropped.
            e.Handled = ((IsNumeric) && (!char.IsNumber(e.KeyChar))
                && ((e.KeyChar != '\b')) && (e.KeyChar != '.'));
        }

        /// <summary>
        /// Get inputted string. Keep the window temporariy
        /// </summary>
        /// <param name="isNumeric">Whether the inputted value must be numeric.</param>
        /// <param name="Title">The Title of this window.</param>
        /// <param name="Description">Inputtd Description</param>
        /// <returns>Return the inputted string</returns>
        public string ShowInputBox(bool isNumeric, string Title, string Description)
        {
            this.Text = Title;
            lblDescription.Text = Description;
            // The instance is reused between calls, so the previous entry has to be cleared.
            textBox1.Text = "";
            IsNumeric = isNumeric;
            // Resizes the form to fit the textbox. With the designer layout the textbox bottom is
            // 35 + 34 = 69, so the client height becomes 109.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, textBox1.Bottom + 40);
            this.ShowDialog();
            return textBox1.Text;
        }

        /// <summary>
        /// Get inputted string. Keep the window temporarily 
        /// </summary>
        /// <param name="isNumeric">Whether the inputted value must be numeric.</param>
        /// <param name="Description">The Description.</param>
        /// <returns>Return the inputted string</returns>
        public string ShowInputBox(bool isNumeric, string Description)
        {
            this.Text = "InputBox";
            lblDescription.Text = Description;
            textBox1.Text = "";
            IsNumeric = isNumeric;
            // Unlike the other overloads, this one does not resize the form, so it keeps whatever
            // height an earlier call left.
            this.ShowDialog();
            return textBox1.Text;
        }

        /// <summary>
        /// Get inputted string. Keep the window temporarily 
        /// </summary>
        /// <param name="isNumeric">Whether the inputted value must be numeric.</param>
        /// <param name="Title">The Title.</param>
        /// <param name="Description">The Description.</param>
        /// <param name="Default">The Default inputted string.</param>
        /// <returns>Return the inputted string</returns>
        public string ShowInputBox(bool isNumeric, string Title, string Description, string Default)
        {
            this.Text = Title;
            lblDescription.Text = Description;
            // The default text is not filtered, because KeyPress only sees typed keys. A
            // non-numeric default survives numeric mode.
            textBox1.Text = Default;
            IsNumeric = isNumeric;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, textBox1.Bottom + 40);
            this.ShowDialog();
            return textBox1.Text;
        }

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 17);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(55, 15);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "description";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("PMingLiU", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.textBox1.Location = new System.Drawing.Point(12, 35);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(356, 34);
            this.textBox1.TabIndex = 2;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(164, 85);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(131, 35);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // InputBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(380, 126);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.textBox1);
            this.Name = "InputBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
