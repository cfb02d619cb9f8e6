using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens whose members the first commit left empty, at work: opened from the function list as a user does.</summary>
	public class HollowSweepTests
	{
		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		private static T find<T>(Control a_parent) where T : Control
		{
			foreach (Control l_control in a_parent.Controls)
			{
				T l_found = l_control as T ?? find<T>(l_control);
				if (l_found != null)
				{
					return l_found;
				}
			}
			return null;
		}

		[Theory]
		[InlineData("MTS.TradeBook2")]
		[InlineData("MTS.TradeJournal2")]
		public void tradeBookAndJournalListTheTradesOnOpening(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				DataTable l_trades = find<UIGrid2>(l_form).DataSource as DataTable;
				Assert.NotNull(l_trades);
				Assert.Contains(l_trades.Rows.Cast<DataRow>(), r => r["trade_id"].ToString() == "T000001" && r["client_acc_id"].ToString() == "C0002");
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
