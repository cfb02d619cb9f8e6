using System;
using System.Data;
using lib.exception;
using lib.ui.appform;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The maintenance screens (currencies, code tables, AEs and AE groups) opened from the function list on the logged-on session.</summary>
	public class MaintenanceTests
	{
		private static T openView<T>(string a_functionCode) where T : UIControlFormView
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			T l_view = Assert.IsType<T>(l_form.view);
			l_view.datasetControl.displayMessageAfterSave = false;
			return l_view;
		}

		private static DataRow findRow(DataTable a_table, string a_column, string a_value)
		{
			foreach (DataRow l_row in a_table.Rows)
			{
				if (l_row.RowState != DataRowState.Deleted && Convert.ToString(l_row[a_column]) == a_value)
				{
					return l_row;
				}
			}
			return null;
		}

		[Fact]
		public void ccyRateEditedIsSavedAndShownOnReopen()
		{
			ViewCcy l_view = openView<ViewCcy>("MTS.Ccy");
			DataRow l_usd = findRow(l_view.datasetControl.DataTable, "ccy", "USD");
			Assert.NotNull(l_usd);
			l_usd["rate"] = 7.85m;
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewCcy l_again = openView<ViewCcy>("MTS.Ccy");
			Assert.Equal(7.85m, Convert.ToDecimal(findRow(l_again.datasetControl.DataTable, "ccy", "USD")["rate"]));
			Assert.Equal(3, l_again.datasetControl.DataTable.Rows.Count);
		}

		[Fact]
		public void codeTableShowsTheChosenTypeAndKeepsANewCode()
		{
			ViewCodeTables l_view = openView<ViewCodeTables>("MTS.CodeTables");
			l_view.comboTableType.SelectedItem = "ORDER_TYPE";
			DataTable l_codes = l_view.datasetControl.DataTable;
			Assert.Equal(2, l_codes.Rows.Count);
			DataRow l_row = l_codes.NewRow();
			l_row["code"] = "S";
			l_row["description"] = "Stop limit";
			l_codes.Rows.Add(l_row);
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewCodeTables l_again = openView<ViewCodeTables>("MTS.CodeTables");
			l_again.comboTableType.SelectedItem = "ORDER_TYPE";
			DataRow l_saved = findRow(l_again.datasetControl.DataTable, "code", "S");
			Assert.NotNull(l_saved);
			Assert.Equal("ORDER_TYPE", l_saved["table_code"]);
			Assert.Null(findRow(l_again.datasetControl.DataTable, "code", "N"));
		}

		[Fact]
		public void aeOpenedByItsCodeIsRenamedAndSaved()
		{
			ViewAE l_view = openView<ViewAE>("MTS.AE");
			DataRow l_key = l_view.datasetControl.EditMasterRow;
			l_key["ae_code"] = "AE02";
			Assert.True(l_view.datasetControl.searchByKeyFields());
			DataRow l_ae = l_view.datasetControl.EditMasterRow;
			Assert.Equal("Bob Lee", l_ae["name"]);
			l_ae["name"] = "Bob Lee Senior";
			l_view.datasetControl.clearAfterSave = false;
			Assert.True(l_view.datasetControl.saveDataSet());

			ViewAE l_again = openView<ViewAE>("MTS.AE");
			l_again.datasetControl.EditMasterRow["ae_code"] = "AE02";
			l_again.datasetControl.searchByKeyFields();
			Assert.Equal("Bob Lee Senior", l_again.datasetControl.EditMasterRow["name"]);
		}

		[Fact]
		public void aeGroupOpensWithItsAEs()
		{
			ViewAEGroup l_view = openView<ViewAEGroup>("MTS.AEGroup");
			l_view.datasetControl.EditMasterRow["ae_group_code"] = "RETAIL";
			Assert.True(l_view.datasetControl.searchByKeyFields());
			Assert.Equal("Retail AEs", l_view.datasetControl.EditMasterRow["name"]);
			DataTable l_aes = l_view.datasetControl.DataSet.Tables["ae"];
			Assert.NotNull(findRow(l_aes, "ae_code", "AE01"));
			Assert.Null(findRow(l_aes, "ae_code", "AE03"));
		}
	}
}
