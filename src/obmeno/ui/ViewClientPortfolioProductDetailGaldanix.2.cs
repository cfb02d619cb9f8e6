/*
 * A UIView detail panel built from a DataSet with nine DataColumns and a DataTable, labels, two
 * text boxes, three group boxes and an OK button. showData receives an owner window, an account id
 * and a product id. A public decimal, product_nominal, starts at zero and can be read or set by
 * callers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.core;
using lib.ui.control;

namespace obmeno.ui 
{ 
	public class ViewClientPortfolioProductDetailGaldanix : UIView 
	{ 
		private DataSet dataSet;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private UILabel uiLabel1;
		private UITextBox uiTextBox1;
		private UILabel uiLabel2;
		private UILabel uiLabel5;
		private UILabel uiLabel7;
		private UILabel uiLabel11;
		private UILabel uiLabel13;
		private UILabel uiLabel15;
		private UIGroupBox uiGroupBox1;
		private UIGroupBox uiGroupBox2;
		private UIButton btnOK;
        private DataTable tableData;
		private DataColumn dataColumn9;
        private UILabel lblUncleared;
        private UITextBox uiTextBox2;
        private UILabel uiLabel3;
        private UIGroupBox uiGroupBox3;
        private UILabel uiLabel22;
        private UILabel uiLabel21;
        private UILabel uiLabel18;
        private UILabel uiLabel19;
        private UILabel uiLabel20;
        private UILabel lblOnhold;
        private UILabel lblOnholdMV;
        /// <summary>
        /// Public and starts at 0, so a caller that reads it before any assignment gets zero, not a
        /// missing value.
        /// </summary>
        public decimal product_nominal = 0;

		private Container components = null;

		public ViewClientPortfolioProductDetailGaldanix() 
		{ 
		} 

		protected override void Dispose( bool disposing )  
		{ 
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Takes the owner window as IWin32Window, followed by the account id and the product id as
		/// strings.
		/// </summary>
		public void showData(IWin32Window a_control, String a_cacc_id, String a_product_id)
		{
		}
	} 
} 
