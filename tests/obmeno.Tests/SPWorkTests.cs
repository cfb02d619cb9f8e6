using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The futures and options (SP) screens whose designers were missing, driven as a user does.</summary>
	public class SPWorkTests
	{
		/// <summary>Runs a_user on the dialog of a_viewType once it is open.</summary>
		private static Timer answerDialog(System.Type a_viewType, System.Action<UIForm> a_user)
		{
			Timer l_timer = new Timer();
			l_timer.Interval = 200;
			l_timer.Tick += delegate (object sender, System.EventArgs e)
			{
				foreach (Form l_open in Application.OpenForms)
				{
					UIForm l_dialog = l_open as UIForm;
					if (l_dialog != null && a_viewType.IsInstanceOfType(l_dialog.view))
					{
						l_timer.Stop();
						a_user(l_dialog);
						return;
					}
				}
			};
			l_timer.Start();
			return l_timer;
		}

		[Fact]
		public void optionMasterSelectListsTheGroupsMonthsAndShowsTheSeriesPicked()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPOptionMaster");
			try
			{
				ViewSPOptionMaster l_view = Assert.IsType<ViewSPOptionMaster>(l_form.view);
				l_form.Show();
				Timer l_user = answerDialog(typeof(ViewSPSelectProduct), delegate (UIForm a_dialog)
				{
					TreeView l_tree = (TreeView)a_dialog.view.Controls.Find("tree", true)[0];
					TreeNode l_exchange = l_tree.Nodes.Cast<TreeNode>().Single(n => ((ProductTreeNode)n).exchange == "HKEX");
					l_tree.SelectedNode = l_exchange.Nodes["TCH"].Nodes["2701"];
					((Button)a_dialog.view.Controls.Find("btnOK", true)[0]).PerformClick();
				});
				((Button)l_view.Controls.Find("btnSelect", true)[0]).PerformClick();
				l_user.Dispose();
				ComboBox l_month = (ComboBox)l_view.Controls.Find("txtMonth", true)[0];
				Assert.Equal("2701", l_month.Text);
				Assert.Equal(2, l_view.grid.Rows.Count);
				Assert.Equal("HKEX:TCH380M7", ((OptionCalnoDorer)l_view.grid.Rows[1].DataObject).putProductId);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void tradeJournalListsTheTradeOfAnOrderExecutedToday()
		{
			UIFunctionForm l_entry = TestSession.mainForm().getFunctionForm("SP.OrderInput");
			try
			{
				ViewSPOrderInput l_input = (ViewSPOrderInput)l_entry.view;
				l_entry.Show();
				l_input.setValue(null, "HKEX", "TCH370A7", "C0002", null, 12.60m, 300m, null, null, null, System.DateTime.MinValue);
				((Button)l_input.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_entry.Dispose();
			}
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPTradeJournal");
			try
			{
				l_form.Show();
				ViewSPTrade l_trades = (ViewSPTrade)l_form.view.Controls.Find("viewTrade", true)[0];
				DataRow l_trade = l_trades.tableTrades.Select("product_code = 'TCH370A7' and client_acc_id = 'C0002'").Single();
				Assert.Equal(300m, l_trade["buy_qty"]);
				Assert.Equal(0m, l_trade["sell_qty"]);
				Assert.Equal("Tencent 370 Jan27 C", l_trade["product_name"]);
				Assert.Empty(l_trades.tableTrades.Select("trade_id = 'T000001'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
