/*
 * A UIView subclass that declares one DataSet with a DataTable and nine DataColumn fields,
 * together with labels, two text boxes, four group boxes and an OK button. showData takes an owner
 * window and two string identifiers. Dispose releases the component container when it is called
 * with disposing set, and then always passes control to the base class.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui;
using lib.ui.control;
using lib.util;
using obmeno.control;
using lib.design;
using mts.Configuration;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewClientPortfolioProductDetailDORMELIA.
	/// </summary>
	public class ViewClientPortfolioProductDetailDORMELIA : lib.ui.control.UIView
	{
		/// <summary>
		/// Data objects are held as fields so that they live as long as the view, next to the
		/// labels and text boxes declared after them.
		/// </summary>
		private System.Data.DataSet dataSet;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UITextBox uiTextBox1;
		private System.Data.DataTable tableData;
		private System.Data.DataColumn dataColumn9;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UILabel uiLabel7;
		private lib.ui.control.UILabel uiLabel11;
		private lib.ui.control.UILabel uiLabel13;
		private lib.ui.control.UILabel uiLabel15;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		private lib.ui.control.UIGroupBox uiGroupBox2;
		private lib.ui.control.UIButton btnOK;
		private lib.ui.control.UILabel lblUncleared;
		private lib.ui.control.UITextBox uiTextBox2;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UIGroupBox uiGroupBox3;
		private lib.ui.control.UILabel uiLabel21;
		private lib.ui.control.UILabel uiLabel18;
		private lib.ui.control.UILabel uiLabel19;
		private lib.ui.control.UILabel uiLabel20;
		private lib.ui.control.UILabel lblOnhold;
		private lib.ui.control.UILabel uiLabel4;
		private lib.ui.control.UIGroupBox uiGroupBox4;
		private lib.ui.control.UILabel uiLabel6;
		private lib.ui.control.UILabel uiLabel8;

		/// <summary>
		/// This starts as null and stays null unless something assigns it, which is why Dispose
		/// tests it before releasing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewClientPortfolioProductDetailDORMELIA()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on the explicit dispose path; when disposing is
			// false, other managed objects may already have been finalized.
			if( disposing )
			{
				// The null check lets a view that never created the container dispose without an
				// exception.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base cleanup runs last and in every case, whether or not disposing is true or the
			// container exists.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}
		#endregion
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, System.EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void showData(System.Windows.Forms.IWin32Window a_control, string a_cacc_id, string a_product_id)
		{	
		}
	}
}
