/*
 * Text box for entering a bond product code, backed by a product table taken from the parent
 * form's product popup when that form is a RedemptionBond1. Focus and mouse-up load the table
 * once, and findProduct then looks codes up in it. setInfo fills the text, the last valid code,
 * the accessible description and an optional name label from a row. Shift+F3 builds a lookup popup
 * and raises LookupValueChanging; the row the handler selects is applied through setProductCode.
 * isValidProduct compares the text with the last code set by setInfo when field validation is on.
 */
namespace obmeno.control {
	using lib.common;
	using lib.ui;
	using lib.ui.control;
	using lib.ui.events;
	using obmeno.info;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;

	[ToolboxBitmap(typeof(TextBox))]
	public class TextBoxProductBond : UITextBox {
		/// <summary>
		/// showLookup reads e.selectedRow after raising this event, so unless a handler sets that
		/// row the lookup yields null.
		/// </summary>
		public event LookupValueChangingEventHandler LookupValueChanging;
		public bool isRedemptionProduct = false;
		public string client_acc_id;
		private Label _lblName = null;
		private bool _activeOnly = true;
		private bool _fieldValidation = true;
		/// <summary>
		/// Code of the last row applied by setInfo, or empty after a clear. isValidProduct and the
		/// Escape handling compare the text with it.
		/// </summary>
		private string _last_valid_id = null;
		private string _lookupFundHouseKey = null;
		/// <summary>
		/// Cached on the first focus or mouse-up inside a RedemptionBond1 form and not reloaded
		/// after that. Until then getProduct returns null.
		/// </summary>
		private DataTable redemptionTable;
		/// <summary>
		/// Guards OnGotFocus against re-entry while loadBond runs.
		/// </summary>
		private bool alreadyFocused =false;

