#region
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.grid;
using lib.ui.renderer;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.util.misc;
using lib.util.web;


using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using lib.util;
using obmeno.pricefeed;
using mts.service;
using System.Data;
using mts.service.client;
using mts.service.exchange;
using lib.radar.core.util;
using mts.service.user;
using lib.streaming;
using lib.util.misc.async;
using lib.util.api;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Viewer.Win;
using mts.service.login;
using lib.service;
using obmeno.info;
using obmeno.order;
using NDde.Client;
using lib.commonclient;
using lib.ui.message;
#endregion



namespace obmeno.ui
{
	public partial class ViewClientPortfolioFutureOption : UIView, IViewClientPortfolio
	{
		/// <summary>
		/// Futures and options portfolio view; it shares the IViewClientPortfolio contract with the
		/// securities view, so the host can drive either one through the same calls.
		/// </summary>
		public ViewClientPortfolioFutureOption()
			: base()
		{
			init();
		}

        /// <summary>
        /// Setup runs here rather than in the constructor body, so any extra construction step
        /// belongs in this method and after InitializeComponent, once the designer controls exist.
        /// </summary>
        private void init()
        {
          this.InitializeComponent();
        }

        #region Public Member



        #endregion Public Member
        #region Private Member

        private System.ComponentModel.IContainer components;
        private UIGrid gridPortfolio;
        private UIGrid gridCash;
        private DataRow currentCacc;

        #endregion Private Member
        #region Private Method
		/// <summary>
		/// Only the components container is released here; controls created outside it have to be
		/// disposed in this method as well or they outlive the view.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				// Dispose all managed resources.
				if (this.components != null)
					this.components.Dispose();
	
            }

