using System;
using System.Linq;
using System.ComponentModel;

using lib.adp;
using lib.cache;
using lib.data;
using lib.parser;
using lib.stream;
using lib.ui;
using lib.ui.events;
using lib.ui.appform;
using lib.ui.form;
using lib.util;
using obmeno.order;

#pragma warning disable 1591

namespace obmeno.ui
{
	public partial class ViewAEGroupAdv : UIControlFormView
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
		#region	control event handlers

		/// <summary>
		/// In add mode, appending a limit also assigns the pending new group name.
		/// </summary>
		private void btnAddLimit_Click(object sender, System.EventArgs e)
		{
			datasetLimit.append();
			disposeCells(dgLimit);
			if (dataset.Table.getString("action") == E_UIAction.Add)
			{
				txtGrpName.TextString = ((AEGeneralView)tradingSys).NewAEGrpName;
				// Called directly so name validation runs on the assigned value.
				txtGrpName_Validated(null, null);
			}
		}

		private void btnDeleteLimit_Click(object sender, System.EventArgs e)
		{
			datasetLimit.clear();
		}
		#endregion

		/// <summary> Handles the after dataset open event of the UIDataSetControl control. </summary>
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// Keeps the loaded name in Tag for later comparison.
			txtGrpName.Tag = txtGrpName.TextString;
			disposeCells(dgLimit);
		}


		/// <summary> Handles the after save dataset event of the UIDataSetControl control. </summary>
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			debugOut("AEGroupView.datasetControl_DataSetSaveAfter()");

			// Reloads both sets so the screen shows saved state.
			dataset.fill();
			datasetLimit.fill();

			setCaption();

			// Rebinds the lookup to the refreshed dataset before reloading it.
			cbSMGrp.LookupServer = dataset;
			cbSMGrp.Lookup();

			((AEGeneralView)tradingSys).NewAEGrpName = "";
		}
	}

}
