/*
 * Maintains linked products. Its only behaviour beyond the base control form is to reset the
 * screen after each data set save.
 */
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.resource;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewLinkedProduct</b> is the control for the screen maintenance 
	/// of the linked products.
	/// </summary>

	public class ViewLinkedProduct : UIControlFormView
	{
		public ViewLinkedProduct() : base()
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
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
		}
		#endregion

		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			// Puts the form back in its reset state once the save has completed.
			this.resetScreen();
		}
	}
}
