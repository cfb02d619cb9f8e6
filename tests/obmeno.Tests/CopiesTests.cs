using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The screens of classes that only a left-out copy held, or of which no copy was built, opened from the menu.</summary>
	public class CopiesTests
	{
		private static bool waitFor(Func<bool> a_done, int a_seconds)
		{
			DateTime l_until = DateTime.Now.AddSeconds(a_seconds);
			while (!a_done())
			{
				if (DateTime.Now > l_until)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return true;
		}

		/// <summary>The VCM book and journal list the VCM triggers that the broadcast centre sends, under their field names.</summary>
		[Theory]
		[InlineData("MTS.VcmBook")]
		[InlineData("MTS.VcmJournal")]
		public void vcmScreensListTheTriggersOfTheBroadcast(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			try
			{
				ViewVcm l_view = (ViewVcm)typeof(ViewVcmBook).GetField("viewVcm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Assert.IsAssignableFrom<ViewVcmBook>(l_form.view));
				lib.service.IBroadcastCentre l_centre = (lib.service.IBroadcastCentre)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.BROADCAST);
				Func<DataRow[]> l_rows = delegate { return l_view.dataTable.Select("VCM_UPPER_PRICE = 402.2"); };
				Assert.True(waitFor(delegate
				{
					l_centre.sendMsg(new lib.streaming.BroadcastMessage("VCM", "PRODUCT_CODE=00700,EXCHANGE=HKEX,VCM_UPPER_PRICE=402.2,VCM_REFERENCE_PRICE=365.6,VCM_LOWER_PRICE=329.0,COOLING_OFF_START_TIME=10:00:00,QUOTE_TIME=1700000000000"));
					return waitFor(delegate { return l_rows().Length > 0; }, 1);
				}, 15));
				Assert.Equal("00700", l_rows()[0]["PRODUCT_CODE"]);
				Assert.Equal(329.0m, l_rows()[0]["VCM_LOWER_PRICE"]);
				Assert.Equal("10:00:00", l_rows()[0]["COOLING_OFF_START_TIME"]);
				Assert.NotEqual(0, l_view.grid.RowCount);
			}
			finally
			{
				l_form.Close();
			}
		}
	}
}