            // The base dispose runs last in both paths so that this class releases its own
            // resources before the UIView teardown.
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridPortfolio = new UIGrid();
            this.gridCash = new UIGrid();
            // 
            // gridPortfolio
            // 
            this.gridPortfolio.Name = "gridPortfolio";
            this.gridPortfolio.Dock = DockStyle.Fill;
            this.gridPortfolio.LoadingRow += new RowLoadEventHandler(this.gridPortfolio_LoadingRow);
            this.gridPortfolio.MouseClick += new MouseEventHandler(this.gridPortfolio_RowClick);
            // 
            // gridCash
            // 
            this.gridCash.Name = "gridCash";
            this.gridCash.Dock = DockStyle.Bottom;
            this.gridCash.Height = 120;
            this.gridCash.MouseClick += new MouseEventHandler(this.gridCash_RowClick);
            // 
            // ViewClientPortfolioFutureOption
            // 
            this.Name = "ViewClientPortfolioFutureOption";
            this.Controls.Add(this.gridPortfolio);
            this.Controls.Add(this.gridCash);
        }

        /// <summary>
        /// Get current client/division/group
        /// </summary>
        /// <returns></returns>
        private DataRow getCurrentCacc()
        {
            // Returns null, so any caller has to treat "no current client, division or group" as a
            // normal result.
            return null;
        }


        /// <summary>
        /// Set cash
        /// <P>
        /// By default, each product will have an entry under Cash tab even if
        /// they don't have any cash entries
        /// </P>
        /// </summary>
        /// <param name="a_ccy"></param>
        /// <param name="a_amt"></param>
        /// <param name="a_base_amt"></param>
        private void setCash(string a_trade_msg_id, string a_ccy, decimal a_amt, decimal a_base_amt,
          decimal a_uncleared_amt)
        {
		}

          /// <summary>
          /// For debugging purpose - will append the mssage to TextBox component
          /// </summary>
          /// <param name="a_msg">The string for debugging purpose. You can +
          /// the object itself and the value of the object will be shown</param>
          /// <param name="a_param">the item(s) which will append after a_msg</param>
          private void debugOut(object a_msg, params object[] a_param)
          {
		  }

		/// <summary>
		/// a_sign is the direction applied to the row's quantities, and a_is_trade separates
		/// executed trades from order updates.
		/// </summary>
		private void setProduct(string a_trade_msg_id, DataRow a_row,
        	int a_sign, bool a_is_trade)
        {
		}

		/// <summary>
		/// Part of IViewClientPortfolio; broadcast messages from the host are delivered here.
		/// </summary>
		public void handleMessageReceived(BroadcastReceiverEventArgs e)
        {
            // The host's filter passes the trades, product and cash moves of the account shown;
            // its positions and cash are read again with them.
            if (this.currentCacc != null)
            {
                retrievePortfolio(this.currentCacc);
            }
        }

		/// <summary>
		/// Retrieves the futures and options positions and the cash of the account into the two
		/// grids (a null row clears them) and returns its outstanding orders under "cacc_os_orders".
		/// </summary>
		public Hashtable retrievePortfolio(DataRow a_cacc_row)
        {
            Hashtable l_result = new Hashtable();
            this.currentCacc = a_cacc_row;
            if (a_cacc_row == null)
            {
                this.gridPortfolio.DataSource = null;
                this.gridCash.DataSource = null;
                return l_result;
            }
            string l_cacc_id = a_cacc_row["client_acc_id"].ToString();
            ITradingEngine l_service = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
            this.gridPortfolio.DataSource = l_service.getPortfolioFutureOption(l_cacc_id);
            this.gridCash.DataSource = l_service.getCashPosition(l_cacc_id);
            l_result["cacc_os_orders"] = l_service.getCaccOutstandOrders(l_cacc_id);
            return l_result;
		}
			
		public override void initializeUI()
        {
           
		}

        /// <summary>
        /// Always returns true at present, so every product, side and call or put combination
        /// counts as upside.
        /// </summary>
        private bool isUpside(string a_product_type, string a_bs, string a_call_put)
        {
			return true;
		}

		public void setClOrders(DataTable a_table)
        {
		}

		/// <summary>
		/// a_refresh_summary lets a caller load orders without recomputing the summary, for example
		/// when several tables arrive in one batch.
		/// </summary>
		public void setOutstandingOrders(DataTable a_table, bool a_refresh_summary)
        {
           
		}

        private void setLabelColor(UILabel a_text)
        {
		}

		/// <summary>
		/// The object parameter matches the signature of a timer callback; any work done here may
		/// run off the UI thread.
		/// </summary>
		private void autoRefreshSummary(object state)
        {
        }

		/// <summary>
		/// Delete the data of the cash table which is not in used
		/// </summary>
		/// <param name="a_table"></param>
		private void deleteNonRefCcy(string a_ccy, DataTable a_table)
		{
		}

		/// <summary>
		/// This overload takes no risk flag; the overload below decides whether all risk figures
		/// are shown.
		/// </summary>
		private void refreshSummary()
		{
        }

		/// <summary>
		/// refresh summary
		/// </summary>
		/// <param name="a_show_all_risk"></param>
		private void refreshSummary(bool a_show_all_risk)
		{
		}

		/// <summary>
		/// Settings are carried as one string, and getMiscSettings returns it in the same form for
		/// the host to store.
		/// </summary>
		public void setMiscSettings(string a_setting)
		{
		}

		public string getMiscSettings()
		{
            // Returns null, so a caller that saves settings must cope with there being nothing to
            // save.
            return null;
        }

        public void setParent(ViewClientPositionBase a_view)
		{
		}

		/// <summary>
		/// Set total trading amt value/highlight color before binding, because client side not support render the grid when set value in grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridPortfolio_LoadingRow(object sender, RowLoadEventArgs e)
		{
		}

		/// <summary>
		/// settle order
		/// </summary>
		private void settleOrder()
		{
        }

		/// <summary>
		/// Link to show detail link fired
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gsProAction_LinkClicked(object sender, UIGridCellEventArgs e)
        {
		}

        private void gridPortfolio_RowClick(object sender, MouseEventArgs e)
        {
		}

		/// <summary>
		/// Handle the message received from price server
		/// </summary>
		/// <param name="e"></param>
		private void quoteReceiver_MessageReceived(object sender,
			PriceQuoteReceiverEventArgs e)
		{
          
		}

        /// <summary>
        /// The nominal, bid and ask caches are keyed by exchange plus code, because the same code
        /// can be listed on more than one exchange.
        /// </summary>
        private void setNominalCache(String a_exchange, String a_code, decimal a_nominal)
        {
		}

		private void setBidCache(String a_exchange, String a_code, decimal a_price)
		{
		}

		private void setAskCache(String a_exchange, String a_code, decimal a_price)
		{
		}

		/// <summary>
		/// Called after a change in place of refreshing directly, so that a burst of quotes or
		/// messages leads to a single summary refresh.
		/// </summary>
		private void notifyAutoRefreshSummary()
		{			
		}

		/// <summary>
		/// Refresh all data and grid
		/// </summary>
		private void RefreshPortfolio()
		{
		}

		/// <summary>
		/// Cash Currency dropdown changed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCcy_SelectedValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Get calculate details.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDetail_Click(object sender, EventArgs e)
        {
           
		}
		/// <summary>
		/// Populate the limit table into the summary record.<p></p>
		/// This method cannot be private as MTS UI conversion tool considers
		/// this as an invalid format
		/// </summary>
		/// <param name="a_limit_table"></param>
		/// <param name="a_summary_row"></param>
		public static void populateLimitIntoSummaryRecord(DataTable a_limit_table, DataRow a_summary_row)
		{
		}
		

		/// <summary>
		/// Static so that it can build definitions from a summary table without a view instance; it
		/// currently returns null.
		/// </summary>
		public static SummaryFieldDefinitions createSummaryFieldDefinitions(DataTable a_summary_table)
        {
            return null;
		}
		
		/// <summary>
		/// initialize the Text and Values of the summary fields
		/// </summary>
		private void initSummaryFields()
		{
           
		}

		private void gridCash_RowClick(object sender, MouseEventArgs e)
        {
		}

        /// <summary>
        /// Depreciated - see setMinHeight
        /// </summary>
        /// <returns></returns>
        public int getMinWidth()
        {
            // Always 0, so a layout that uses this value places no minimum width on the view.
            return 0;
        }

        /// <summary>
		/// Refresh the timer parameter after both Main and Sub Trader Panel is initialized
		/// </summary>
		/// <param name="a_force_refresh"></param>
		public void refreshTimerParam(bool a_force_refresh)
		{
		}

		private void tmRefresh_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Name of the SPAN calculator context used for this view; it is null until
		/// GetCalculatorForClient sets it.
		/// </summary>
		public string SPANCalculatorName
		{
			get;
			set;
		}

		#endregion Private Method

        /// <summary>
        /// Resets whichever calculator SPANCalculatorName currently names; if it has not been set
        /// yet, the name passed is null.
        /// </summary>
        public void ResetSpanCalc()
        {
            SpanCalculatorContext.Reset(SPANCalculatorName);
        }

        /// <summary>
        /// a_client_code must not be null, because ToUpper is called on it. Client "abc" maps to
        /// "CALCULATOR_ABC", so codes that differ only in case share one calculator.
        /// </summary>
        public void GetCalculatorForClient(string a_client_code)
        {
            string calculatorName = "CALCULATOR_" + a_client_code.ToUpper();
            // The name changes only when no calculator is current or the current one belongs to
            // another client; otherwise the previous value is kept.
            if (SpanCalculatorContext.CurrentCalculator == null || SpanCalculatorContext.CurrentCalculator.CalculatorName != calculatorName)
            {
                SPANCalculatorName = calculatorName;
            }
        }

        #region Constructor, Destructor
        #endregion Constructor, Destructor

        #region Event Handlers
        #endregion Event Handlers

        #region UI Components
        /// <summary>
        /// Holder for this view's settings.
        /// </summary>
        public class Setting
		{
			public Setting()
			{
			}
		}

		/// <summary>
		/// Pairs a caption label with a value label so that one summary entry can be shown, hidden
		/// and updated as a unit.
		/// </summary>
		public class SummaryField
		{
			public SummaryField(UILabel a_caption, UILabel a_value)
			{
			} // SummaryField

			public void lblValue_ValueChanged(object sender, EventArgs e)
			{
            }

			private void debugOut(object a_msg, params object[] a_param)
			{
			}

			public void setFieldDefinition(UIView a_view, string a_field_name,
				SummaryFieldDefinition a_def)
			{
            }
		}

		/// <summary>
		/// Summary field definitions looked up by field name through the indexer.
		/// </summary>
		public class SummaryFieldDefinitions
		{
			public SummaryFieldDefinitions(DataTable a_summary_table)
			{
			}

			public SummaryFieldDefinition this[string a_key]
			{
				get
				{
					// Returns null for every key, so callers must check for null before using a
					// definition.
					return null;
				}
				set
				{
				} // setter
			}
		} // SummaryFieldDefinitions

		public class SummaryFieldDefinition
		{
			public SummaryFieldDefinition(string a_caption, string a_toolTip)
			{
			}

			public void setVisible(bool a_visible)
			{
			}
		} // SummaryFieldDefinition
		#endregion UI Components
	} // ViewClientPortfolioFutureOption
}
