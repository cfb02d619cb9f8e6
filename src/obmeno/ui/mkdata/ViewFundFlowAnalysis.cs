/*
 * A trading form view, derived from UIFunctionFormView, that groups layout and theme overrides,
 * market-data receiver handlers, product-code input handlers and trade-filter setters. In the code
 * shown, these members either have empty bodies or return fixed values, so calling them in any
 * order leaves the form unchanged.
 */
using System;
using System.Windows.Forms;
using Alberex.Data.Intraday;
using Alberex.Data.Product;
using lib.common;
using lib.ui.form;
using obmeno.common;
using obmeno.pricefeed.Pelvodex;

namespace obmeno.ui.mkdata
{
	public class ViewFundFlowAnalysis : UIFunctionFormView
	{
		public event EventHandler ProductChanged;

		public ViewFundFlowAnalysis()
		{
		}

		public ViewFundFlowAnalysis(string a_license)
		{
		}

		/// <summary>
		/// Nested so that other views can name it as ViewFundFlowAnalysis.Setting, as
		/// ViewFundFlowBidAskQueue.LoadMiscSetting does. It holds no fields.
		/// </summary>
		public class Setting
        {
			public Setting()
            {

            }
        }
		public void LoadLayout(string a_theme)
		{
			
		}

        public override void setLayoutTheme(string a_theme_code, bool a_reverse_up_down_color) { }

        public override void initializeUI()
		{
		}

		public override void initializeUIForm()
		{
		}
		private void ViewFundFlowAnalysis_Load(object sender, EventArgs e)
		{
		}
		private void ViewFundFlowAnalysis_MdiFormActivate(object sender, EventArgs e)
		{
			
		}

		private void marketDataReceiver_Disconnected(object sender, MarketDataReceiverEventArgs e)
		{
		}
		private void marketDataReceiver_MessageReceived(object sender, MarketDataReceiverEventArgs e)
		{
		}
		private void marketDataReceiver_Reconnected(object sender, MarketDataReceiverEventArgs e)
		{
		}


		protected virtual void txtProductCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		public void txtProductCode_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		public virtual void setProduct(string a_exchange, string a_product_code)
		{
			
		}
		public void StartTranLogDownLoad()
        {
			
		}

		public void setProductName(string a_product_name, bool IsChiName)
		{
		}
		protected void setDefaultFocus()
		{
		}
		
		public void WebAPIGetTTFull(string a_exchange, string a_product)
		{
			
		}

		/// <summary>
		/// Returns true whatever name, coordinates or mode are passed, so a caller that reads the
		/// result as success always sees success.
		/// </summary>
		public bool RelocateMKTDataObj(string a_name, int x, int y, int m)
		{
			return true;
		}
		
		private void processRequest(object state)
		{
			
		}
		public void SetTTFilterLots(decimal a_lots)
		{
			
		}
		public void SetTTFilterType(string a_type)
		{
			
		}



		/// <summary>
		/// Takes the same volume and turnover pair as ViewFundFlowBidAskQueue.UpdateFilteredData.
		/// </summary>
		public void UpdateTTFilteredData(decimal a_filtered_vol, decimal a_filtered_turnover)
		{
			
		}
		public void SetTTGridFocusOnTop(bool a_Top)
		{
			
		}

		public void RemoveSnapshotRecoveringClass(string a_className)
		{
			
		}
		public override void setMiscSettings(string a_setting)
		{
            
		}

		/// <summary>
		/// Returns null rather than an empty string, so callers must handle null.
		/// </summary>
		public override string getMiscSettings()
		{
			return null;
        }

		/// <summary>
		/// Forwards to the base class, which releases the form's resources. This class declares no
		/// fields of its own to dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			
		}
	}
}
