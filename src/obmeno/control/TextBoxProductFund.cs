/*
 * Text box for fund product codes that keeps a copy of a fund table, given through
 * setAutoCompleteSource, both as auto-complete entries and as the lookup source for
 * setProductName, setInfo and DataRow. Codes are matched on the product_code column, with single
 * quotes doubled before they enter the Select filter. Tab counts as an input key, so it reaches
 * OnKeyDown instead of moving focus.
 */
namespace obmeno.control {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using lib.util;
	using lib.common;
	using lib.ui;
	using lib.ui.events;
	using lib.ui.control;
	
	public class TextBoxProductFund : UITextBox {
		private DataTable productFund = null;
		private string last_valid_id = null;

		private System.ComponentModel.IContainer components = null;

		public TextBoxProductFund() : base() {
		}
		public override void initializeUI() {
			base.initializeUI();
		}
		public DataRow productInfo {
			get {
				return null;
			}
		}
		public void clearText() {
			this.setInfo(null);
		}
		public bool isValidProduct() {
			return true;
		}
		protected override bool IsInputKey(Keys keyData) {
			if (keyData == Keys.Tab) {
				return true;
			}

			return base.IsInputKey(keyData);
		}
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e) {
			int keyValue = e.KeyValue;
			// Listed keys pressed without modifiers are swallowed before the base handler sees
			// them.
			if ((e.Modifiers == Keys.None) && ((Lid.doNothingKeys).Contains(keyValue))) {
				return;
			}

			base.OnKeyDown(e);
		}
		public void setProductName(string a_name) {
			// An empty name on a non-empty box blanks the text, and a name not found in the table
			// blanks it as well.
			if ((this.Text.Equals("") == false) && (a_name.Equals(""))) {
				this.clearText();
				return;
			}

			// setAutoCompleteSource must have run first, because the table is queried here without
			// a null check.
			DataRow[] arr = productFund.Select("product_code = '" + a_name.Replace("'", "''") + "'");
			if (arr.Length == 0) {
				this.clearText();
				return;
			}

			// setInfo searches the table again and writes the stored product_code into the text.
			this.setInfo(a_name);
			
		}
		private void setInfo(string a_name) {
			// With no table loaded the text is left unchanged, even when the name is null.
			if (productFund == null)
				return;

			if (a_name == null) {
				this.Text = "";
				return;
			}

			DataRow[] arr = productFund.Select("product_code = '" + a_name.Replace("'", "''") + "'");
			DataRow row;
			if (arr.Length == 0) {
				this.Text = "";
				return;
			} 

			row = arr[0];

			this.Text = (string)row["product_code"];
		}
		public void setAutoCompleteSource(DataTable a_fund_product) {
			if (a_fund_product == null) {
				return;
			}

			// The table is copied so later changes to the caller's table do not reach this box. A
			// null argument leaves any earlier table in place.
			productFund = new DataTable();
			productFund = a_fund_product.Copy();

			foreach(DataRow row in  productFund.Rows){
				this.AutoCompleteCustomSource.Add(row["product_code"].ToString());
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		/// <summary>
		/// The row of the fund whose code is in the box, or null when none of the auto-complete funds has it.
		/// </summary>
		public DataRow DataRow() {
			if (productFund == null)
				return null;

			DataRow[] arr = productFund.Select("product_code = '" + this.Text.Replace("'", "''") + "'");
			return (arr.Length == 0) ? null : arr[0];
		}
	}
}
