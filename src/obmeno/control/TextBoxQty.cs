/*
 * A numeric quantity box that steps its value by a product's lot size. setProduct must run first:
 * it reads the product row from the client's feed manager and fills lotSize, upDownLotSize and
 * changeSize, and changeQty does nothing while upDownLotSize is not positive. Up and down buttons
 * are optional; assigning one moves the Click subscription to it, and their Enabled state follows
 * the box. Edits and steps clear the attached error label, and Enter moves focus on to the next
 * control.
 */
using System;
using System.Windows.Forms;
using lib.ui.control;
using System.Data;
using lib.core;
using lib.dal;
using lib.ui;
using obmeno.core;
using obmeno.order;
using obmeno.market;

namespace obmeno.control
{
    public class TextBoxQty : UINumericTextBox
    {
        public TextBoxQty()
            : base()
        {
            this.InitializeComponent();
            // Keeps any attached up and down buttons enabled or disabled together with the box.
            this.EnabledChanged += this.TextBoxQty_EnabledChanged;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        [System.ComponentModel.DefaultValue(true)]
        public new bool allowShortcutKeyUpDown
        {
            // Reads come from the base property; the setter discards the assigned value, so the
            // base setting cannot be changed through this property.
            get { return base.allowShortcutKeyUpDown; }
            set {}
        }

        /// <summary>
        /// DefaultValue only guides the designer; the auto-property itself starts as false until it
        /// is assigned, and while it is false appendText rejects a decimal point.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool allowDecimalQty { get; set; }


        [System.ComponentModel.DefaultValue(null)]
        public UIButton btnQtyUp
        {
            get { return _btnQtyUp; }
            set
            {
                // The handler is removed from the previous button before the new one is stored, so
                // swapping buttons never leaves two buttons stepping the value or one button
                // subscribed twice; assigning null just detaches.
                if (_btnQtyUp != null)
                    _btnQtyUp.Click -= this.btnQtyUp_Click;
                _btnQtyUp = value;
                if (_btnQtyUp != null)
                    _btnQtyUp.Click += this.btnQtyUp_Click;
            }
        }
        private UIButton _btnQtyUp;

        [System.ComponentModel.DefaultValue(null)]
        public UIButton btnQtyDown
        {
            get { return _btnQtyDown; }
            set
            {
                if (_btnQtyDown != null)
                    _btnQtyDown.Click -= this.btnQtyDown_Click;
                _btnQtyDown = value;
                if (_btnQtyDown != null)
                    _btnQtyDown.Click += this.btnQtyDown_Click;
            }
        }
        private UIButton _btnQtyDown;

        [System.ComponentModel.DefaultValue(null)]
        public Label lblError { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string productCode { get; set; } // product

        [System.ComponentModel.DefaultValue(0)]
        public decimal lotSize { get; set; }

        [System.ComponentModel.DefaultValue(0)]
        public decimal upDownLotSize { get; set; }

        [System.ComponentModel.DefaultValue(-1)]
        public decimal changeSize { get; set; }

        [System.ComponentModel.DefaultValue(true)]
        public bool enableFastThousandInput { get; set; }

        [System.ComponentModel.DefaultValue(0)]
        public int DecimalDigits { get; set; }

        [System.ComponentModel.DefaultValue(true)]
        public bool fieldValidation { get; set; }
        
        
        [System.ComponentModel.DefaultValue(false)]
        public new bool acceptsReturn { get; set; }

        /// <summary>
        /// The base handler is not called, so wheel input stops here and never reaches the base
        /// class.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // do nothing
        }
       
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        public override void initializeUI()
        {
            base.initializeUI();
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
            BizHelper.debugOut(string.Format(a_msg.ToString(), a_param), "TextBoxQty");
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (this.lblError != null)
                this.lblError.Text = "";
            base.OnTextChanged(e);
        }

        public void setExchange(string a_exchange)
        {
        }

        public void setProduct(string a_product_id)
        {
            this.productCode = a_product_id;
            // productCode is stored before the product is read, so it is kept even if reading the
            // product or its sizes throws.
            DataRow product = Client.getInstance().feedManager.getProduct(a_product_id);
            this.lotSize = BizDALHelper.getProductLotSize(null, product);
            this.upDownLotSize = BizDALHelper.getProductUpDownLotSize(null, product);
            this.changeSize = BizDALHelper.getProductChangeSize(null, product);
        }

        public void changeQty(int a_num_spread)
        {
            // upDownLotSize is the step; zero, which is its value before setProduct, or a negative
            // step leaves the value untouched.
            decimal target = this.upDownLotSize;
            debugOut("up down lot size: {0}", target);
            if (target <= 0)
                return;

            decimal ticksize = this.changeSize;
            debugOut("change size: {0}", ticksize);
            decimal old_value = (decimal)this.UIValue;
            debugOut(string.Format("old value : {0}", old_value));

            // When Numeric.fgt(0, old_value) holds, stepping starts from 0 instead of the current
            // value.
            decimal new_value = (Numeric.fgt(0, old_value) == true) ? 0 : old_value;

            debugOut("a_num_spread: {0}", a_num_spread);
            if (Numeric.fgt(0, new_value) == true)
            {
                // On this branch the value moves by whole steps with no remainder correction:
                // spread 1 and step 100 add 100.
                new_value += a_num_spread * target;
            }
            else
            {
                decimal mod = new_value % target;
                debugOut("mod: {0}", mod);
                // On the grid the value moves one full step, down when Numeric.fgt(0,
                // a_num_spread) holds and up otherwise, so 300 with step 100 becomes 200 or 400.
                // Off the grid it snaps to a multiple: with step 100 and value 250 the mod is 50,
                // so spread 1 without fgt gives 250 + 0*100 + (100-50) = 300, and spread -1 with
                // fgt gives 250 + 0*100 - 50 = 200.
                if (Numeric.feq(0, mod) == true)
                {
                    new_value = new_value + (Numeric.fgt(0, a_num_spread) == true ? -1 : 1) * target;
                    debugOut("before : {0}, sub_result : {1}", new_value, (new_value + (Numeric.fgt(0, a_num_spread) == true ? -1 : 1) * target));
                }
                else
                    new_value = new_value + ((a_num_spread + (Numeric.fgt(0, a_num_spread) == true ? 1 : -1)) * target) + (Numeric.fgt(0, a_num_spread) == true ? (-mod) : (target - mod));
            }

            debugOut(string.Format("old value : {0}, new value : {1}", old_value, new_value));

            this.UIValue = new_value;
            if(this.lblError != null)
                this.lblError.Text = "";
    
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // move focuse if non-numberic is entered.
            if (IsInputKey(e.KeyChar.ToKey()) == false && this.Focused == true)
            {
                this.FindForm().SelectNextControl(this, true, true, true, true);
            }
        }

        public override void appendText(string a_text)
        {
            // A decimal point is dropped unless decimal quantities are allowed and DecimalDigits
            // is positive; all other text goes to the base unchanged.
            if (a_text.Equals("." ) == true)
            {
                if (this.allowDecimalQty == false || this.DecimalDigits <= 0)
                    return;
            }

            base.appendText(a_text);
        }
    
        private void btnQtyUp_Click(object sender, EventArgs e)
        {
            try
            {
				// Focus is taken before stepping, and afterwards the caret is placed after the new
				// text.
				this.Focus();
                changeQty(1);
                this.SelectionStart = this.Text.Length;
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box instead of escaping the click handler.
                BizHelper.showErrorMsgBox(ex);
            }
        }

        private void btnQtyDown_Click(object sender, EventArgs e)
        {
            try
            {
				this.Focus();
                changeQty(-1);
            }
            catch (Exception ex)
            {
                BizHelper.showErrorMsgBox(ex);
            }
        }

        private void TextBoxQty_EnabledChanged(object sender, EventArgs e)
        {
            if (this.btnQtyDown != null)
                btnQtyDown.Enabled = this.Enabled;
            if (this.btnQtyUp != null)
                btnQtyUp.Enabled = this.Enabled;
        }


		/// <summary>
		/// Reporting every key as an input key makes WinForms deliver arrow, Tab and Enter keys to
		/// this box's own key handlers instead of using them for dialog navigation.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Because Enter reaches the box, it is turned into a forward move to the next tab
            // stop, entering nested containers and wrapping around; when the box has no form,
            // nothing happens.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.FindForm() != null)
                    this.FindForm().SelectNextControl(this, true, true, true, true);
            }
        }
    }
}
