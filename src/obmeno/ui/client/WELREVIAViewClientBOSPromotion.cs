/*
 * Declares a client view on the UIView base that lays out a form of labelled fields: eighteen
 * numeric text boxes, fourteen text boxes, three check boxes and one date-time picker. Beside them
 * sit a DataSet and tableMaster, the only DataTable field, with thirty DataColumn fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.ui;
using lib.model;
using lib.ui.control;
using lib.ui.report;
using lib.util;

namespace obmeno.ui.client {
    public partial class WELREVIAViewClientBOSPromotion : lib.ui.control.UIView {

		public WELREVIAViewClientBOSPromotion() {
		}


		/// <summary>
		/// Has the same signature as retrieveData in WELREVIAViewClientBOSMortgage: one string in
		/// and no return value, so both views take the same kind of call.
		/// </summary>
		public void retrieveData( string a_cacc_id ) {
		}

		/// <summary>
		/// Has the standard EventHandler signature; uiLabel27 and uiLabel11 are the only labels
		/// with a click handler.
		/// </summary>
		private void uiLabel27_Click(object sender, EventArgs e) {
		}

		private void uiLabel11_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Forwards exactly as the mortgage view does: nothing is released here, and disposing goes
		/// to UIView.Dispose unchanged.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// One DataSet and one DataTable serve the whole form; no other DataTable field is
		/// declared.
		/// </summary>
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableMaster;
		private UINumericTextBox uiNumericTextBox13;
		private UILabel uiLabel35;
		private UINumericTextBox uiNumericTextBox12;
		private UILabel uiLabel39;
		private UINumericTextBox uiNumericTextBox11;
		private UINumericTextBox uiNumericTextBox10;
		private UINumericTextBox uiNumericTextBox9;
		private UILabel uiLabel31;
		private UICheckBox uiCheckBox1;
		private UILabel uiLabel27;
		private UILabel uiLabel26;
		private UICheckBox uiCheckBox2;
		private UILabel uiLabel24;
		private UILabel uiLabel2;
		private UITextBox uiTextBox1;
		private UITextBox uiTextBox2;
		private UITextBox uiTextBox3;
		private UITextBox uiTextBox4;
		private UITextBox uiTextBox5;
		private UITextBox uiTextBox6;
		/// <summary>
		/// The DataColumn fields are declared in runs between control fields; across all runs they
		/// appear in numeric order, 1 to 30.
		/// </summary>
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private UILabel uiLabel60;
		/// <summary>
		/// This is the only date input on the form; every other value field is a text, numeric or
		/// check-box control.
		/// </summary>
		private UIDateTimePicker uiDateTimePicker1;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		/// <summary>
		/// The numeric boxes are numbered 1 to 18 without gaps but declared out of order: 13 down
		/// to 9 came first, then 1 to 5.
		/// </summary>
		private UINumericTextBox uiNumericTextBox1;
		private UINumericTextBox uiNumericTextBox2;
		private UINumericTextBox uiNumericTextBox3;
		private UINumericTextBox uiNumericTextBox4;
		private UINumericTextBox uiNumericTextBox5;
		private UILabel uiLabel1;
		private UILabel uiLabel3;
		private UILabel uiLabel4;
		private UILabel uiLabel5;
		private UILabel uiLabel6;
		private UILabel uiLabel7;
		private UITextBox uiTextBox7;
		private UILabel uiLabel8;
		private UILabel uiLabel9;
		private UINumericTextBox uiNumericTextBox6;
		private UINumericTextBox uiNumericTextBox7;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private UITextBox uiTextBox8;
		private UILabel uiLabel10;
		private UICheckBox uiCheckBox3;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private UILabel uiLabel11;
		private UITextBox uiTextBox9;
		private UITextBox uiTextBox10;
		private UILabel uiLabel12;
		private UINumericTextBox uiNumericTextBox8;
		private UINumericTextBox uiNumericTextBox14;
		private UILabel uiLabel13;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn26;
		private UILabel uiLabel15;
		private UILabel uiLabel17;
		private System.Data.DataColumn dataColumn27;
		private System.Data.DataColumn dataColumn28;
		private System.Data.DataColumn dataColumn29;
		private System.Data.DataColumn dataColumn30;
		private UILabel uiLabel19;
		private UILabel uiLabel18;
		private UINumericTextBox uiNumericTextBox15;
		private UINumericTextBox uiNumericTextBox16;
		private UILabel uiLabel14;
		/// <summary>
		/// Text boxes 11 to 14 are declared with 14 before 13, so declaration order is no guide to
		/// numbering.
		/// </summary>
		private UITextBox uiTextBox11;
		private UITextBox uiTextBox12;
		private UITextBox uiTextBox14;
		private UITextBox uiTextBox13;
		private UINumericTextBox uiNumericTextBox17;
		private UINumericTextBox uiNumericTextBox18;
		private UILabel uiLabel16;
		#endregion
	}
}