		public string lookupFundHouseKey {
			get { return _lookupFundHouseKey; }
			set {
				// Switching from one non-null fund house to another clears the text and forgets
				// the last valid code. The first assignment from null keeps both, and assigning
				// the same value does nothing.
				if (_lookupFundHouseKey != null && _lookupFundHouseKey != value) {
					if (TextLength > 0) Clear();
					_last_valid_id = null;
				}
				_lookupFundHouseKey = value;
				
			}
		}
		private void init() {
			this.client_acc_id = "";                                                                                    
			this.isRedemptionProduct = false; 
		}
		public TextBoxProductBond() {
			init();
		}
		private void InitializeComponent() {
		}
		private void setInfo(DataRow a_row) {
			// A null row resets the text, the last valid code, the description and the label to
			// empty. In the designer the label is left alone.
			if (a_row == null) {
				this.Text = "";
				this._last_valid_id = "";
				AccessibleDescription = "";
				if ((_lblName != null) && (DesignMode == false)) _lblName.Text = "";
				return;
			}
			// The columns are cast straight to string, so each must hold a string value in the
			// row.
			this.Text = (string)a_row[ProductBondFields.PRODUCT_CODE];
			this._last_valid_id = (string)a_row[ProductBondFields.PRODUCT_CODE];
			this.AccessibleDescription = (string)a_row[ProductBondFields.PRODUCT_FULL_NAME]; 
			if ((_lblName != null) && (DesignMode == false)) {
				// The label joins the two names with a dash, for example a product full name "Bond
				// A" and a fund house "House B" give "Bond A - House B".
				_lblName.Text = (string)a_row[ProductBondFields.PRODUCT_FULL_NAME]+" - "+(string)a_row[ProductBondFieldsExt.FUND_HOUSE_FULL_NAME]; 
			}
			
		}
		protected override void OnGotFocus(System.EventArgs e) {
			if (alreadyFocused) {
				return;
			}
			alreadyFocused = true;
			loadBond();
			TextLengthValue = this.TextLength;
			alreadyFocused = false;
			base.OnGotFocus(e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent) {  
			loadBond();
			base.OnMouseUp(mevent);
		}
		private void loadBond() {
			// Only a RedemptionBond1 parent supplies the product table; any other form leaves
			// redemptionTable untouched.
			if (ParentForm is RedemptionBond1  == false)
				return;
			
			if (redemptionTable == null) {
				redemptionTable = ((RedemptionBond1)ParentForm).productPopup.getProductPopupTable();
			} 
		}
		protected override void OnLostFocus(System.EventArgs e) {
			base.OnLostFocus(e);
			return;

		}
		private void debugOut(object a_msg, params object[] a_param) {
			Debug.WriteLine(
				"<" + GetType().FullName + "> "
				+ string.Format(Convert.ToString(a_msg ?? "NULL"), a_param)
			);
				
		}
		[DefaultValue(true)]
		public bool fieldValidation {
			get { 
				return _fieldValidation; 
			}
			set { 
				_fieldValidation = value; 
			}
		}
		[DefaultValue(true)]
		public bool activeOnly {
			get { return _activeOnly; }
			set { 
				_activeOnly = value;
			}
		}
		[DefaultValue(null)]
		public string clientAccId {
			get { return client_acc_id; }
			set { client_acc_id = value; }
		}

	
		
		public bool isValidProduct() {
			// Empty text always passes. Otherwise, with validation on, the text must equal the
			// code last set by setInfo: if setInfo set "B1", typing "B1" passes and "B2" fails.
			// With validation off any text passes.
			if (!Text.Equals("")) {
				if (this.fieldValidation) { 
					return this.Text.Equals(this._last_valid_id) && this.Text.Length > 0;
				} else {
					return true; 
				}
			} else {
				return true;
			}
		}

		public void setProductCode(string a_code) {
			// Without a parent form the call is ignored, and not even the text is set.
			if (this.ParentForm == null)
				return;

			DataRow product = null; 
			this.Text = a_code;
			// The text is set even when no product matches. The description changes only on a
			// match, from the fund_full_name column, and _last_valid_id stays as it was.
			product = this.findProduct(a_code);
			if (product != null) {
				this.AccessibleDescription = Convert.ToString(product["fund_full_name"]);
			}
		}
		public DataRow findProductInfo() {
            return null;
        }
		public DataRow productInfo {
			get {
				return null;
			}
		}
		public void clearText() {
			// not allow for bond
			if (fieldValidation)
				return;
			// Reached only with field validation off, where the whole display is reset through
			// setInfo(null).
			this.setInfo(null);
			
		}

		[ DefaultValue(null)]
		public Label labelName {
			get { return _lblName; }
			set { _lblName = value; }
		}

		[DefaultValue(CharacterCasing.Upper)]
		public new CharacterCasing CharacterCasing {
			get { return base.CharacterCasing; }
			set { base.CharacterCasing = value; }
		}

		public DataRow findProduct(string a_code) {
			DataRow result = this.getProduct(a_code);
			return result;
		}
		private DataRow getProduct(string a_code) {
			DataRow result = null;
			// An empty code, or a table not yet loaded, gives null. The code goes through
			// escapeQuoteStatement before entering the Select filter, and among duplicate matches
			// the first one wins.
			if (a_code.Length > 0) {
				if (redemptionTable != null) {
					DataRow[] arr;

					arr = redemptionTable.Select("product_code='" + lib.ui.control.UITextBox.escapeQuoteStatement(a_code) + "'");
					if (arr.Length == 0) {
						return null;
					}
					else {
						result = arr[0]; ;
					}
				}
			}
			return result;
		}
		public DataRow showLookup() {
			// Builds the popup from the product bond list for the current text and passes it, with
			// lookupKey and the text, to the event.
			ProductPopupGridEX lookup = new ProductPopupGridEX(mtsFundSwitching.ProductFundDAO.getProductBondList(this.Text), false);
			
			LookupValueChangingEventArgs e = new LookupValueChangingEventArgs(lookup, lookupKey, Text);
			OnLookupValueChanging(e);
			    
			if (e.selectedRow != null) {
				DataRow row = e.selectedRow;
				return row;
			}

			return null;
		}
		protected virtual void OnLookupValueChanging(LookupValueChangingEventArgs e) {
			if (this.LookupValueChanging != null)
				this.LookupValueChanging(this, e);
		}
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e) {
			// Keys listed in Lid.doNothingKeys are swallowed when pressed with no modifier or with
			// a modifier whose name contains Function.
			if ((e.Modifiers == Keys.None || e.Modifiers.ToString().Contains("Function")) && Lid.doNothingKeys.Contains((int)e.KeyValue)) {
				return;
			} else if (e.KeyCode == Keys.F3 && ((e.Modifiers & Keys.Shift)==Keys.Shift)) {
				
				// Shift+F3 opens the lookup, and the key press is suppressed whether or not a row
				// comes back.
				DataRow row = this.showLookup();
				if (row != null) {
					this.setProductCode(row[ProductBondFields.PRODUCT_CODE].ToString()); 
				}
				e.SuppressKeyPress = true;
			} else if (e.KeyCode.Equals(Keys.Escape) && !Text.Trim().Equals(String.Empty)) {
				// Escape on non-empty text clears it only when it equals the last valid code, then
				// refocuses and selects whatever remains. Escape on an empty box moves focus to
				// the previous control.
				if(Text.Trim().Equals(_last_valid_id))
					Clear();
				this.Focus();
				this.SelectAll();
			} else if (e.KeyCode.Equals(Keys.Escape) && Text.Trim().Equals(String.Empty)) {
				Clear();
				this.FindForm().SelectNextControl(this, false, true, true, true);
			}
			else {
				base.OnKeyDown(e);
			} 
		}
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e) {
			// Returns without calling the base, so Validating subscribers are not raised from this
			// override.
			return;
		}
	}
}
