using System;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.ui.events;


using obmeno.quote;
using obmeno.order;
using obmeno.ui.lib;
using lib.client.master;
using lib.client.order;
using lib.client.misc;
using static obmeno.ui.WF;

namespace obmeno.ui
{
	/// <summary>
	/// ViewOrderInputVELTEVELStressTest 的摘要描述。
	/// </summary>
	public class ViewOrderInputVELTEVELStressTest : ViewOrderInputVELTEVEL
	{
		public ViewOrderInputVELTEVELStressTest()
		{
			InitializeComponent();
		}
		
		#region Dispose

		protected override void Dispose(bool disposing)
		{
			// The component is now managed by the UIManager, and should not be disposed of here.
			// Rather, the UIManager will call the Dispose() method.
			if (disposing) {  }
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		#region IViewOrderInput Members
	
		/// <summary>
		/// Shows the repeat count on the buttons; text that is not a number shows as x0.
		/// </summary>
		private void txtNum_TextChanged(object sender, System.EventArgs e)
		{
			int l_num = 0;

			try
			{
				l_num = int.Parse(txtNum.Text);
			}
			catch
			{
			}

			this.btnBuy.Text = "B x" + l_num;
			this.btnSell.Text = "S x" + l_num;
		}

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			// Defaults to 10 repeats when the count text does not parse. Zero or a negative count
			// sends nothing.
			int l_num = 10;

			try
			{
				l_num = int.Parse(txtNum.Text);
			}
			catch
			{
			}

			debugOut("Begin stress test with {0} order(s)", l_num);

			for(;l_num>0;l_num--)
			{
				// In unit tests the third-from-last send is tagged as an error case; the key is
				// removed first because Add would throw on a duplicate.
				if( Global.IsUnitTest )
				{	
				if( dictionaryTempValue.Contains("TEST_TYPE") )
					dictionaryTempValue.Remove("TEST_TYPE");
				
				if( l_num == 3 )
					dictionaryTempValue.Add("TEST_TYPE", "ERROR");
				}

				// Each iteration builds a fresh message from the same order info, so every send is
				// the same order.
				obmeno.Global.Connection.Send(makeMessage(a_info));
			}
			
			debugOut("Complete stress test");
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			if(a_msg is int)
			{
				debug.debugOut((int) a_msg, a_param);
			}
			else
			{
				debug.writeVerbose(a_msg, a_param);
			}
		}
		#endregion

		public override void initializeUI()
		{
			base.initializeUI();
			txtProduct.Width = 155;
		}

		private void btnAOSettle_Click(object sender, System.EventArgs e)
		{
			//30110008	ACO
			this.rbSettleNOR.Checked = true;
		}

		private void ViewOrderInputVELTEVELStressTest_SaveBefore(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cross-market is forced off and disabled before save, and AO follows the AO cash
			// settle choice.
			cbCrossMarket.Checked = cbCrossMarket.Enabled = false;
			cbAO.Checked = (rbAOCASH.Checked);
		}
	}
}
