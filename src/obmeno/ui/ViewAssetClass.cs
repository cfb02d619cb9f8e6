using System.Windows.Forms;

using lib.ui.appform;
using lib.data;
using lib.Util;

namespace obmeno.ui
{
	public partial class ViewAssetClass : UIControlFormView
	{
		public ViewAssetClass()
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
			this.createControls();
			// init
			this.Name = "ViewAssetClass";
			this.frilCode.Code = "ASSETCLASS";
			this.frilCode.TabStop = true;
			this.frilDescr.TabStop = true;
			this.datasetControl.DataSetSaveAfter += this.datasetControl_DataSetSaveAfter;

			this.checkBox_NonPhysical.DataField = "asset_non_physical";
			this.checkBox_Optionable.DataField = "asset_optionable";

			// layout
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.checkBox_Optionable)), true);
	
		}
		#endregion

		/// <summary>
		/// Reloads after save so the screen shows the stored record.
		/// </summary>
		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			datasetControl.Retrieve();
		}

	} //end class ViewAssetClass
} //end namespace
