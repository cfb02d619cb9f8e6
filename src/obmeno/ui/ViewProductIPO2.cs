/*
 * Extends the IPO product view and overrides its virtual dataset-clear handler, so grdAppnInputIPO
 * is also emptied whenever the dataset control clears.
 */
using lib.ui.appform;
using System.Windows.Forms;

namespace obmeno.ui
{
	public partial class ViewProductIPO2 : ViewProductIPO
	{
		public ViewProductIPO2() : base()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				base.Dispose(disposing);
			}
		}

		protected override void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			grdAppnInputIPO.clear();
		}
	}
}
