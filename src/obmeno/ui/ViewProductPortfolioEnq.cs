using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using lib.data;
using lib.log;
using lib.service;
using lib.streaming;
using lib.ui.events;
using lib.ui.form;
using lib.util;
using lib.wcf;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.pricefeed.simulator;

#pragma warning disable 1591

namespace obmeno.ui
{
	public partial class ViewProductPortfolioEnq : UIFunctionFormView
	{
		#region events
		/// <summary> Occurs when the broadcast receiver is disconnected. </summary>
		public event BroadcastReceiverEventHandler Disconnected;
		/// <summary> Occurs when the broadcast receiver is reconnected. </summary>
		public event BroadcastReceiverEventHandler Reconnected;
		/// <summary> Occurs when the broadcast receiver is reconnecting. </summary>
		public event BroadcastReceiverEventHandler Reconnecting;
		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
		#region	constructors
		#endregion
		#region private members

		/// <summary>	Output debug message. </summary>
		/// <param name="a_msg">	Message to log. </param>
		/// <param name="a_param">	List of format parameter. </param>
		private void debugOut(object a_msg, params object[] a_param)
		{
#if DEBUG
			try
			{
				StackFrame x_frame = new StackFrame(1);
				System.Reflection.MethodBase x_method = x_frame.GetMethod();
				Trace.WriteLine(
					DateTime.Now.ToString("HH:mm:ss.fff") + ": " +
					(x_method == null ? null : x_method.DeclaringType.Name + "::" + x_method.Name + " ") +
					((a_msg			  is string x_text) ? x_text.args(a_param) : a_msg != null ? a_msg.ToString() : "<null>"));
			}
			catch { /* Exception is ignored. */ }
#else
			// To ensure zero retail impact, this method should be empty in retail build.
#endif
		}
		#endregion

		/// <summary> 
		/// Registers the quote handler for each listed product that has a price receiver.
		/// </summary>
		private void registerAllPriceQuotes()
        {
			debugOut("ViewProductPortfolio.registerAllPriceQuotes() start ");
			lock (Product.DictByCode)
			{
				foreach (DataRow x_row in dataset.Table.Rows)
				{
					string x_product_code = x_row.getString("code");
					if (Config.DictByProductControlCode.TryGetValue(x_product_code, out Config.Entry x_config_entry) &&
						PriceFeedManager.TheInstance.hasReceiver(x_config_entry.PriceSource))
					{
						Product.DictByCode.TryGetValue(x_product_code, out Product x_product);
						debugOut(x_product_code + " product");
						if (x_product != null)
						{
							setProduct(x_row.getString("trade_msg_id"), x_row);
							PriceFeedManager.TheInstance.getQuoteReceiver(x_config_entry.PriceSource).MessageReceived -= quoteReceiver_MessageReceived;
							PriceFeedManager.TheInstance.getQuoteReceiver(x_config_entry.PriceSource).MessageReceived += quoteReceiver_MessageReceived;
						}
					}
				}
			}
		}
		#region init/dispose semantics
		/// <summary>	Initialises the external resources that are used by this object. </summary>
		public void initBroadcastReceiver()
		{
			debugOut("ViewProductPortfolio.registerAllPriceQuotes() initBroadcastReceiver");
		}
		#endregion
		#region event handlers
		
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			try
			{
				DataRow x_row = null;
				debugOut("ViewProductPortfolio.broadcastReceiver_MessageReceived()x_row = " + x_row);
				
				// Skip if no data available
				if (x_row == null) return;

				string x_prod_code = x_row.getString("code");
				string x_price_update_time = x_row.getString("price_update_time");
				x_prod_code = (x_prod_code.EndsWith(".HK")) ? x_prod_code + ".PX" : x_prod_code;
				// Check if relevant
				if (Utils.isRetailProduct(x_prod_code, x_price_update_time))
				{
					// Set product
					setProduct(x_row.getString("trade_msg_id"), x_row);
				}

				// Compute price for client
				foreach (DataRow x_price_row in dataset.Table.Rows)
				{
					string x_prod_code1 = x_price_row.getString("code");
					string x_price_update_time1 = x_price_row.getString("price_update_time");
					x_prod_code1 = (x_prod_code1.EndsWith(".HK")) ? x_prod_code1 + ".PX" : x_prod_code1;
					// Check if relevant
					if (Utils.isRetailProduct(x_prod_code1, x_price_update_time1))
					{
						// Recompute
						Product.computePrice(x_price_row);
					}
				}
			}
			catch (Exception x_ex)
			{
				Debug.Assert(false, x_ex.Message);
			}
		}
		
