#region
using lib.ui;
using mts.core;
using System;
using System.Collections;
using System.Data;

using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.util.misc;
using lib.util.web;


using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using lib.util;
using lib.client.security;
using lib.client.app;
using System.Windows.Forms;
using mts.service.client;
using lib.util.misc.async;
using lib.core;
using lib.util.multilanguage;
using System.Collections.Generic;
using System.Data.SqlClient;
using mts.service.print;
using mts.service.setting;
using mts.service.order;
using mts.service.checker.passive;



using lib.ui.grid;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using lib.core;
using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.ui.grid;
using lib.ui.renderer;
using lib.util.misc;
using lib.radar.core.util;
using lib.util.multilanguage;
using lib.util.web;
using lib.ui.message;
using lib.margin.data;
using System.Timers;
using mts.service.exchange.execreport;
using obmeno.pricefeed;
using lib.core.service;
using lib.streaming;
using lib.service;
using obmeno.info;
using obmeno.order;
#endregion

namespace obmeno.ui
{
    public partial class ViewClientPortfolioSecurities : UIFunctionFormView, IViewClientPortfolio
    {
        /// <summary>
        /// Securities portfolio view; it implements the same IViewClientPortfolio contract as the
        /// futures and options view.
        /// </summary>
        public ViewClientPortfolioSecurities()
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
        private UIPanel pnlButton;
        private UIButton settleOrderButton;
        private UIButton consSettingButton;
        private UITabControl tabPortfolio;
        private TabPage pageProduct;
        private TabPage pageCash;
        private UIGrid gridPortfolio;
        private UIGrid gridCash;
        private DataRow currentCacc;

        #endregion Private Member

        #region Private Method

        /// <summary>
        /// Besides the components container, the settle and consolidation buttons are disposed
        /// directly, since they are not released by that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose all managed resources.
                if (this.components != null)
                    this.components.Dispose();

                // These fields must be assigned before disposing, or Dispose throws a
                // NullReferenceException.
                this.settleOrderButton.Dispose();
                this.consSettingButton.Dispose();
            }

            // The base dispose runs last in both paths so that this class releases its own
            // resources first.
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlButton = new UIPanel();
            this.settleOrderButton = new UIButton();
            this.consSettingButton = new UIButton();
            this.tabPortfolio = new UITabControl();
            this.pageProduct = new TabPage();
            this.pageCash = new TabPage();
            this.gridPortfolio = new UIGrid();
            this.gridCash = new UIGrid();
            // 
            // settleOrderButton
            // 
            this.settleOrderButton.Name = "settleOrderButton";
            this.settleOrderButton.Text = "Settle";
            this.settleOrderButton.Dock = DockStyle.Left;
            // 
            // consSettingButton
            // 
            this.consSettingButton.Name = "consSettingButton";
            this.consSettingButton.Text = "Setting";
            this.consSettingButton.Dock = DockStyle.Left;
            // 
            // pnlButton
            // 
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Height = 28;
            this.pnlButton.Controls.Add(this.consSettingButton);
            this.pnlButton.Controls.Add(this.settleOrderButton);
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
            this.gridCash.Dock = DockStyle.Fill;
            this.gridCash.MouseClick += new MouseEventHandler(this.gridCash_RowClick);
            // 
            // pageProduct
            // 
            this.pageProduct.Name = "pageProduct";
            this.pageProduct.Text = "Product";
            this.pageProduct.Controls.Add(this.gridPortfolio);
            // 
            // pageCash
            // 
            this.pageCash.Name = "pageCash";
            this.pageCash.Text = "Cash";
            this.pageCash.Controls.Add(this.gridCash);
            // 
            // tabPortfolio
            // 
            this.tabPortfolio.Name = "tabPortfolio";
            this.tabPortfolio.Dock = DockStyle.Fill;
            this.tabPortfolio.Controls.Add(this.pageProduct);
            this.tabPortfolio.Controls.Add(this.pageCash);
            // 
            // ViewClientPortfolioSecurities
            // 
            this.Name = "ViewClientPortfolioSecurities";
            this.Controls.Add(this.tabPortfolio);
            this.Controls.Add(this.pnlButton);
            this.Load += new EventHandler(this.ViewClientPortfolioSecurities_Load);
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
        /// Sell Product
        /// </summary>
        private void sellProduct()
        {
        }

