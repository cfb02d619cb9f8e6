using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// Code table maintenance: the codes of one table type (code_tables: table_code, code, description) in a
	/// grid. The table type is given to the constructor, else chosen in the combo of the types there are;
	/// codes added in the grid get the chosen type, and the changes are saved together.
	/// </summary>
	public class UIViewCodeTables : UIControlFormView
	{
		public const string CONTROL_KEY = "CODE_TABLES";
		public const string TABLE_TYPE_COLUMN = "table_code";

		#region fields
		protected string tableType;
		public UILabel lblTableType;
		public ComboBox comboTableType;
		public UIGrid gridCodes;
		#endregion

		public UIViewCodeTables()
			: this(null)
		{
		}

		public UIViewCodeTables(string a_table_type)
		{
			tableType = a_table_type;
			UIPanel l_top = new UIPanel();
			l_top.Dock = DockStyle.Top;
			l_top.Height = 28;
			lblTableType = new UILabel();
			lblTableType.Text = "=TableType";
			lblTableType.SetBounds(4, 6, 90, 20);
			comboTableType = new ComboBox();
			comboTableType.DropDownStyle = ComboBoxStyle.DropDownList;
			comboTableType.SetBounds(98, 3, 180, 20);
			comboTableType.Enabled = Library.isEmpty(a_table_type);
			comboTableType.SelectedIndexChanged += new EventHandler(comboTableType_SelectedIndexChanged);
			l_top.Controls.Add(lblTableType);
			l_top.Controls.Add(comboTableType);
			gridCodes = new UIGrid();
			gridCodes.Dock = DockStyle.Fill;
			Controls.Add(gridCodes);
			Controls.Add(l_top);
			datasetControl.controlKey = CONTROL_KEY;
			datasetControl.editStyle = UIDataSetControlEditStyle.Grid;
			datasetControl.clearAfterSave = false;
			datasetControl.DataSetOpenBefore += new UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(UIViewCodeTables_DataSetOpenBefore);
			datasetControl.DataSetSaveAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(UIViewCodeTables_DataSetSaveAfter);
			Size = new System.Drawing.Size(520, 400);
		}

		/// <summary>The table type whose codes the screen shows.</summary>
		public string getTableType()
		{
			return tableType;
		}

		/// <summary>Lists the table types there are, and opens the codes of the given (else the first) one.</summary>
		public override void initializeUIForm()
		{
			if (dataSet.Tables.Count == 0)
			{
				dataSet.Merge(ClientInfo.CurrentDBEngine.initControlDataSet(CONTROL_KEY), false, MissingSchemaAction.Add);
			}
			DataTable l_table = datasetControl.DataTable;
			l_table.TableNewRow += new DataTableNewRowEventHandler(tableCodes_TableNewRow);
			gridCodes.DataSource = l_table;
			List<string> l_types = new List<string>();
			foreach (DataRow l_row in ClientInfo.CurrentDBEngine.retrieveControlDataSet(CONTROL_KEY, new ParameterRow()).Tables[0].Rows)
			{
				string l_type = Library.toString(l_row[TABLE_TYPE_COLUMN]);
				if (!l_types.Contains(l_type))
				{
					l_types.Add(l_type);
				}
			}
			if (!Library.isEmpty(tableType) && !l_types.Contains(tableType))
			{
				l_types.Add(tableType);
			}
			base.initializeUIForm();
			comboTableType.Items.AddRange(l_types.ToArray());
			if (l_types.Count > 0)
			{
				comboTableType.SelectedItem = Library.isEmpty(tableType) ? l_types[0] : tableType;
			}
		}

		private void comboTableType_SelectedIndexChanged(object sender, EventArgs e)
		{
			tableType = Library.toString(comboTableType.SelectedItem);
			try
			{
				datasetControl.Retrieve();
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		private void UIViewCodeTables_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			if (!Library.isEmpty(tableType))
			{
				e.parameterRow.addParameter(TABLE_TYPE_COLUMN, tableType);
			}
		}

		private void UIViewCodeTables_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			datasetControl.Retrieve();
		}

		private void tableCodes_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			e.Row[TABLE_TYPE_COLUMN] = tableType;
		}
	}
}
