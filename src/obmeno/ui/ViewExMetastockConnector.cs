/*
 * Forwards price quotes from a data provider to the server as trades. Each received quote is
 * logged to the status panel and matched by its header id to a started transaction and a mapping
 * entry. It is then checked for a null price, and sendTrade sends its last price and volume as a
 * SEND to the trade target. Quotes flagged as errors are dumped to the debug log and shown in an
 * error box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using bsmart.common;
using lib.core;
using lib.client.message;
using mts.core.global;
using mts.core;
using Dapfor.Win32;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using obmeno.pricefeed;
using Janus.Windows.EditControls;
using mts.core.VELTEVEL;

namespace obmeno.ui
{
	public class ViewExMetastockConnector : ViewPriceQuote
	{
		/// <summary>
		/// Besides building the form, the constructor writes the current shortcut list to file each
		/// time this view is created.
		/// </summary>
		public ViewExMetastockConnector()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//save previous user record
			mw.mgr.ShortCut.saveToFile();
		}

		private void debugOut(Object a_msg, params Object[] a_param)
		{
			mw.doDebug(DebugLevel.L2VERBOSE, this.GetType().ToString(), "", a_msg, a_param);
		}

		public override void initializeUI( ) 
		{
			// The provider's Require call is the only setup this override does; the base
			// initializeUI is not called here.
			MetastockD2KESDataProvider.Instance.Require();
		}

		private void ViewExMetastockConnector_AfterExit( object sender, System.EventArgs e )
		{
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewExMetastockConnector
			// 
			this.Name = "ViewExMetastockConnector";
			this.ResumeLayout(false);

		}
		#endregion

		private void ViewExMetastockConnector_Load(object sender, EventArgs e)
		{
		}

		private void sendHistorialData()
		{
		}

		private void logError(string a_func, int a_has_error, int a_err_code)
		{
			// Nothing is shown when a_has_error is 0. Otherwise the panel shows the function name,
			// the error flag and the code.
			if (a_has_error != 0)
			{
				mw.setMsgPanelMsg(a_func + " Err:" + a_has_error.ToString() + " Code:" + a_err_code);
			}
		}

		public class MappingInfo
		{
			/// <summary>
			/// code is the text the product name is cut from. target_id starts null and is what
			/// gets sent as the trade product.
			/// </summary>
			public string code;
			public string target_id;

			public MappingInfo(string a_code)
			{
				code = a_code;
			}
		}

		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			addStatusMessage(e.m_message, Color.Black, new EventHandler(this.tblMsgPanel_ControlRemoving), STATUS_CLEANUP_INTERVAL);

			string l_id = e.m_header[1];
			if (e.m_has_error == false)
			{
				MessageTransaction l_started = mw.mgr.TransactionEngine.getStartTransaction(e.m_tran_id);
				// A quote with no matching started transaction is dropped without any message.
				if (l_started == null)
				{
					return;
				}

				UIPriceQuoteReceiverManager l_recevier = (UIPriceQuoteReceiverManager)e.m_receiver;
				mw.doDebug(DebugLevel.L1CRITICAL, l_id);
				MappingInfo l_info = (MappingInfo)l_recevier.getHashtable("mapping").get(l_id);
				if (l_info == null)
				{//must alreay stop
					return;
				}

				if (l_id == null || l_id.Length <= 0 || l_info.code == null || l_info.code.Length <= 0)
				{
					mw.errorBox("No 'targetId' defined in USER maintenance.");
					return;
				}
				// The product name drops the first 4 and last 7 characters of code. A 20-character
				// code gives Substring(4, 9), the characters at indices 4 to 12. Codes shorter
				// than 11 characters make Substring throw.
				string l_product = l_info.code.Substring(4, l_info.code.Length - 11);
				// Upper-casing and then lower-casing makes the "null" test case-insensitive, so
				// "NULL" and "Null" both count.
				if (e.m_line[DataSet.DS_NODE_NAME].Length > 0 && e.m_line[DataSet.DS_NODE_NAME].ToUpper().ToLower().StartsWith("null"))
				{//check if the data coming is null
					mw.errorBox(1003, l_product + ": Null price received from calnodor for Ticker symbol, " + l_info.target_id);
					mw.doDebug(DebugLevel.L1CRITICAL, "----------- receive data ----------");
					mw.doDebug(DebugLevel.L1CRITICAL, e.m_plain_message);
					mw.doDebug(DebugLevel.L1CRITICAL, "--------------- end ---------------");
					return;
				}

				//send trade
				int l_last = int.Parse(e.m_line["LAST_PRICE_"]);
				// int.Parse throws on empty or non-integer fields, so both price and volume must
				// arrive as whole numbers.
				int l_last_vol = int.Parse(e.m_line["LAST_PRICE_VOL"]);
				sendTrade(l_info.target_id, e.m_time, l_last, l_last_vol, e.m_message_name);
			}
			else
			{
				mw.doDebug("----------Receive Data Error---------");
				mw.doDebug(e.m_plain_message);
				mw.doDebug("-------------------------------------");
				mw.errorBox("The message received from calnodor is an error, Code: " + e.m_err_code);
			}
		}

		private void sendTrade(string a_product_id, DateTime a_time, int a_last, int a_last_vol, string a_type)
		{
			// A zero last price is never sent.
			if(a_last == 0)
			{
				return;
			}
			try
			{
				SendHandler l_sender = new SendHandler(mw);
				l_sender.Method = "SEND";
				l_sender.Target = "trade";
				l_sender.DS.CurrentTable = l_sender.DS.CurrentDataSet.Tables[0];

				l_sender.add("trade_product", a_product_id);
				l_sender.add("trade_time", Dent.getYYYYMMDDHHNNSS6(a_time, a_last));
				l_sender.add("trade_last", PriceUtil.toPriceStr(a_last));
				l_sender.add("trade_last_vol", a_last_vol);

				l_sender.send();
			}
			catch (Exception l_ex)
			{
				// Exceptions whose message contains "return error" are dropped quietly; any other
				// failure shows the busy message.
				if (l_ex.Message.IndexOf("return error") < 0)
				{
					mw.errorBox("MTS Server is busy.");
				}

			}
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			sendHistorialData();
		}

		private void sendTestData()
		{
			Random l_rand = new Random();

			// Random.Next excludes its upper bound, so the price falls in 100–499 and the volume
			// in 1000–1999.
			sendTrade("123469", DateTime.Now, l_rand.Next(100, 500), l_rand.Next(1000, 2000), "Trade");
		}
	}
}
