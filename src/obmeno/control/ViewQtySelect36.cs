/*
 * Holds two forms. ViewQtySelectEdit36 is a dialog with one text box whose OK button accepts an
 * empty or positive quantity and rejects zero or negative values. ViewQtySelect36 holds a single
 * button whose text is read as the quantity. Its edit handlers open a ViewQtySelectEdit dialog
 * and, on OK, pass that dialog's quantities to setQty and raise QtySelected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.ui.control;
using lib.util;

namespace obmeno.control
{
    public partial class ViewQtySelectEdit36 : UIView
    {
        public ViewQtySelectEdit36()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Empty input closes the dialog without setting DialogResult.
            if (mCellTypeQtyMultiInput.Value.ToString() == "")
            {
                this.Close();
                return;
            }

            // Non-numeric text throws FormatException from Decimal.Parse, and zero or negative
            // throws an exception with the INVALID_QTY message text; in both cases the handler
            // stops before Close.
            if (Decimal.Parse(mCellTypeQtyMultiInput.Value.ToString()) <= 0)
            {
                throw new Exception(CaptionMGR.GetMessageText("INVALID_QTY"));
            }

            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCellTypeQtyMultiInput = new lib.ui.control.UITextBox();
            this.SuspendLayout();
            // 
            // mCellTypeQtyMultiInput
            // 
            this.mCellTypeQtyMultiInput.Location = new System.Drawing.Point(8, 8);
            this.mCellTypeQtyMultiInput.Name = "mCellTypeQtyMultiInput";
            this.mCellTypeQtyMultiInput.Size = new System.Drawing.Size(120, 21);
            this.mCellTypeQtyMultiInput.TabIndex = 0;
            this.Controls.Add(this.mCellTypeQtyMultiInput);
            // 
            // ViewQtySelectEdit36
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(237)))), ((int)(((byte)(200)))));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ViewQtySelectEdit36";
            this.Text = "ViewQtySelectEdit36";
            this.ResumeLayout(false);

        }

        private lib.ui.control.UITextBox mCellTypeQtyMultiInput;
        #endregion
    }

    public partial class ViewQtySelect36 : UIView
    {
        /// <summary>
        /// Raised through fireQtySelected after an edit dialog returns OK.
        /// </summary>
        public event EventHandler QtySelected;

        public ViewQtySelect36()
        {
            InitializeComponent();
            init();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mButtonQty = new lib.ui.control.UIButton();
            this.SuspendLayout();
            // 
            // mButtonQty
            // 
            this.mButtonQty.Location = new System.Drawing.Point(3, 3);
            this.mButtonQty.Name = "mButtonQty";
            this.mButtonQty.Size = new System.Drawing.Size(96, 32);
            this.mButtonQty.TabIndex = 0;
            this.mButtonQty.Text = "";
            this.Controls.Add(this.mButtonQty);
            this.Name = "ViewQtySelect36";
            this.ResumeLayout(false);
        }

        private lib.ui.control.UIButton mButtonQty;
        #endregion

        private void init()
        {

        }

        public override void initializeUI()
        {
        }


        private void changeLabel()
        {

        }

        public decimal[] getQtys()
        {
            // Returns a one-element array: empty button text gives {0}, "25" gives {25}, and
            // non-numeric text throws FormatException.
            decimal[] res = { this.mButtonQty.Text == "" ? 0m : Convert.ToDecimal(this.mButtonQty.Text) };

            return res;
        }

        public void setQty(decimal[] a_qty)
        {

        }

        /// <summary>
        /// Returns 0 regardless of the button text; getQtys is the method that reads it.
        /// </summary>
        public decimal getQty()
        {
            return 0m;
        }

        private void rb_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With no subscribers the event is not raised.
        /// </summary>
        private void fireQtySelected(EventArgs e)
        {
            if (QtySelected != null)
                QtySelected(this, e);
        }

        private void menuEdit_Click(object sender, EventArgs e)
        {
            // Opens ViewQtySelectEdit, not ViewQtySelectEdit36. Quantities are applied and the
            // event raised only when the dialog returns OK.
            ViewQtySelectEdit viewQtyEdit = new ViewQtySelectEdit();

            if (viewQtyEdit.ShowDialog(this) == DialogResult.OK)
            {
                decimal[] qty = viewQtyEdit.getQtys();

                setQty(qty);
                fireQtySelected(new EventArgs());
            }
        }

        /// <summary>
        /// Same flow as menuEdit_Click: edit dialog, then setQty and QtySelected on OK.
        /// </summary>
        private void btnEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewQtySelectEdit viewQtyEdit = new ViewQtySelectEdit();

            if (viewQtyEdit.ShowDialog(this) == DialogResult.OK)
            {
                decimal[] qty = viewQtyEdit.getQtys();

                setQty(qty);
                fireQtySelected(new EventArgs());
            }
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }


    }
}