		/// <summary> Sets the data of the product named in the row. </summary>
		/// <param name="a_trade_msg_id">	Trade message id. </param>
		/// <param name="a_row">	Product data row. </param>
		private void setProduct(string a_trade_msg_id, DataRow a_row)
		{
			if (Product.DictByCode.TryGetValue(a_row.getString("code"), out Product x_product))
			{
				x_product.setData(a_trade_msg_id, a_row);
			}
		}
		
		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e) { Disconnected?.Invoke(sender, e); }
		private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)	{ Reconnected?.Invoke(sender, e); }
		private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e) { Reconnecting?.Invoke(sender, e); }
		
		#region quoteReceiver

		private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			int x_thread_manager_pool_size = ThreadManager.TheInstance.getPoolSize();
			int x_thread_manager_available_threads = ThreadManager.TheInstance.getAvailableQuoteThreads();
			// Default is 35, the rest of the pool is left for other work
			int x_allowed_used_threads_size = Convert.ToInt32(Config.getSystemAppSetting("THREAD_AEB_QUOTE_GRID", "35", "obmeno-aeb"));

			// Not receive ignored quote
			if ((x_thread_manager_pool_size - x_thread_manager_available_threads) < x_allowed_used_threads_size)
			{
			    // Parse XML message to DataRow
				DataRow[] x_rows = e.parse2DataRow();
				debugOut("ViewProductPortfolioEnq.quoteReceiver_MessageReceived()" + e.TimeStamp);
				foreach (DataRow x_row in x_rows)
				{
					// if the sender is the same thread of Exrate, just ignore.
					if (x_row.getString("code").IndexOf("ExRate") > -1)
					{
						debugOut("ViewProductPortfolioEnq.quoteReceiver_MessageReceived() Remove ExRate" + x_row.getString("code"));
						continue;
					}
					PriceQuote x_quote = new PriceQuote((object[])x_row.Field<object>("prices"));
					debugOut("ViewProductPortfolioEnq.quoteReceiver_MessageReceived()" + x_quote.ToString());

					if (x_quote != null)
					{
						debugOut("ReceivedPriceID invoke begin");
						ThreadManager.AddTask2InvokeControl(ref x_quote);
						debugOut("ReceivedPriceID invoke end");
					}
				}
				e.Dispose();
			}
			else
			{
				Log.comment(Log.ELogLevel.NORMAL, 100, "Work Load Function (ignore) : START");
				Log.comment(Log.ELogLevel.NORMAL, 101, "Pool Size : {1}, Available Threads : {0}, Allowed Threads : {2}", x_thread_manager_available_threads, x_thread_manager_pool_size, x_allowed_used_threads_size);
			}
		}
		#endregion
		#endregion
		#region window control event handlers
		/// <summary>	Button File -> Find click event handler. </summary>
		/// <param name="a_sender">	Source of the event. </param>
		/// <param name="a_ea">		Event information to send to registered event handlers. </param>
		private void btnFind_Click(object a_sender, EventArgs a_ea) { doFind(false); }
		/// <summary>	Find. </summary>
		/// <param name="a_fill_order_input">	True to fill order input. </param>
		private void doFind(bool a_fill_order_input)
		{
			debugOut("ViewProductPortfolio.doFind");
			#region edit check
			// check user right
			if (btnFind.EnabledOnView == false) return;
			if (null == txtProductCode.TextString || (0 == txtProductCode.TextString.Length && 0 == comboProductGQGroup.TextString.Length))
			{
				StandardMessageBox.show(E_MSG.ENTER_PRODUCT_CODE_OR_GROUP);
				txtProductCode.Focus();
				return;
			}

			if (txtCurrency.TextString.Length == 0)
			{
				StandardMessageBox.show(E_MSG.ENTER_CURRENCY);
				txtCurrency.Focus();
				return;
			}

			if (txtCacc.TextString.Length == 0)
			{
				StandardMessageBox.show(E_MSG.ENTER_CLIENT);
				txtCacc.Focus();
				return;
			}
			#endregion

			setResultTableStyle();

			retrievePortfolio();
					
			this.btnFind.Enabled = true;
			this.btnClose.Enabled = true;
		}		
		#endregion
		#region public methods
		/// <summary>	Retrieves the portfolio. </summary>
		protected void retrievePortfolio()
		{
			debugOut("ViewProductPortfolio.retrievePortfolio");
			this.dataset.Table.Clear();
			string x_currency = txtCurrency.TextString;
			string x_client_group = txtCaccGrp.TextString;
			string x_client_group_alloc = this.comboClientGroupAlloc.TextString;
			string x_client	= txtCacc.TextString;
			string x_product_type = comboProductType.TextString;
			string x_product_gq_group = comboProductGQGroup.TextString;

			SqlParameterRow x_condition = new SqlParameterRow(this.dataset.Sql);
			x_condition.Set("gq_exchange"			, txtExchange.TextString);
			x_condition.Set("gq_group"				, x_product_gq_group);
			x_condition.Set("security_type_code"	, x_product_type);
			x_condition.Set("product_group"			, txtProductGrp.TextString);
			x_condition.Set("product_code"			, txtProductCode.TextString);
			x_condition.Set("currency"				, x_currency);
			x_condition.Set("status_code"			, "Live");
			x_condition.Set("retailpx_override"		, E_OverrideStatus.N);

			dataset.setPagination(0, false);
			dataset.setDataSource("SelectProdByFilter", x_condition);
			dataset.AfterFill -= new EventHandler(dataset_AfterFill);
			dataset.AfterFill += new EventHandler(dataset_AfterFill);
			dataset.fill(this.dataset.Table);
		}
		#endregion
		#region	protected overridden methods
		/// <summary>	Validated Exchange handler. </summary>
		/// <param name="sender">	Source of the event. </param>
		/// <param name="e">		Event information. </param>
		private void txtExchange_ValueChanged(object sender, EventArgs e)
		{
			if (txtExchange.TextString.Length == 0)
			{
				comboProductGQGroup.Enabled = false;
				cbGQGroup.Enabled = false;
			}
			else
			{
				comboProductGQGroup.Enabled =
				cbGQGroup.Enabled = (comboProductGQGroup.Items.Count > 1);
			}
		}
		#endregion

		/// <summary> Sets the default focus. </summary>
		private void setDefaultFocus()
		{
			if (Specific.isDummyCSD)
			{
				//< LOGIN ID GROUP="e.g. 01-09" ACC="e.g. CS01"/>
				if (((TradingSystem)tradingSys).UserID.Length == 3)
				{
					if (((TradingSystem)tradingSys).UserID.StartsWith("CS") ||
						((TradingSystem)tradingSys).UserID.StartsWith("BR"))
					{
						txtCacc.TextString = ((TradingSystem)tradingSys).UserID;
						txtCacc_ClientSearchCallback();
					}
				}
			}
		}

		#region EventHandler
		private void txtProductCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				btnFind_Click(null, null);
			}
		}
		/// <summary> Handles the CheckedChanged event of the chkLockClientAcc control. </summary>
		private void chkLockClientAcc_CheckedChanged(object sender, EventArgs e)
		{
			if (chkLockClientAcc.Checked)
			{
				txtCacc.Enabled = false;
				btnCacc.Enabled = false;
			}
			else
			{
				txtCacc.Enabled = true;
				btnCacc.Enabled = true;
			}
		}

		private void txtCacc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				btnFind_Click(null, null);
			}
		}

		private void txtCacc_ClientSearchCallback()
		{
		}
		private void Clear()
		{
			
		}
		#endregion

		/// <summary>	Gets the Application Settings. </summary>
		/// <returns>	The miscellaneous settings. </returns>
		public override string getMiscSettings()
		{
			string x_url = base.getMiscSettings();
			
			// Get custom settings.
			Setting x_view_setting = new Setting();

			// Get custom settings. 
			x_view_setting.ClientAccount_Lock = chkLockClientAcc.Checked;

			x_url += Serializer.serializeBase64(x_view_setting) + "|";

			return	x_url;
		}
		/// <summary>	Sets the miscellaneous settings. </summary>
		/// <param name="a_setting">	The application setting. </param>
		public override void setMiscSettings(string a_setting)
		{
			// Set shared settings.
			base.setMiscSettings(a_setting);

			// Set customer settings.
			string x_view_setting = a_setting.Split('|')[1];

			Setting x_setting = (Serializer.deserializeBase64(x_view_setting) as Setting);

			// Set custom setting
			chkLockClientAcc.Checked = x_setting == null ? false : x_setting.ClientAccount_Lock;
			
		}

		/// <summary>
		/// Custom Table Setting
		/// </summary>
		[Serializable()]
		public class Setting
		{
			/// <summary> Whether the client account is locked. </summary>
			public bool ClientAccount_Lock;

			/// <summary> Ctor </summary>
			public Setting()
			{
			}
		}
	}
}
