/*
 * Maintains FIX client accounts. It seeds a default row after each open and reloads mco_clOrdId
 * after a clear.
 */
using System.Data;

using lib.app;
using lib.ui;
using lib.ui.data;
using lib.ui.form;
using lib.ui.table;
using lib.ui.appform;
using lib.common;
using lib.data;
using lib.msg;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewFIXClientAcc</b> is the control for the screen maintenance 
	/// of the FIX client accounts.
	/// </summary>

	public class ViewFIXClientAcc : UIControlFormView
	{
		public ViewFIXClientAcc() : base()
		{
			
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Designer Generated Code

		private void InitializeComponent()
		{
		}
		#endregion
		
		private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			// Each open appends one new row with mult_increment 20000000 and with round_up and
			// lasttrade_ind set to zero.
			DataRow l_dr = mco_clOrdId.NewRow();
			l_dr["mult_increment"] = 20000000;
			l_dr["round_up"] = DefaultValue.ZERO;
			l_dr["lasttrade_ind"] = DefaultValue.ZERO;
			mco_clOrdId.Rows.Add(l_dr);
		}

		private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
		{
			
		}

		private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			// Reloads mco_clOrdId through the data set control, so the table is filled again after
			// clearing.
			_datasetControl.retrieve("mco_clOrdId");
		}
	}
}
