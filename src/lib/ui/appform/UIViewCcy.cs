using System;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// Currency maintenance: the rows of the code table that frilCode names (e.g. CCY) in a grid, opened
	/// when the screen starts. Rates and descriptions are edited in the grid and saved together; a code
	/// typed in frilCode opens that currency only.
	/// </summary>
	public class UIViewCcy : UIControlFormView
	{
		#region fields
		public UIFieldRowInput frilCode;
		public UIGrid gridCcy;
		#endregion

		public UIViewCcy()
		{
			frilCode = new UIFieldRowInput();
			frilCode.Dock = DockStyle.Top;
			gridCcy = new UIGrid();
			gridCcy.Dock = DockStyle.Fill;
			Controls.Add(gridCcy);
			Controls.Add(frilCode);
			datasetControl.editStyle = UIDataSetControlEditStyle.Grid;
			datasetControl.openWhenInit = true;
			datasetControl.clearAfterSave = false;
			datasetControl.DataSetOpenBefore += new UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(UIViewCcy_DataSetOpenBefore);
			datasetControl.DataSetOpenAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(UIViewCcy_DataSetOpenAfter);
			Size = new System.Drawing.Size(520, 400);
		}

		/// <summary>Takes the control key from the code the screen names, and the grid's columns from the server's table.</summary>
		public override void initializeUIForm()
		{
			datasetControl.controlKey = frilCode.Code;
			if (dataSet.Tables.Count == 0)
			{
				dataSet.Merge(ClientInfo.CurrentDBEngine.initControlDataSet(frilCode.Code), false, MissingSchemaAction.Add);
			}
			gridCcy.DataSource = datasetControl.DataTable;
			base.initializeUIForm();
		}

		private void UIViewCcy_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			DataTable l_table = datasetControl.DataTable;
			string l_code = frilCode.textBox.Text.Trim();
			if (l_table != null && l_table.Columns.Count > 0 && l_code.Length > 0)
			{
				e.parameterRow.addParameter(l_table.Columns[0].ColumnName, l_code);
			}
		}

		private void UIViewCcy_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			if (gridCcy.DataSource != datasetControl.DataTable)
			{
				gridCcy.DataSource = datasetControl.DataTable;
			}
		}
	}
}
