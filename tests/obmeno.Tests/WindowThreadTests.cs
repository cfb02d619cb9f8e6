using System;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>What the screens show from their socket and pool threads is shown on the window's thread (libgdiplus breaks when two threads draw text at once).</summary>
	public class WindowThreadTests
	{
		/// <summary>The VCM book, on a broadcast server of its own, takes the triggers of the broadcast on its window's thread.</summary>
		[Fact]
		public void vcmBookTakesTheTriggersOnItsWindowThread()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.VcmBook");
			try
			{
				ViewVcm l_view = (ViewVcm)FrameworkFaultsTests.field(l_form.view, "viewVcm");
				bool? l_other_thread = null;
				l_view.VcmReceived += delegate (object sender, ViewVcm.VcmEventArgs e)
				{
					l_other_thread = l_view.InvokeRequired;
				};
				lib.service.IBroadcastCentre l_centre = (lib.service.IBroadcastCentre)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.BROADCAST);
				l_centre.sendMsg(new lib.streaming.BroadcastMessage("VCM", "PRODUCT_CODE=00700,VCM_UPPER_PRICE=402.2,VCM_REFERENCE_PRICE=365.6,VCM_LOWER_PRICE=329.0,QUOTE_TIME=1700000000000"));
				Assert.True(PriceTradesAndDepthTests.waitFor(() => l_other_thread != null), "no trigger taken");
				Assert.False(l_other_thread.Value, "the trigger was taken on the socket's thread");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Export Connector connects on a pool thread: the refusal and, on Connect pressed, "Connected" are shown on its window's thread.</summary>
		[Fact]
		public void exportConnectorShowsItsStatusOnItsWindowThread()
		{
			int l_shown = TestSession.messages.Count;
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ExPQConnector");
			System.Net.Sockets.TcpListener l_program = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 47106);
			try
			{
				Assert.True(PriceTradesAndDepthTests.waitFor(() => TestSession.messages.Count > l_shown), "no refusal told");
				connectedIsShownOnTheWindowThread((Control)FrameworkFaultsTests.field(l_form.view, "lblStatus"), delegate
				{
					l_program.Start();
					((Button)FrameworkFaultsTests.field(l_form.view, "btnConnect")).PerformClick();
					Assert.True(PriceTradesAndDepthTests.waitFor(() => l_program.Pending()), "the connector did not connect");
					l_program.AcceptTcpClient().Close();
				});
			}
			finally
			{
				l_form.Dispose();
				l_program.Stop();
			}
		}

		/// <summary>Runs a_connect, then asserts that a_status comes to read "Connected", set on its window's thread.</summary>
		internal static void connectedIsShownOnTheWindowThread(Control a_status, Action a_connect)
		{
			bool? l_other_thread = null;
			a_status.TextChanged += delegate (object sender, EventArgs e)
			{
				if (a_status.Text.StartsWith("Connected"))
				{
					l_other_thread = a_status.InvokeRequired;
				}
			};
			a_connect();
			Assert.True(PriceTradesAndDepthTests.waitFor(() => l_other_thread != null), "no connected status");
			Assert.False(l_other_thread.Value, "the status was set on the pool thread");
		}
	}
}
