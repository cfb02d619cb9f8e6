/*
 * Product convertibility maintenance screen. A change to the detail row resets its convertibility
 * fields to fixed values, and an inserted record starts the form's closing task.
 */
using lib.data.garteto.master;
using lib.data.ui;
using lib.ui;
using lib.ui.std;
using lib.ui.form;
using System;
using System.Data;
using lib.ui.appform;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using obmeno.ui;
using obmeno.ui.task;

using lib.data;
using lib.util;
using lib.rpc;
using lib.util.thread;

namespace obmeno.ui
{
	public class ViewProductConv : UIControlFormView
	{
		#region Component Designer generated code
		public ViewProductConv()
			: base()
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
		private void InitializeComponent()
		{
		}

		#endregion
		/// <summary>
		/// Only inserts run the closing task; updates and deletes do not.
		/// </summary>
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			//20230614 [26324] Add Product Convertibility Override to EOD balancing adjustment and timely F3 process
			if (e.State == StateEventArgs.INSERTED_TYPE)
			{
				CurrentForm.closingTaskPerformExecution();
			}
		}

		/// <summary>
		/// Any value change in the detail row overwrites five fields: convertible and override
		/// become 1, the XDate field becomes 0, and the option-exercise and XMode fields are
		/// cleared to null.
		/// </summary>
		void viewProductConvDetail_DataRowValuesChanged(object sender, EventArgs e)
		{
			//other convertible properties values should be set to False(0)/True(1)
			this.viewProductConvDetail.dataRow(CommonAppl.IndexDR).SetField(ColConvertible, 1);
			this.viewProductConvDetail.dataRow(CommonAppl.IndexDR).SetField<object>(ColOptionExercise, null);
			this.viewProductConvDetail.dataRow(CommonAppl.IndexDR).SetField(ColXDate,0);
			this.viewProductConvDetail.dataRow(CommonAppl.IndexDR).SetField<object>(ColXMode, null);
			this.viewProductConvDetail.dataRow(CommonAppl.IndexDR).SetField(ColOverride, 1);
		}


		private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}
	}
}
