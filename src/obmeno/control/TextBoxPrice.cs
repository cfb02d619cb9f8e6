/*
 * A numeric text box for prices that steps its value by spread ticks and checks typed prices
 * against a spread table, both through one price checker keyed by psCode, subType and
 * decimalDenom. Stepping comes from the mouse wheel, the '+' and '-' keys, the Up and Down arrows
 * when a feature flag is on, and linked up/down buttons or a numeric up-down. Each of these paths
 * calls changePrice and then raises its matching After event. The links to the buttons and the
 * up-down are only wired if the properties are set before initializeUI runs. Validation cancels
 * the focus change when the spread check throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using obmeno.order;
using obmeno.info;
using lib.ui.control;
using lib.util;

namespace obmeno.control
{
    [ToolboxBitmap(typeof(UINumericTextBox))]
    public class TextBoxPrice : UINumericTextBox
    {
        /// <summary>
        /// Raised after a linked button or up-down arrow steps the price, passing on that control's
        /// sender and event args.
        /// </summary>
        public event EventHandler AfterUpButtonClicked;
        public event EventHandler AfterDownButtonClicked;
        /// <summary>
        /// Raised after a key shortcut steps the price, with this control as sender and
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler AfterUpShortcutPressed;
        public event EventHandler AfterDownShortcutPressed;

        /// <summary>
        /// Serves both stepping (getPrice) and validation (checkPrice), so both use the same spread
        /// rules.
        /// </summary>
        private PriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();

        private string _psCode = null;
        private string _subType = null;
        /// <summary>
        /// Passed unchanged to every price checker call.
        /// </summary>
        private decimal _decimalDenom = 0;
        private UIButton _btnPriceUp = null;
        private UIButton _btnPriceDown = null;
        private UINumericUpDown _numericUpDown = null;
        /// <summary>
        /// When true, a validated value of exactly 0 skips the spread check.
        /// </summary>
        private bool _allowZero = false;
        private bool _allowShortcutKeyUpDown = true;
        private bool _fieldValidation = true;
        
        #region Contrustor

        /// <summary>
        /// Contructor
        /// </summary>
        public TextBoxPrice()
        {
            InitializeComponent();
            // Matches the DefaultValue(true) on the override below, so the designer treats true as
            // the default.
            this.enableNegativeNumber = true;
        }

        [DefaultValue(true)]
        public override bool enableNegativeNumber
        {
            get
            {
                return base.enableNegativeNumber;
            }
            set
            {
                base.enableNegativeNumber = value;
            }
        }

        [DefaultValue(false)]
        public bool allowZero
        {
            get { return _allowZero; }
            set { _allowZero = value; }
        }

        [DefaultValue(true)]
        public bool allowShortcutKeyUpDown
        {
            get { return _allowShortcutKeyUpDown; }
            set { _allowShortcutKeyUpDown = value; }
        }

        /// <summary>
        /// Ten decimal digits with the format "0.##########" show up to ten fractional digits
        /// without trailing zeros, e.g. 1.2500 displays as 1.25.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBoxPrice)); 
            this.SuspendLayout();
            // 
            // $this
            //    
            this.DecimalDigits = 10;            
            this.FormatMask = (Janus.Windows.GridEX.NumericEditFormatMask)0;         
            this.FormatString = "0.##########";
            this.Text = "";
            this.Value = ((object)(resources.GetObject("$this.Value"))); 
            this.EnabledChanged += new System.EventHandler(this.TextBoxPrice_EnabledChanged);
            this.ResumeLayout(false);
            
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// These wrappers forward to the base members and carry default values that match what
        /// InitializeComponent sets.
        /// </summary>
        [DefaultValue("0.##########")] 
        public string FormatString
        {
            get { return base.FormatString; }
            set { base.FormatString = value; }
        }

        [DefaultValue((Janus.Windows.GridEX.NumericEditFormatMask)0)] 
        public Janus.Windows.GridEX.NumericEditFormatMask FormatMask
        {
            get { return base.FormatMask; }
            set { base.FormatMask = value; }
        }

        [DefaultValue(10)]
        public int DecimalDigits
        {
            get { return base.DecimalDigits; }
            set { base.DecimalDigits = value; }
        }

        [DefaultValue(null)]
        public string psCode
        {
            get { return _psCode; }
            set { _psCode = value; }
        }

        [DefaultValue(null)]
        public string subType
        {
            get { return _subType; }
            set { _subType = value; }
        }

        [DefaultValue(0)]
        public decimal decimalDenom
        {
            get { return _decimalDenom; }
            set { _decimalDenom = value; }
        }

        [DefaultValue(true)]
        public bool fieldValidation
        {
            get { return _fieldValidation; }
            set { _fieldValidation = value; }
        }

        #endregion
        #region public function

        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }
        #endregion

        //--- Event Handler ---
        // key event

        #region Event Handler
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            try
            {
                // The user setting is truncated to int; 0 turns wheel stepping off.
                int interval = (int)MTSClientInfo.getUserInfoSettingDecimal("mouse_wheel_change_price");
                if (interval != 0)
                {
                    // Multiplication comes before the integer division: with interval 2, one notch
                    // (Delta 120) gives 2 ticks and -120 gives -2; with interval 1, a partial
                    // Delta of 60 gives 60/120 = 0 and no change.
                    int movement = interval * e.Delta / 120;
                    this.changePrice(movement);
                }
            }
            catch (Exception ex)
            {
                // The error is reported here and not rethrown out of the wheel event.
                Library.errHandle(this, ex);
            }
        }


		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Nothing is checked without a spread code or while the box is empty.
				if (!Library.isEmpty(this.psCode) && !Library.isEmpty(this.Value))
				{
                    // Unchanged values and controls with fieldValidation off pass without a check.
                    if (this.isValueModified() && this.fieldValidation)
                    {
                        decimal price = Convert.ToDecimal(this.Value);
                        if(!(price == 0 && this.allowZero))
                        {
                            // Any exception from checkPrice lands in the catch below, which
                            // reports it and sets Cancel so focus stays in the box.
                            this.priceChecker.checkPrice(this.decimalDenom, psCode, price);
                        }
                    }
				}
			}
			catch (Exception oEx)
			{
                ClientLib.errHandle(this, oEx);
                e.Cancel = true;
			}
            // Runs even after a cancel, so Validating subscribers still get the event, possibly
            // with Cancel set.
            base.OnValidating(e);
		}


        //--- Functions ---
        /// <summary>
        /// changePrice
        /// </summary>
        public void changePrice(int a_num_spread)
        {
			// Without a spread code there is no tick table, so the value is left as it is.
			if (!Library.isEmpty(this.psCode))
			{
                decimal orgPrice = Library.toDecimal(this.Value);
                // The checker works out the price a_num_spread ticks away from the current value;
                // a negative count steps down.
                decimal newPrice = this.priceChecker.getPrice(this.decimalDenom, psCode, this.subType, orgPrice, a_num_spread);
                // Clamps at zero when negatives are off or the code's table forbids them, e.g. a
                // result of -0.5 becomes 0.
                if (!this.enableNegativeNumber || !isPriceSpreadTableAllowNegative(this.psCode))
                {
                    newPrice = Math.Max(newPrice, 0);
                }
                this.Value = newPrice;
                // Selecting the text lets the next typed digits replace the stepped price.
                this.SelectAll();
			}
        }

        [DefaultValue(null)]
        public lib.ui.control.UIButton btnPriceUp
        {
            get { return _btnPriceUp; }
            set { _btnPriceUp = value; }
        }

        [DefaultValue(null)]
        public lib.ui.control.UIButton btnPriceDown
        {
            get { return _btnPriceDown; }
            set { _btnPriceDown = value; }
        }

        [DefaultValue(null)]
        public lib.ui.control.UINumericUpDown numericUpDown
        {
            get { return _numericUpDown; }
            set { _numericUpDown = value; }
        }

        /// <summary>
        /// Reads oldValue, which the button handlers refresh through updateOldValue just before
        /// they step.
        /// </summary>
        public decimal oldPrice
        {
            get
            {
                return Library.toDecimal(this.oldValue);
            }
        }

        private bool isPriceSpreadTableAllowNegative(string a_ps_code)
        {
            // An empty psCode allows negatives. Otherwise only codes starting with "VELTEVEL" forbid
            // them.
            return Library.isEmpty(this.psCode) || !a_ps_code.StartsWith("VELTEVEL");
        }

        // trapping keypress
        protected override void OnKeyPress(KeyPressEventArgs e)
		{
			try
			{
				// The wait cursor is put back in the finally block, even when handling throws.
				Cursor.Current = Cursors.WaitCursor;
                // A key that an earlier handler already handled is neither stepped nor
                // sign-flipped.
                if (!e.Handled)
                {
				    //	if + or -, inc/dec price then do not pass the key to control
				    if (this.allowShortcutKeyUpDown)
				    {
					    // Setting Handled keeps '+' and '-' from being inserted as characters.
					    if (e.KeyChar == '+')
					    {
						    this.changePrice(1);
						    if(this.AfterUpShortcutPressed != null)
						    {
							    AfterUpShortcutPressed(this, EventArgs.Empty);
						    }
						    e.Handled = true;
					    }
					    else if (e.KeyChar == '-')
					    {
						    this.changePrice(-1);
						    if(this.AfterDownShortcutPressed != null)
						    {
							    AfterDownShortcutPressed(this, EventArgs.Empty);
						    }
						    e.Handled = true;
					    }
				    }

				    //	change sign
				    if (e.KeyChar == ' ')
				    {
					    // Space flips the sign, e.g. 12.5 becomes -12.5. It is marked handled even
					    // when negation is not allowed, so a space never enters the text.
					    if (this.enableNegativeNumber && this.isPriceSpreadTableAllowNegative(this.psCode))
					    {
						    this.Value = -Library.toDecimal(this.Value);
						    this.SelectAll();
					    }
					    e.Handled = true;
				    }
                }
                // The base call still runs, with Handled possibly set by the branches above.
                base.OnKeyPress(e);
			}
			catch (Exception oEx)
			{
                ClientLib.errHandle(this, oEx);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
        #endregion

        /// <summary>
        /// Each call adds another subscription, so a second call would make every click step the
        /// price twice.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();

            if (this.btnPriceDown != null)
            {
                this.btnPriceDown.Click += new EventHandler(btnPriceDown_Click);
                // The button takes its initial repeat delay from the current feature settings.
                this.btnPriceDown.repeatInitialDelayInterval = MTSClientInfo.CurrentFeature.AutoClickUpDownButtonDelayInterval;
            }

            if (this.btnPriceUp != null)
            {
                this.btnPriceUp.Click += new EventHandler(btnPriceUp_Click);
                this.btnPriceUp.repeatInitialDelayInterval = MTSClientInfo.CurrentFeature.AutoClickUpDownButtonDelayInterval;
            }
            
            if (this.numericUpDown != null)
            {
                // The up-down arrows share the button handlers, so they raise the
                // AfterUp/DownButtonClicked events with the up-down as sender.
                this.numericUpDown.UpButtonClicked += new EventHandler(btnPriceUp_Click);
                this.numericUpDown.DownButtonClicked += new EventHandler(btnPriceDown_Click);
            }
        }

        /// <summary>
        /// Clicks are ignored while disabled. The old value is saved before stepping so oldPrice
        /// holds the pre-click price, and focus then returns to the box.
        /// </summary>
        private void btnPriceUp_Click(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                //--- add/minus 1 to current price ---
                this.updateOldValue();
                changePrice(1);
                if (this.AfterUpButtonClicked != null)
                {
                    AfterUpButtonClicked(sender, e);
                }
                ClientLib.setFocus(this, this);
            }
        }

        /// <summary>
        /// Mirrors btnPriceUp_Click with a step of -1.
        /// </summary>
        private void btnPriceDown_Click(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.updateOldValue();
                changePrice(-1);
                if (this.AfterDownButtonClicked != null)
                {
                    AfterDownButtonClicked(sender, e);
                }
                ClientLib.setFocus(this, this);
            }
        }

        /// <summary>
        /// Keeps the linked buttons and up-down enabled in step with this box.
        /// </summary>
        private void TextBoxPrice_EnabledChanged(object sender, EventArgs e)
        {
            if (this.btnPriceDown != null)
            {
                this.btnPriceDown.Enabled = this.Enabled;
            }

            if (this.btnPriceUp != null)
            {
                this.btnPriceUp.Enabled = this.Enabled;
            }

            if (this.numericUpDown != null)
            {
                this.numericUpDown.Enabled = this.Enabled;
            }
        }

        /// <summary>
        /// Up and Down are usually navigation keys; returning true lets them reach OnKeyDown as
        /// input when the feature is on.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (MTSClientInfo.CurrentFeature.UseArrowKeyAsAddSubtractShortcut)
            {
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Down:
                        return true;
                    default:
                        break;
                }
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// The base runs first so its handlers can mark the key handled and suppress stepping. Here
        /// stepping depends only on the feature flag and not on allowShortcutKeyUpDown.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (!e.Handled && MTSClientInfo.CurrentFeature.UseArrowKeyAsAddSubtractShortcut)
            {
                if (e.KeyData == Keys.Up)
                {
                    this.changePrice(1);
                    if (this.AfterUpShortcutPressed != null)
                    {
                        AfterUpShortcutPressed(this, EventArgs.Empty);
                    }
                    e.Handled = true;
                }
                else if (e.KeyData == Keys.Down)
                {
                    this.changePrice(-1);
                    if (this.AfterDownShortcutPressed != null)
                    {
                        AfterDownShortcutPressed(this, EventArgs.Empty);
                    }
                    e.Handled = true;
                }
            }
        }

    }
}
