using System.Data;
using System.Reflection;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Client account, cash movement and stock movement screens driven as a user would, from the function list.</summary>
	public class AccountsWorkTests
	{
		private static T field<T>(object a_view, System.Type a_type, string a_name)
		{
			return (T)a_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		/// <summary>The limits tab shows the account's own limits; an edited limit is saved to that limit only.</summary>
		[Fact]
		public void clientAccountLimitsTabShowsTheAccountsLimitsAndSavesAnEditedOne()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccBase");
			DataRow l_stored = ServerData.getTable("cacc_limit").Select("client_acc_id = 'C0001' and limit_code = 'CACC_CREDIT'")[0];
			try
			{
				UIControlFormView l_view = Assert.IsType<obmeno.ui.ViewClientAccBase>(l_form.view);
				l_view.datasetControl.displayMessageAfterSave = false;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0001");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				UIGrid l_grid = field<UIGrid>(l_view, typeof(obmeno.ui.ViewClientAccBase), "gridLimit");
				Assert.Equal(1, l_grid.RecordCount);
				DataTable l_limits = (DataTable)l_grid.DataSource;
				Assert.Equal(800000m, l_limits.Rows[0]["approve_limit"]);
				Assert.Equal(2, field<UIGrid>(l_view, typeof(obmeno.ui.ViewClientAccBase), "gridRemark").RecordCount);

				l_limits.Rows[0]["approve_limit"] = 900000m;
				Assert.True(l_view.datasetControl.saveDataSet());
				Assert.Equal(900000m, l_stored["approve_limit"]);
				Assert.Equal(2500000m, ServerData.getTable("cacc_limit").Select("client_acc_id = 'C0002'")[0]["approve_limit"]);
				Assert.Equal(2, ServerData.getTable("cacc_remark").Select("client_acc_id = 'C0001'").Length);
			}
			finally
			{
				l_stored["approve_limit"] = 800000m;
				l_form.Dispose();
			}
		}
	}
}
