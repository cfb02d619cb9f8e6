/*
 * A confirmation view for a fund order whose position and content hooks keep nothing. X_Pos and
 * Y_Pos read back 0 whatever is set, and setOrder takes the order without storing it. ShowDialog
 * returns OK without opening a window, so only the OK button's Close does anything visible.
 */
using lib.util;
using lib.ui.form;
using lib.ui.events;
using obmeno.order;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace obmeno.ui
{
	public class ViewFundConfirmation : global::lib.ui.form.UIFunctionFormView
	{
		#region Constructor

		public ViewFundConfirmation() 
		{

		}

		/// <summary>
		/// The position passed in goes through the property setters, which keep no value, so the
		/// getters still give 0.
		/// </summary>
		public ViewFundConfirmation(int a_X, int a_Y)
		{
			this.X_Pos = a_X;
			this.Y_Pos = a_Y;
		}

		#endregion

		#region Class Public Properties

		/// <summary>
		/// PriceQuote Detail form Location.X Setting
		/// </summary>
		public int X_Pos
		{
			get
			{
				return 0;
			}
			set
			{

			}
		}

		/// <summary>
		/// PriceQuote Detail form Location.Y Setting
		/// </summary>
		public int Y_Pos
		{
			get
			{
				return 0;
			}
			set
			{

			}
		}

		#endregion

		#region Class Private Variables

		#endregion

		#region Class Protected Methods	

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}

		#endregion

		#region Class Event Process Methods

		private void ViewOrderInputConfirmation_Load(object sender, EventArgs e)
		{
		}

		private void debugOut(object a_msg, params Object[] a_param) 
		{

		}

		#endregion

		#region Class Extra Methods

		public void setOrder(FundInputInfo a_order)
		{
		
		}

		#endregion

		#region UI Control Event Process Methods

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion	

		/// <summary>
		/// Overrides without calling base.initializeUI, so the base set-up does not run for this
		/// view.
		/// </summary>
		public override void initializeUI()
		{
			
		}

		public override System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window a_window)
		{
			// Callers get OK at once; base.ShowDialog is never called.
			return System.Windows.Forms.DialogResult.OK;
		}
	}
}
