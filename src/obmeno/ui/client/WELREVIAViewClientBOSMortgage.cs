/*
 * Declares a client view on the UIView base. Its display is a grid with eight column styles, a
 * panel, labels and three numeric text boxes, alongside a DataSet and a DataTable of eight
 * DataColumn fields.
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
using lib.client;
using lib.client.util;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
namespace obmeno.ui.client {
    public partial class WELREVIAViewClientBOSMortgage : lib.ui.control.UIView {

		
		public WELREVIAViewClientBOSMortgage() {
		}
		public void retrieveData( string a_cacc_id ) {
		}


		/// <summary>
		/// Takes MouseEventArgs, so it matches a MouseEventHandler, unlike txtOsLoan_Click, which
		/// takes plain EventArgs.
		/// </summary>
		private void gridMortgage_RowClick(object sender, MouseEventArgs e) {
		}

		private void txtOsLoan_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Releases nothing itself; the disposing flag goes unchanged to UIView.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private UIGrid gridMortgage;
		private UIPanel uiPanel1;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableData;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		/// <summary>
		/// Eight grid column styles, matching in count the eight DataColumn fields above.
		/// </summary>
		private UIGridColumnStyle gsMortgageNo;
		private UIGridColumnStyle gsLoanDate;
		private UIGridColumnStyle gsOsLoan;
		private UIGridColumnStyle gsSeq;
		private UIGridColumnStyle gsStock;
		private UIGridColumnStyle gsPrice;
		private UIGridColumnStyle gsQty;
		private UIGridColumnStyle gsLoan;
		private UILabel lblBOCBillPayStatus;
		/// <summary>
		/// Of these text boxes, txtOsLoan is the only one with its own click handler,
		/// txtOsLoan_Click above.
		/// </summary>
		private UINumericTextBox txtExcess;
		private UILabel uiLabel2;
		private UILabel uiLabel1;
		private UINumericTextBox txtCash;
		private UINumericTextBox txtOsLoan;
		#endregion
	}
}
