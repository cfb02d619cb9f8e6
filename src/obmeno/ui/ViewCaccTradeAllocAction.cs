using System;
using System.Collections;
using System.ComponentModel;
using lib.data;
using lib.stream;
using lib.ui;
using lib.ui.appform;
using lib.util;
using lib.client;
using obmeno.order;
using obmeno.trading;

#pragma warning disable 1591

namespace obmeno.ui
{
	public partial class ViewCaccTradeAllocAction : UIControlFormView
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the container only on the managed pass.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#region event handlers

		/// <summary>
		/// Starts the accepted currency at the default base currency.
		/// </summary>
		private void init()
		{
			txtAcceptCcy.TextString = Ccy.C_DEFAULT_BASE_CCY;
		}
		/// <summary>
		/// Handles the after save dataset event of the UIDataSetControl control. in Accepted Page
		/// </summary>
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// After an accept save, broadcasts the new fund reference produced by the save
			// procedure.
			if (dataset.Where.getString("action") == E_TradeAllocAction.Accept)
			{
				TradingSystem x_trading_sys = (TradingSystem)lib.ui.UIConfig.TheInstance.TradingSystem;
				
				// Read from ProcParam, so it is only present after the save procedure ran.
				string x_new_ref = dataset.ProcParam.getString("new_ref_msg_id");

				object[] x_sys_upd_info = x_trading_sys.createSysUpdInfo();
				// The message array order is positional; receivers rely on it.
				x_trading_sys.Broadcaster.sendMessage(new object[]{
																				   "PMSG_ACA_NEW_FUND",
																				   Const.C_CATEGORY_SETUP,
																				   x_trading_sys.DftEntityID, 
																				   x_trading_sys.LoginID,
																				   x_new_ref,
																				   String.Format("Accepted fund has been settled {0}",x_new_ref),
																				   x_sys_upd_info});

			}
			// After an edit, resynchronises finance info for the destination account.
			if (dataset.Where.getString("action") == E_TradeAllocAction.Edit)
			{
				CaccServer x_server = (CaccServer) ServerRegistry.TheInstance.find(typeof(CaccServer));
				// Skips the sync silently when no CaccServer is registered.
				if (x_server!=null)
				{
					Hashtable x_parms = new Hashtable(1);
					x_parms["accountID"] = dataset.Where.getString("cacc_id_to");
					x_server.syncFinanceInfo(x_parms);
				}
			}
		}
		#endregion
	}
}
