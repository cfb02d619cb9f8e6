using System.Windows.Forms;

using lib.ui.appform;
using lib.data;
using lib.Util;

namespace obmeno.ui
{
	/// <summary>
	/// Currency maintenance screen built on UIViewCcy.
	/// </summary>
	public class ViewCcy : UIViewCcy
	{
		public ViewCcy()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// init
			this.Name = "ViewCcy";
			this.frilCode.Code = "CCY";
			this.datasetControl.DataSetSaveAfter += this.datasetControl_DataSetSaveAfter;
		}
		#endregion

		/// <summary>
		/// Reloads after save so the screen shows the stored record.
		/// </summary>
		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			datasetControl.Retrieve();
		}

	} //end class ViewCcy
} //end namespace