        private void gsProAction_LinkClicked(object sender, UIGridCellEventArgs e)
        {
        }

        private void gsProActionPQ_LinkClicked(object sender, UIGridCellEventArgs e)
        {
        }

        /// <summary>
        /// Get the current max trade message id
        /// </summary>
        /// <returns></returns>
        private string getMaxTradeMsgId()
        {
            // Returns null, so a caller that compares message ids must handle the case where none
            // is known.
            return null;
        }

        /// <summary>
        /// Get grand total MV of portfolio (converted to base ccy)
        /// </summary>
        /// <returns></returns>
        private double getTotalMV()
        {
            // Always returns 0 at present, so every share or percentage of total MV computed from
            // it must guard against division by zero.
            return 0;
        }
        /// <summary>
        /// set cash without auction risk
        /// </summary>
        /// <param name="a_trade_msg_id"></param>
        /// <param name="a_ccy"></param>
        /// <param name="a_amt"></param>
        /// <param name="a_base_amt"></param>
        /// <param name="a_uncleared_amt"></param>
        private void setCash(string a_trade_msg_id, string a_ccy, decimal a_amt, decimal a_base_amt,
         decimal a_uncleared_amt)
        {
            // This overload always passes false for a_is_cancel_exec, so cash entries from
            // cancelled executions have to use the six-argument overload.
            setCash(a_trade_msg_id, a_ccy, a_amt, a_base_amt, a_uncleared_amt, false);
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
          decimal a_uncleared_amt, bool a_is_cancel_exec)
        {
        }

        /// <summary>
        /// a_max_sell_qty is tracked apart from a_qty; following the notes on
        /// handleMessageReceived, it can be zero while a quantity is still held.
        /// </summary>
        private void setProduct(string a_trade_msg_id, DataRow a_row,
            decimal a_qty, decimal a_max_sell_qty, decimal a_trade_qty,
            decimal a_cost, decimal a_eqty_cost, decimal a_charge, string a_exch_order_info)
        {
        }

        /// <summary>
        /// Processes the delayed trade messages cached by CacheDelayTradeMessage;
        /// delayRefreshSummary refreshes the summary afterwards.
        /// </summary>
        public void handleDelayTradeMessages()
        {
        }
        /// <summary>
        /// Host should handle the delayTradeMessages which are store in the Server.
        /// </summary>
        public void hostHandleDelayTradeMessages()
        {
        }
        /// <summary>
        /// Refresh Summary due to delay a_update
        /// </summary>
        /// <see cref="ViewClientPortfolioSecurities.handleDelayTradeMessages"/>
        /// <param name="a_update"></param>
        private void delayRefreshSummary(bool a_update)
        {
        }

