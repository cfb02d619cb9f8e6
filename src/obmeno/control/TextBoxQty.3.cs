/*
 * A quantity entry box built on the numeric text box. It reformats typed text with thousands
 * separators while keeping the caret in place, and it steps the value up or down from optional
 * buttons, the mouse wheel, the '+' and '-' keys and, when the feature flag is on, the Up and Down
 * arrows. Every stepping path goes through changeQty, which moves by changeSize (or by the lot
 * size when changeSize is negative) and truncates the result to a multiple of the lot. On leaving
 * the field, OnValidating rejects a modified value that is not a multiple of lotSize and keeps
 * focus in the box. initializeUI must run after btnQtyUp and btnQtyDown are assigned, because only
 * then are their Click handlers attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using lib.util;
using lib.ui.control;
using obmeno.info;
using obmeno.exception;
using obmeno.control;
using System.Runtime.CompilerServices;


namespace obmeno.control { 
    /// <summary>
    /// Shows the base numeric text box's icon in the designer toolbox.
    /// </summary>
    [ToolboxBitmap(typeof(UINumericTextBox))]
	public class TextBoxQty : UINumericTextBox {

	    /// <summary>
	    /// Re-entrancy guard for OnTextChanged. Assigning Text inside that handler raises
	    /// TextChanged again, and this flag makes the nested call skip reformatting.
	    /// </summary>
	    private bool isValueChanging;

        /// <summary>
        /// ..............Debug..............
        /// </summary>

        #region Debug

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(Object a_msg, params Object[] a_param) {
            // Passes this control as the source, followed by the message and its arguments, to the
            // shared debug logger.
            Library.debugOut(this, a_msg, a_param);
        }

        #endregion Debug

        /// <summary>
        /// ..............Overrides Method..............
        /// </summary>

        #region Overrides Method


        /// <summary>
        /// override textbox translation both numerical string with thousands comma
        /// </summary>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            lock (this) {
                // The nested TextChanged raised by the Text assignment below finds the flag set
                // and does nothing. The finally block clears the flag even if parsing or
                // formatting throws.
                if (!isValueChanging) {
                    try {
                        isValueChanging = true;
                        int fromEnd;
                        // With the caret at position 0 and nothing selected, fromEnd is 0, so
                        // after reformatting the caret is placed at the end of the text.
                        if(SelectionStart == 0 && SelectionLength == 0) {
						    fromEnd = 0;
					    } else {
						    fromEnd = this.Text.Length - this.SelectionStart + this.SelectionLength;
					    }

                        if (debugMode){
                            debugOut("before translate1 rpos,len,select,select_len = "+fromEnd+","+this.Text.Length+","+this.SelectionStart+","+this.SelectionLength+"="+this.Text);
                        }
                        // Parses whatever is typed into a decimal and writes it back in the
                        // control's display format. This is where thousands separators are added
                        // or removed.
                        Text = Library.toDecimal(Text).ToString(FormatString);
                        // Keeps the caret at the same distance from the end of the text after
                        // reformatting, so inserting or removing thousands commas doesn't move it.
                        // Example: in "1,234" with the caret before "4", fromEnd is 1; after typing a
                        // digit the text becomes "12,345" and the caret lands before "5".
                        int newStart = this.Text.Length - fromEnd;
                        // Keeps SelectionStart within the new text. If the reformatted text is
                        // shorter than fromEnd, newStart is negative and the caret is left where
                        // the Text assignment put it.
                        if (newStart >= 0 && newStart <= this.Text.Length) {
                            this.SelectionStart = newStart;
                        }
                        if (debugMode) {
                            debugOut("after translate1 len,select,select_len = " + this.Text.Length + "," + this.SelectionStart + "," + this.SelectionLength + "=" + this.Text);
                        }

                    } finally {
                        isValueChanging = false;
                    }
                }
            }
        }


        /// <summary>
        /// override mouse wheel event to change qty
        /// </summary>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            try {
                // The step count per wheel notch comes from the user's settings, and a setting of
                // 0 turns wheel stepping off.
                int num_wheel = (int) MTSClientInfo.getUserInfoSettingDecimal("mouse_wheel_change_qty");
                if (num_wheel != 0) {
                    // Delta is 120 per notch. With a setting of 2, one notch up gives 2 * 120 /
                    // 120 = 2 and one notch down gives -2. A partial delta such as 60 with a
                    // setting of 1 truncates to 0, and changeQty(0) changes nothing.
                    int finalNum = num_wheel * e.Delta / 120;
                    changeQty(finalNum);
                }
            } catch (Exception ex) {
                // Errors from reading the setting or stepping are reported and not rethrown, so a
                // bad setting does not break wheel handling.
                Library.errHandle(this, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnValidating(CancelEventArgs e) {
            try {
                // The lot check runs only when all four conditions hold. A lot size of 0 or less,
                // an empty value, an unmodified value or fieldValidation set to false skips it.
                if (lotSize > 0 
                    && !Library.isEmpty(Value)
                    && this.isValueModified()
                    && this.fieldValidation
                ) { //validation before focus change
                    decimal qty = (decimal)Value;
                    // For example, with lotSize 100, a quantity of 250 leaves 50 and is rejected,
                    // while 300 passes.
                    if (qty % lotSize != 0) {
                        throw new InvalidLotSizeQtyException(lotSize);
                    }
                }
            } catch (Exception ex) {
                ClientLib.errHandle(this, ex);
                // Setting Cancel keeps focus in the box until the quantity fits the lot.
                // base.OnValidating still runs afterwards in both cases.
                e.Cancel = true;
            }
            base.OnValidating(e);
        }


        /// <summary>
        /// Translate context key for TextBox
        /// </summary>
        /// <param name="keyData">as in TextBox</param>
        /// <returns>as in TextBox</returns>
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    protected override bool IsInputKey(Keys keyData) {
            // Marking Up and Down as input keys makes them reach OnKeyDown as ordinary key events
            // instead of being used to move focus. Without this, the arrow-key stepping in
            // OnKeyDown would not fire.
            if (MTSClientInfo.CurrentFeature.UseArrowKeyAsAddSubtractShortcut) {
                switch (keyData) {
                    case Keys.Up:
                    case Keys.Down:
                        return true;
                }
            }
	        return base.IsInputKey(keyData);
	    }

        #endregion Overrides Method




        /// <summary>
        /// ..............Constructor..............
        /// </summary>

        #region Constructor
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextBoxQty() {
            // Sets the defaults of no decimal places, fast thousand input and a text of "0", and
            // subscribes to EnabledChanged so the buttons follow this control's enabled state.
            InitializeComponent();
        }

        
        #endregion Constructor

        /// <summary>
        /// ..............Designer..............
        /// </summary>

        #region Designer

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // UITextBoxNumeric from	UISmartTextBox
            // 
            this.DecimalDigits = 0;
            this.enableFastThousandInput = true;
            this.Text = "0";
            this.EnabledChanged += new EventHandler(TextBoxQty_EnabledChanged);
            this.ResumeLayout(false);

        }


        #endregion Designer



        /// <summary>
        /// ..............Implements Method..............
        /// </summary>

        #region Implements Method





        /// <summary>
        /// Override appendText to set selected all after append
        /// used for pop up order prices/qty.
        /// </summary>
        /// <param name="a_text"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void appendText(string a_text) {
            base.appendText(a_text);
                // Selecting everything after an append means the next keystroke replaces the whole
                // quantity instead of adding to it.
                if (MTSClientInfo.CurrentFeature.AutoSelectOrderQty) {
                    this.SelectAll();                
                }
        }


        /// <summary>
        /// Initialize UI such as button click event
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI() {
            base.initializeUI();

            // Each call attaches another Click handler, so calling initializeUI more than once
            // makes one click step the value several times. Buttons assigned after this call get
            // no handler.
            if (btnQtyDown != null) {
                btnQtyDown.Click += new EventHandler(btnQtyDown_Click);
                // The initial repeat delay for holding a button down comes from the current
                // feature settings.
                btnQtyDown.repeatInitialDelayInterval = MTSClientInfo.CurrentFeature.AutoClickUpDownButtonDelayInterval;
            }
            if (btnQtyUp != null) {
                btnQtyUp.Click += new EventHandler(btnQtyUp_Click);
                btnQtyUp.repeatInitialDelayInterval = MTSClientInfo.CurrentFeature.AutoClickUpDownButtonDelayInterval;
            }

            // Only the exact value "K ." is replaced by the configured shortcut keys. Any other
            // Keys000 value set on the control is kept as it is.
            if (Keys000 == "K ."){
                Keys000 = MTSClientInfo.CurrentFeature.Qty000ShortCutKeys;
            }
            // This check runs after the replacement above, so the disable flag always wins and
            // leaves no shortcut keys.
            if (MTSClientInfo.CurrentFeature.DisableQty000ShortCutKeys) {
                Keys000 = null;
            }

        }


        #endregion Implements Method


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyPress(KeyPressEventArgs e) {
            try {
                // Shows the wait cursor while a step is applied. The finally block restores the
                // default cursor even when stepping throws.
                Cursor.Current = Cursors.WaitCursor;
                //KeyDown 已經改 Qty了不需要在這邊handle
                if (!e.Handled && allowShortcutKeyUpDown) {

                    // '+' and '-' step by one unit of changeQty and are marked handled, so the
                    // base class does not insert them as characters. The allowShortcutKeyUpDown
                    // flag controls only these two keys and not the arrows.
                    if (e.KeyChar == '+') {
                        changeQty(1);
                        e.Handled = true;
                    } else if (e.KeyChar == '-') {
                        changeQty(-1);
                        e.Handled = true;
                    }
                }

                base.OnKeyPress(e);

            } catch (System.Exception ex) {
                // Errors, including an OverflowException from changeQty, are reported here instead
                // of escaping the key handler.
                ClientLib.errHandle(this, ex);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void changeQty(int a_num_spread) {
            // The step is changeSize, but a lot size of 0 is treated as 1. A negative changeSize,
            // which is the default of -1, means stepping by the lot size. A changeSize of 0 makes
            // the method do nothing. A negative lotSize with the default changeSize also gives a
            // step that is not positive, so again nothing happens.
            decimal chgSize = changeSize;
            decimal lotSz = lotSize;
            if (lotSz == 0) {
                lotSz = 1;
            }
            if (chgSize < 0) {
                chgSize = lotSz;
            }
            if (chgSize > 0) { 
                // A positive a_num_spread steps up and a negative one steps down. When
                // a_num_spread is 0, neither branch runs.
                decimal qty = Library.toDecimal(this.Value);
                if (a_num_spread > 0) {
                    decimal nq = qty + chgSize * a_num_spread;
                    if (lotSz > 0) {
                        // Truncates toward zero onto a multiple of the lot. With lot 100 and step
                        // 100, 250 + 100 = 350 becomes 300. With changeSize 30, 250 + 30 = 280
                        // becomes 200. A quotient outside the int range throws OverflowException.
                        nq = (int)(nq / lotSz) * lotSz;
                    }                    
                    this.Value = nq;
                    this.SelectAll();
                } else if (a_num_spread < 0) {
                    decimal nq = qty + chgSize * a_num_spread;
                    if (lotSz > 0) {
                        nq = (int)(nq / lotSz) * lotSz;
                    }
                    // Down-steps never go below zero. With lot 100, 0 - 100 = -100 is clamped to
                    // 0. With 50, 50 - 100 = -50 truncates to 0.
                    this.Value = nq > 0 ? nq : 0;
                    this.SelectAll();
                }
            }
        }


        #region UI Event handler

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnQtyUp_Click(object sender, EventArgs e) {
            // A click on a disabled box changes nothing. After a step, focus returns to the box so
            // keys and the wheel act on it.
            if (this.Enabled) {
                changeQty(1);
                ClientLib.setFocus(this, this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnQtyDown_Click(object sender, EventArgs e) {
            // This mirrors the up button with a step of -1, so the result is clamped at zero by
            // changeQty.
            if (this.Enabled) {
                changeQty(-1);
                ClientLib.setFocus(this, this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBoxQty_EnabledChanged(object sender, EventArgs e) {
            // Keeps each assigned button's enabled state equal to the box's own state. Unassigned
            // buttons are skipped.
            if (btnQtyDown != null) {
                btnQtyDown.Enabled = Enabled;
            }
            if (btnQtyUp != null) {
                btnQtyUp.Enabled = Enabled;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(KeyEventArgs e) {
            // The base handler runs first, so stepping happens only if it left the key unhandled.
            // Up and Down arrive here only because IsInputKey accepted them under the same feature
            // flag.
            base.OnKeyDown(e);
            if (!e.Handled && MTSClientInfo.CurrentFeature.UseArrowKeyAsAddSubtractShortcut) {
                if (e.KeyData == Keys.Up) {
                    changeQty(1);
                    e.Handled = true;
                } else if (e.KeyData == Keys.Down) {
                    changeQty(-1);
                    e.Handled = true;
                }
            }           
        }


#endregion UI Event handler


#region Attribute

        /// <summary>
        /// Turns the '+' and '-' key shortcuts in OnKeyPress on or off.
        /// </summary>
        private bool _allowShortcutKeyUpDown = true;
        [DefaultValue(true)]
        public bool allowShortcutKeyUpDown {
            get { return _allowShortcutKeyUpDown; }
            set { _allowShortcutKeyUpDown = value; }
        }


        /// <summary>
        /// This is an optional step-up button. It is wired by initializeUI and enabled or disabled
        /// together with this box.
        /// </summary>
        private UIButton _btnQtyUp = null;
        [DefaultValue(null)]
        public UIButton btnQtyUp {
            get { return _btnQtyUp; }
            set { _btnQtyUp = value; }
        }

        private UIButton _btnQtyDown = null;
        [DefaultValue(null)]
        public UIButton btnQtyDown {
            get { return _btnQtyDown; }
            set { _btnQtyDown = value; }
        }

        /// <summary>
        /// A value of 0 counts as 1 when stepping and turns off the lot check in OnValidating.
        /// </summary>
        private decimal _lotSize = 1;
        [DefaultValue(0)]
        public decimal lotSize {
            get { return _lotSize; }
            set { _lotSize = value; }
        } 

        /// <summary>
        /// Any negative value means step by lotSize. A value of 0 turns stepping off.
        /// </summary>
        private decimal _changeSize = -1;
        [DefaultValue(-1)]
        public decimal changeSize {
            get { return _changeSize; }
            set { _changeSize = value; }
        }


        #region hide Parent Property

        /// <summary>
        /// This redeclaration exists only to give the inherited property the designer default that
        /// InitializeComponent sets. The value is still stored in the base class.
        /// </summary>
        [DefaultValue(true)]
        new public bool enableFastThousandInput {
            get { return base.enableFastThousandInput; }
            set { base.enableFastThousandInput = value; }
        }

        /// <summary>
        /// This redeclaration gives the inherited property the designer default of 0 that
        /// InitializeComponent sets.
        /// </summary>
        [DefaultValue(0)]
        new public int DecimalDigits {
            get { return base.DecimalDigits; }
            set { base.DecimalDigits = value; }
        }

		#endregion hide Parent Property

        /// <summary>
        /// Setting this to false skips the lot-size check when focus leaves the box.
        /// </summary>
        private bool _fieldValidation = true;
        [DefaultValue(true)]
        public bool fieldValidation {
            get { return _fieldValidation; }
            set { _fieldValidation = value; }
        }

        #endregion Attribute
    }
}
