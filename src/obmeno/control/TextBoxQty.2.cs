/*
 * Quantity entry box built on UINumericTextBox that steps its value by changeSize. The up and down
 * buttons, once initializeUI attaches them, and the step shortcut keys in OnKeyDown all end in
 * changeQty, which clamps and aligns the result. lotSize and changeSize keep each other
 * consistent: both are rounded to DecimalDigits, a non-positive changeSize falls back to lotSize,
 * and a lotSize below changeSize pulls changeSize down to it. Enter moves focus to the next
 * control, and leaving the box validates it only while fieldValidation is set.
 */
using lib.ui.control;
using lib.util;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace obmeno.control
{
	public partial class TextBoxQty : UINumericTextBox
	{
		public TextBoxQty()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.EnabledChanged += new System.EventHandler(this.TextBoxQty_EnabledChanged);

		}
		#endregion

		#region Public Property

		/// <summary>
		/// DefaultValue only tells the designer which value counts as unchanged when serializing;
		/// it does not initialize the backing field.
		/// </summary>
		[DefaultValue(true)]
		public bool quaritixKeyBoardCompatible { get { return this._quaritixKeyBoardCompatible; } set { this._quaritixKeyBoardCompatible = value; } }

		[DefaultValue(true)]
		public bool allowShortcutKeyUpDown { get { return this._allowShortcutKeyUpDown; } set { this._allowShortcutKeyUpDown = value; } }

		[DefaultValue(null)]
		public UIButton btnQtyUp { get { return this._btnQtyUp; } set { this._btnQtyUp = value; } }

		[DefaultValue(null)]
		public UIButton btnQtyDown { get { return this._btnQtyDown; } set { this._btnQtyDown = value; } }

		[DefaultValue("")]
		public string productCode { get { return this._productCode; } set { this._productCode = value; } }

		[DefaultValue("")]
		public string exchangeCode { get { return this._exchangeCode; } set { this._exchangeCode = value; } }

		[DefaultValue(0)]
		public decimal lotSize
		{
			get { return _lotSize; }
			set
			{
				// Negative input becomes 0, and the value then goes through NumericUtil.formatDeci
				// at DecimalDigits. A result of 0 is replaced by GetMaxSize(DecimalDigits), so
				// setting 0 or less stores that maximum rather than 0.
				_lotSize = value;
				if (_lotSize < 0)
					_lotSize = 0;

				decimal temp_sz = NumericUtil.formatDeci(_lotSize, this.DecimalDigits);
				if (temp_sz == 0)
					_lotSize = NumericUtil.GetMaxSize(this.DecimalDigits);
				else
					this._lotSize = temp_sz;

				// Keeps changeSize at or below lotSize: a stored lotSize of 5 with changeSize 10
				// leaves changeSize at 5.
				if (_lotSize < _changeSize)
				{
					_changeSize = _lotSize;
				}
			}
		}

		[DefaultValue(-1)]
		public decimal changeSize
		{
			get { return _changeSize; }
			set
			{
				_changeSize = value;
				// Zero or below, including the designer default -1, copies the current lotSize
				// without rounding. A positive value that rounds to 0 becomes
				// GetMinSize(DecimalDigits).
				if (_changeSize <= 0)
				{
					_changeSize = _lotSize;
					return;
				}
				decimal temp_sz = NumericUtil.formatDeci(_changeSize, this.DecimalDigits);
				if (temp_sz == 0)
					_changeSize = NumericUtil.GetMinSize(this.DecimalDigits);
				else
					this._changeSize = temp_sz;
			}
		}

		[DefaultValue(true)]
		public bool enableFastThousandInput { get { return this._enableFastThousandInput; } set { this._enableFastThousandInput = value; } }

		[DefaultValue(0)]
		public int DecimalDigits { get { return this._DecimalDigits; } set { this._DecimalDigits = value; } }

		[DefaultValue(true)]
		public bool fieldValidation { get { return _fieldValidation; } set { this._fieldValidation = value; } }

		#endregion

		/// <summary>
		/// The base OnMouseWheel is never called, so wheel movement over the box neither changes it
		/// nor raises MouseWheel.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// The checks run only while fieldValidation is on. base.OnValidating is not called, so
			// Validating subscribers are not raised from here.
			if (this._fieldValidation)
			{
				this.validateNumberOfDecimalDigits();
				this.validateLotSize();
			}
		}

		public override void initializeUI()
		{
			base.initializeUI();
			_btnQtyUp = this.btnQtyUp;
			_btnQtyDown = this.btnQtyDown;
			_productCode = this.productCode;
			_exchangeCode = this.exchangeCode;
			_lotSize = this.lotSize;
			_changeSize = this.changeSize;

			if (btnQtyUp != null)
			{
				// Removing before adding keeps one Click subscription per button when initializeUI
				// runs more than once.
				btnQtyUp.Click -= new EventHandler(btnQtyUp_Click);
				btnQtyUp.Click += new EventHandler(btnQtyUp_Click);
			}
			if (btnQtyDown != null)
			{
				btnQtyDown.Click -= new EventHandler(btnQtyDown_Click);
				btnQtyDown.Click += new EventHandler(btnQtyDown_Click);
			}
		}

		private void debugOut(Object a_msg, params object[] a_param)
		{
		}

		protected override void OnTextChanged(EventArgs e)
		{
			debugOut("TextBoxQty.OnTextChanged");
			base.OnTextChanged(e);
		}
		public void changeQty(int a_num_spread)
		{
			try
			{
				// Steps only when the text parses as an integer. Example with changeSize 100: text
				// 1250 and a_num_spread 1 give 1350, which is clamped to
				// 0..GetMaxSize(DecimalDigits) and then trimmed down to the multiple 1300; with -1
				// the sum is 1150, which becomes 1100.
				if (NumericUtil.parseInt(this.Text) == null)
					return;

				decimal price_spread = this.changeSize * a_num_spread;

				decimal qty = NumericUtil.parseDeci(this.Text, 0);
				Decimal newValue = qty + price_spread;

				if (newValue > NumericUtil.GetMaxSize(this.DecimalDigits))
					qty = NumericUtil.GetMaxSize(this.DecimalDigits);
				else if (newValue < 0)
					qty = 0;
				else
					qty = newValue;

				// A changeSize of 0 makes this modulo throw, which lands in the catch below: the
				// error is logged and "0" is appended to the text.
				if (qty % this.changeSize == 0)
					qty = qty;
				else
					qty = qty - (qty % this.changeSize);

				this.Text = NumericUtil.formatInt(qty);
			}
			catch (Exception exp)
			{
				this.writeLog("changeQty:" + exp.getStackTrace());
				this.appendText("0");
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == '\r')
				{
					// Enter is consumed so it gets no base handling. Focus moves forward to the
					// next tab-stop control, searching nested controls and wrapping around.
					e.Handled = true;

					this.Parent.SelectNextControl(this, true, true, true, true);
				}
				else
				{
					base.OnKeyPress(e);
				}
			}
			catch (Exception exc)
			{
				writeLog(string.Format("TextBoxQty[{0}].OnKeyPress({1})", this.Name, exc));
			}
		}

		public override void appendText(string a_text)
		{
			try
			{
				base.appendText(a_text);
			}
			catch (Exception exc)
			{
				writeLog(string.Format("TextBoxQty[{0}].appendText({1})", this.Name, exc));
			}
		}

		private void btnQtyUp_Click(object sender, EventArgs e)
		{
			changeQty(1);
		}

		private void btnQtyDown_Click(object sender, EventArgs e)
		{
			changeQty(-1);
		}

		private void TextBoxQty_EnabledChanged(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Shift+Tab is not treated as an input key. Every other key, the arrow keys and plain Tab
		/// included, goes to the box as input.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Right:
				case Keys.Left:
				case Keys.Up:
				case Keys.Down:
					return true;
				case Keys.Tab | Keys.Shift:
					return false;
			}
			return true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			try
			{
				if (this.allowShortcutKeyUpDown)
				{
					// Key values 38 and 39 or F8 step up, and 40 and 37 or F7 step down, each only
					// when the matching button is set and enabled. SuppressKeyPress keeps the key
					// from also arriving as a KeyPress.
					if ((e.KeyValue == 38 || e.KeyCode == Keys.F8 || e.KeyValue == 39) && this._btnQtyUp != null && this._btnQtyUp.Enabled)
					{
						e.SuppressKeyPress = true;

						changeQty(1);
					}
					else if ((e.KeyValue == 40 || e.KeyCode == Keys.F7 || e.KeyValue == 37) && this._btnQtyDown != null && this._btnQtyDown.Enabled)
					{
						e.SuppressKeyPress = true;

						changeQty(-1);
					}
				}

				// The base key handling is skipped only for these Ctrl combinations.
				if (e.Control && (e.KeyValue == 188 || e.KeyValue == 190))
				{
					string copyText = this.Text;

					int int_num;
					// Ctrl with key value 188 adds 2000 and with 190 subtracts 2000, with no lower
					// bound: 3000 becomes 5000 or 1000, and 1500 becomes -500. The old text goes
					// to the clipboard and the new text is selected. If the matching button is
					// missing or disabled, the handler returns with nothing changed.
					if (this.enableFastThousandInput && int.TryParse(this.Text, out int_num))
					{
						if (_btnQtyUp != null && _btnQtyUp.Enabled
							&& e.KeyValue == 188)
						{
							this.Text = (int_num + 2000).ToString();
						}
						else if (_btnQtyDown != null && _btnQtyDown.Enabled
							&& e.KeyValue == 190)
						{
							this.Text = (int_num - 2000).ToString();
						}
						else
							return;

						Clipboard.SetText(copyText);
						e.SuppressKeyPress = true;

						this.Select(0, this.Text.Length);
					}
				}
				else
				{
					base.OnKeyDown(e);
				}
			}
			catch (Exception exc)
			{
				writeLog(string.Format("TextBoxQty[{0}].OnKeyDown({1})", this.Name, exc));
			}
		}
	}
}