        /// <summary>
        /// Cache the Delay Trade Messages when a_data is delay trade message
        /// <see cref="ViewClientPortfolioSecurities.handleDelayTradeMessages"/>
        /// </summary>
        /// <param name="a_data"></param>
        public void CacheDelayTradeMessage(object a_data)
        {
        }
        /// <summary>
        /// Handle complete received message/order
        /// 
        /// Product Info:-
        /// Quantity
        /// * Increase when buy trade executed
        /// * Decrease when sell trade executed
        /// * Increase when buy order executed
        /// * Decrease when sell order executed
        /// * Decrease when buy order cancelled
        /// * Increase when sell order cancelled
        /// - retrieve order_info->Trade_Msg_ID.
        ///   If 'O' && bid_ask_flag == 'B', then OrderNo
        ///   
        /// Cost
        /// * Buy trade price * trade qty
        /// * Sell trade price * trade qty
        /// * Buy order amt * order qty
        /// * Sell order amt * order qty
        /// 
        /// Max Sell
        /// - Can be zero
        /// - Equal to 'Quantity' if available
        /// - Determined by STOCKS.MAX_SELL_QTY
        /// - Determined by STOCKS.LEDGER_BAL_QTY when security get exec trade
        /// 
        /// Cash Info:-
        /// * Buy trade price * trade qty
        /// * Sell trade price * trade qty
        /// * Buy order amt * order qty
        /// * Sell order amt * order qty
        /// </summary>
        /// <param name="e"></param>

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
        /// Retrieves the equity positions and cash of the account into the two grids (a null row
        /// clears them) and returns its outstanding orders under "cacc_os_orders".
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
            this.gridPortfolio.DataSource = l_service.getPortfolioEquity(l_cacc_id);
            this.gridCash.DataSource = l_service.getCashPosition(l_cacc_id);
            l_result["cacc_os_orders"] = l_service.getCaccOutstandOrders(l_cacc_id);
            return l_result;
        }


        public override void initializeUI()
        {
        }
        /// <summary>
        /// This is a System.Timers handler and runs on a thread-pool thread, so grid updates must
        /// be marshalled to the UI thread, which InvokeRefreshOutstandBuy appears to exist for.
        /// </summary>
        private void auctionMarketOrderBuyRefreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        private void InvokeRefreshOutstandBuy()
        {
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

        /// <summary>
        /// get auction buy risk multiplier
        /// </summary>
        /// <param name="a_exchange_code"></param>
        /// <param name="a_product_code"></param>
        /// <param name="a_order_type"></param>
        /// <param name="a_bs_flag"></param>
        /// <returns></returns>
        private decimal retrieveAuctionBuyRiskMultiplier(string a_exchange_code, string a_product_code, string a_order_type, string a_bs_flag)
        {
            // Returns 0 at present, so any outstanding auction buy amount multiplied by it adds no
            // risk.
            return default(decimal);
        }
        /// <summary>
        /// get market buy risk multiplier
        /// </summary>
        /// <param name="a_exchange_code"></param>
        /// <param name="a_product_code"></param>
        /// <param name="a_order_type"></param>
        /// <param name="a_bs_flag"></param>
        /// <returns></returns>
        private decimal retrieveMarketBuyRiskMultiplier(string a_exchange_code, string a_product_code, string a_order_type, string a_bs_flag)
        {
            // Returns 0 at present, so any outstanding market buy amount multiplied by it adds no
            // risk.
            return default(decimal);
        }
        /// <summary>
        /// retrieve ProductTradingGroup
        /// </summary>
        /// <param name="a_exchange_code"></param>
        /// <param name="a_product_code"></param>
        /// <returns></returns>
        private List<TradingGroupInfo> retrieveProductTradingGroup(string a_exchange_code, string a_product_code)
        {
            // Returns null rather than an empty list, so callers must check for null before
            // iterating.
            return default(List<TradingGroupInfo>);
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
        /// Convert product type/sub-type to CICCTypeKey to setting cicc
        /// </summary>
        /// <param name="a_product_type"></param>
        /// <param name="a_product_sub_type"></param>
        /// <returns></returns>
        public string ToCICCTypeKey(string a_product_type, string a_product_sub_type)
        {
            // Returns null, so any lookup by this key must handle a missing key.
            return null;
        }
        /// <summary>
        /// Rate from a_from_ccy to a_to_ccy, so that the net position can include the positions of every currency.
        /// </summary>
        /// <param name="a_from_ccy"></param>
        /// <param name="a_to_ccy"></param>
        /// <returns></returns>
        private decimal getCcyRate(string a_from_ccy, string a_to_ccy)
        {
            // Returns 0 at present, so any amount converted with it becomes 0, and dividing by the
            // rate would throw.
            return default(decimal);
        }
        /// <summary>
        /// Refreshes the summary, whose net position includes the positions of every currency; empty in this view.
        /// </summary>
        protected virtual void refreshSummary()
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
            return null;
        }

        public void setParent(ViewClientPositionBase a_view)
        {
        }

        private void gridPortfolio_RowClick(object sender, MouseEventArgs e)
        {
        }

        private void gridCash_RowClick(object sender, MouseEventArgs e)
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

        private void ViewClientPortfolioSecurities_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// initialize the Text and Values of the summary fields
        /// </summary>
        private void initSummaryFields()
        {
        }

        /// <summary>
        /// get available pp
        /// </summary>
        /// <returns></returns>
        public string getAvailPP()
        {
            // Returns null instead of an empty string, so any display or parsing must check for
            // null first.
            return null;
        }

        /// <summary>
        /// Retrieves the available pp of margin output
        /// </summary>
        /// <param name="a_clientAccId"></param>
        /// <param name="a_calWithOutstandingBuyAmount"></param>
        /// <returns></returns>
        private MarginOutputBase getMarginOutput(String a_clientAccId, bool a_calWithOutstandingBuyAmount)
        {
            // a_calWithOutstandingBuyAmount decides whether outstanding buy orders reduce the
            // available purchasing power in the result; currently the result is null.
            return default(MarginOutputBase);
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
        /// Show details
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowDetails_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Show Cash details
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowCashDetails_Click(object sender, EventArgs e)
        {
        }

        private void showCashDetail()
        {
        }

        private void showProductDetail()
        {
        } // showProductDetail



        private void menuShowCashDetail_Click(object sender, EventArgs e)
        {
        }

        private void menuShowProductDetail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Always returns true at present, so every column passed in is treated as excluded.
        /// </summary>
        private bool isCcyExclude(string a_col)
        {
            return true;
        }

        /// <summary>
        /// Depreciated - see setMinHeight
        /// </summary>
        /// <returns></returns>
        public int getMinWidth()
        {
            // Always 0, so a layout that uses this value places no minimum width on the view.
            return 0;
        } // getMinWidth     

        private DataTable retrieveUOBcost(string a_client_acc_id, string a_product_id)
        {
            return null;
        }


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
        /// Unlike the futures and options version, this one is not built from a summary table, and
        /// it also exposes value formulas.
        /// </summary>
        public class SummaryFieldDefinitions
        {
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
            /// <summary>
            /// get summary field formula
            /// </summary>
            /// <returns></returns>
            public IDictionary getSummaryFieldFormula()
            {
                // Returns null, so callers must handle the case where there are no formulas.
                return null;
            }

            public SummaryFieldDefinitions()
            {
            }
        } // SummaryFieldDefinitions

        public class SummaryFieldDefinition
        {
            public SummaryFieldDefinition(string a_caption, string a_toolTip)
            {
            }

            /// <summary>
            /// The formula overload lets a field's value, visibility and tooltip be computed; the
            /// two-argument form gives a field that is fixed apart from these.
            /// </summary>
            public SummaryFieldDefinition(string a_caption, string a_toolTip, string a_valueFormula, string a_visibleFormula, string a_toolTipTextFormula)
            {
            }

            public void setVisible(bool a_visible)
            {
            }
        } // SummaryFieldDefinition

        #endregion Private Method

        public struct RefreshSummaryLog
        {
            // [CASH BALANCE]
            public DateTime OnlineUpdateSysDateTime;
            public DateTime OnlineUpdateRequestTime;
            public DateTime OnlineUpdateFilledTime;
            public DateTime ArrangeDoneTime;
            public DateTime SystemUpdatePrivateCashBalanceTime;
        };

        /// <summary>
        /// Records, per kind of incoming refresh message, the last message details and for some
        /// kinds the time it arrived. It is static through LastReceiveRefreshSummaryWs, so all
        /// screens share one copy.
        /// </summary>
        public struct LastReceiveRefreshSummaryMessage
        {
            #region clientId
            public class message
            {
                public string client;
                public string exchangeCode;
                public string productCode;
                public string foreignKey;
                public string solaceMessageIdTime; // time that the Solace message is received
            }
            public message locate_product;
            public message update_bal_or_pos;
            public message client_group_update_bal_or_pos;
            public message cash_alloc;
            public message trade;
            public message change_credit_limit;
            public message client_posn_update;
            public message fo_stepin;
            public message acting_for_client;
            public message client_xclass;
            public message remote_backend_add_od;
            public message remote_backend_make_trx;
            public message client_acc_authorization_profile;
            public message cacc_case;
            public message credit_action_reject;
            public message open_position;
            public message portfolio_from_grp_cache;
            public message group_cmd_result;
            public message start_gw;
            public message handle_od_from_backend;
            public message client_cost_method;
            public message min_contract_size;
            public message instr_chg;
            public message force_reload;

            public DateTime locate_product_time;
            public DateTime update_bal_or_pos_time;
            public DateTime client_group_update_bal_or_pos_time;
            public DateTime cash_alloc_time;
            public DateTime trade_time;
            public DateTime change_credit_limit_time;
            public DateTime credit_action_reject_time;
            #endregion
        }
    } // ViewClientPortfolioSecurities
} // mts.ui
