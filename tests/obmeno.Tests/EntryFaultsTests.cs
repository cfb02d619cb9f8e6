using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Faults seen by use on the order entry and position screens, driven as a user does.</summary>
	public class EntryFaultsTests
	{
		/// <summary>An HKF order sent from Order Input (HKF 3) is listed on Order Journal's Refresh, in a grid no panel covers.</summary>
		[Fact]
		public void orderJournalShowsAnHkfOrderInAnUncoveredGrid()
		{
			UIFunctionForm l_input = TestSession.mainForm().getFunctionForm("MTS.OrderInputHKF3");
			try
			{
				ViewOrderInput l_view = (ViewOrderInput)l_input.view;
				l_input.Show();
				l_view.setValue("B", "HKF", "MHIF7", "C0001", "L", 20161m, 3m, null, null, null, System.DateTime.MinValue);
				((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_input.Dispose();
			}
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal");
			try
			{
				l_form.Show();
				UIFunctionFormView l_journal = l_form.view;
				l_journal.performTask((UITaskAction)typeof(ViewOrderJournal).GetField("tbRefresh", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_journal));
				Application.DoEvents();
				ViewOrders l_orders = (ViewOrders)l_journal.Controls.Find("viewOrder", true)[0];
				Assert.Single(l_orders.dataTable.Select("product_code = 'MHIF7' and price = 20161 and qty = 3"));
				Control l_items = l_orders.Controls.Find("pnlFilterItems", true)[0];
				Control l_cover = l_orders.Controls.Find("pnlValueFilter", true)[0];
				Assert.False(l_cover.Visible && l_cover.Bounds.IntersectsWith(l_items.Bounds), "the grid is covered by " + l_cover.Bounds);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Client Position with Futures chosen lists the account's futures position, and the equities page does not.</summary>
		[Fact]
		public void clientPositionListsFuturesOnTheFuturesPage()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccPosition");
			try
			{
				l_form.Show();
				Application.DoEvents();
				Control l_client = l_form.view.Controls.Find("txtCacc", true)[0];
				l_client.Focus();
				l_client.Text = "C0002";
				Assert.True(l_form.ValidateChildren());
				FieldInfo l_page = typeof(ViewClientPositionBase).GetField("viewPortfolio", BindingFlags.Instance | BindingFlags.NonPublic);
				System.Func<DataTable> l_shown = () =>
				{
					object l_view = l_page.GetValue(l_form.view);
					return (DataTable)((UIGrid)l_view.GetType().GetField("gridPortfolio", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_view)).DataSource;
				};
				Assert.Empty(l_shown().Select("product_id = 'HKF:MHIF7'"));
				((ComboBox)l_form.view.Controls.Find("txtProductTypeGrp", true)[0]).SelectedValue = "FUT_OPT";
				Assert.IsType<ViewClientPortfolioFutureOption>(l_page.GetValue(l_form.view));
				Assert.Single(l_shown().Select("product_id = 'HKF:MHIF7'"));
				Assert.Empty(l_shown().Select("product_id = 'HKEX:00941'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Option Master's Select offers the HSI options under the futures exchange HKF.</summary>
		[Fact]
		public void optionMasterSelectOffersTheHsiOptionsUnderHkf()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPOptionMaster");
			try
			{
				ViewSPOptionMaster l_view = Assert.IsType<ViewSPOptionMaster>(l_form.view);
				l_form.Show();
				Timer l_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewSPSelectProduct), delegate (UIForm a_dialog)
				{
					TreeView l_tree = (TreeView)a_dialog.view.Controls.Find("tree", true)[0];
					TreeNode l_exchange = l_tree.Nodes.Cast<TreeNode>().Single(n => ((ProductTreeNode)n).exchange == "HKF");
					l_tree.SelectedNode = l_exchange.Nodes["HSI"].Nodes["2701"];
					((Button)a_dialog.view.Controls.Find("btnOK", true)[0]).PerformClick();
				});
				((Button)l_view.Controls.Find("btnSelect", true)[0]).PerformClick();
				l_user.Dispose();
				Assert.Equal(3, l_view.grid.Rows.Count);
				Assert.Equal("HKF:HSI20000A7", ((OptionCalnoDorer)l_view.grid.Rows[1].DataObject).callProductId);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
