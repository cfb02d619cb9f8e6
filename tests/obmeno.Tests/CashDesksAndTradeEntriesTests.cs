using System;
using System.Data;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Cash and stock movement screens, opened from the main form's function list.</summary>
	public class CashDesksAndTradeEntriesTests
	{
		/// <summary>The trade entries open from their functions on the trade data set.</summary>
		[Theory]
		[InlineData("MTS.TransCashDepositV2", typeof(obmeno.ui.ViewTransCashDepositV2))]
		[InlineData("MTS.TransCashWithdrawV2", typeof(obmeno.ui.ViewTransCashWithdrawV2))]
		[InlineData("MTS.TransProductDepositV2", typeof(obmeno.ui.ViewTransProductDepositV2))]
		[InlineData("MTS.TransProductWithdrawV2", typeof(obmeno.ui.ViewTransProductWithdrawV2))]
		public void tradeEntryOpensOnTheTradeDataSet(string a_function, Type a_view)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				l_form.Show();
				Assert.IsType(a_view, l_form.view);
				obmeno.ui.ViewTrans l_view = (obmeno.ui.ViewTrans)l_form.view;
				Assert.Same(l_view.DS, l_view.DataCtrl.dataSet);
				Assert.True(l_view.DS.t_trade.Columns.Contains("qtty"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
		/// <summary>The WELREVIA cash desks: the deposit reason typed becomes the remark of the movement being entered.</summary>
		[Theory]
		[InlineData("MTS.CashMoveWELREVIA")]
		[InlineData("MTS.CashMoveSmallAmtWELREVIA")]
		public void welreviaDepositReasonIsTheMovementRemark(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				l_form.Show();
				obmeno.ui.client.ViewCashMoveWELREVIA l_view = Assert.IsAssignableFrom<obmeno.ui.client.ViewCashMoveWELREVIA>(l_form.view);
				System.Windows.Forms.TextBox l_reason = (System.Windows.Forms.TextBox)typeof(obmeno.ui.client.ViewCashMoveWELREVIA).GetField("txtDepositRemark", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_view);
				l_reason.Text = "salary";
				Assert.Equal("salary", l_view.DatasetControl.EditMasterRow["remark"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		/// <summary>The WELREVIA approval desks lay their movement columns on the desk's grid, the amount read-only and right aligned.</summary>
		[Theory]
		[InlineData("MTS.CashMoveDepositApprovalWELREVIA")]
		[InlineData("MTS.CashMoveDepositAppViewerWELREVIA")]
		[InlineData("MTS.CashMoveSmallAmtDepositApprovalWELREVIA")]
		[InlineData("MTS.CashMoveWithdrawApprovalWELREVIA")]
		[InlineData("MTS.CashMoveWithdrawAppViewerWELREVIA")]
		public void welreviaApprovalDeskShowsTheMovementColumns(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				l_form.Show();
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)typeof(obmeno.ui.ViewCashMoveApproval).GetField("gridData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_form.view);
				lib.ui.control.UITextColumnProperty l_amount = Assert.IsType<lib.ui.control.UITextColumnProperty>(l_grid.Columns["ColAmount"]);
				Assert.Equal("format_amount", l_amount.DataPropertyName);
				Assert.True(l_amount.ReadOnly);
				Assert.Equal(System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, l_amount.DefaultCellStyle.Alignment);
				Assert.Equal("id", ((System.Windows.Forms.DataGridViewColumn)l_grid.Columns["ColId"]).DataPropertyName);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		/// <summary>The WELREVIA desks of one business unit list the unapproved movements of the logged-in site.</summary>
		[Theory]
		[InlineData("MTS.CashMoveWithdrawExApprovalWELREVIA")]
		[InlineData("MTS.CashMoveSmallAmtDepositApprovalWELREVIA")]
		public void welreviaUnitDeskListsTheSitesUnapprovedMoves(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				l_form.Show();
				lib.data.SqlParameterRow l_sql = new lib.data.SqlParameterRow();
				l_form.view.GetType().GetMethod("initRetreiveCondition", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_form.view, new object[] { new lib.data.ParameterRow(), l_sql });
				Assert.Equal(lib.info.AppInfo.CurrentSecuritySession.site_id, l_sql["b_bsno"]);
				Assert.Equal(0, Convert.ToInt32(l_sql["approve_status"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}
		/// <summary>The PPS transactions of the last three days show when the screen opens, newest update first.</summary>
		[Fact]
		public void ppsTransactionsOfTheLastDaysShowOnOpen()
		{
			DataTable l_pps = obmeno.server.ServerData.getTable("pps_do");
			DataRow l_today = l_pps.Rows.Add("PPS9001", "C0001", "M001", "DEP", 800m, "A9001", "S", "00", DateTime.Today, "012-345678-001", "9001", "P01", DateTime.Today, "Deposit", "en", "", "HKD", "today", DateTime.Now, DateTime.Now);
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.PPSDOTransaction");
			try
			{
				l_form.Show();
				System.Windows.Forms.Application.DoEvents();
				lib.ui.control.UIGrid2 l_grid = (lib.ui.control.UIGrid2)typeof(obmeno.ui.view.ViewPPSDOTransaction).GetField("gridPPS", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_form.view);
				DataTable l_shown = Assert.IsType<DataTable>(l_grid.DataSource);
				Assert.Equal("PPS9001", l_shown.Rows[0]["reference_no"]);
				Assert.Equal(0, l_shown.Select("tx_date < '" + DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") + "'").Length);
			}
			finally
			{
				l_form.Dispose();
				l_pps.Rows.Remove(l_today);
			}
		}
		/// <summary>The stock withdrawal screen lists the client's withdrawals in progress when the account is left (its account box takes digits only, as the stand-in's account 10001 of this screen).</summary>
		[Fact]
		public void productWithdrawListsTheClientsWithdrawalsInProgress()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductWithdraw");
			try
			{
				l_form.Show();
				Type l_type = typeof(obmeno.ui.view.ViewProductWithdraw);
				System.Reflection.BindingFlags l_flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
				((System.Windows.Forms.TextBox)l_type.GetField("txtCaccID", l_flags).GetValue(l_form.view)).Text = "10001";
				l_type.GetMethod("txtCaccID_Leave", l_flags).Invoke(l_form.view, new object[] { null, EventArgs.Empty });
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)l_type.GetField("uiGridInProgress", l_flags).GetValue(l_form.view);
				DataTable l_shown = Assert.IsType<DataTable>(l_grid.DataSource);
				Assert.Equal(2, l_shown.Rows.Count);
				Assert.Equal(0, l_shown.Select("client_acc_id <> '10001'").Length);
				Assert.Same(l_type.GetField("XPTabPage3", l_flags).GetValue(l_form.view), ((System.Windows.Forms.TabControl)l_type.GetField("tabInit", l_flags).GetValue(l_form.view)).SelectedTab);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
