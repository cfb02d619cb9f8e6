/*
 * Shows one client order in detail. retrieveOrder takes the first row of an order table and fills
 * the form from several database reads keyed by its sg_id and ord_no. The order's settlement flag,
 * transaction code and product kind decide which trade-detail table it reads and whether it loads
 * a conversion table. retrieveOrderById, retreiveOrderInfo and refreshCurrentPage each reload the
 * mco_nav row first and then pass it to retrieveOrder. The last two take the sg_id from the row
 * selected in the recent-order grid's filtered view.
 */
using System;
using System.Data;

using lib.app;
using lib.common;
using lib.data;
using lib.msg;
using lib.ui;
using lib.ui.data;
using lib.ui.table;
using lib.ui.form;
using lib.ui.plot;
using mng.data;

namespace obmeno.ui
{
	/// <summary>
	/// Client Order Enquiry screen
	/// </summary>
	public class ViewClOrderEnquiry : UIFunctionFormView
	{
		#region Control initialization
		/// <summary>
		/// Registers each table with the loader under a name before any retrieval runs; later calls
		/// in this class refer to tables such as mco_nav, mco_dtl and mco_iofmt by these names.
		/// </summary>
		public ViewClOrderEnquiry() : base()
		{
			_loader.registerTable(mco_navTable, "mco_nav");
			_loader.registerTable(nuser, "nuser");
			_loader.registerTable(mco_dtl, "mco_dtl");
			_loader.registerTable(mco_exe, "mco_exe");
			_loader.registerTable(mco_cxl, "mco_cxl");
			_loader.registerTable(mco_etl, "mco_etl");
			_loader.registerTable(mco_etl_scl, "mco_etl_scl");
			_loader.registerTable(mco_etl_tc, "mco_etl_tc");
			_loader.registerTable(mco_etl_cmp, "mco_etl_cmp");

			_loader.registerTable(mco_browser, "mco_browser");			
			_loader.registerTable(mco_iofmt, "mco_iofmt");		
		}

		/// <summary>
		/// The base UI is set up before init, so resetScreen runs on a screen the base class has
		/// already prepared.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
			init();
		}
		
		/// <summary>
		/// Initialise screen.
		/// </summary>
		private void init()
		{
			this.resetScreen();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Designer Generated Code

		private void InitializeComponent()
		{
		}
		#endregion

		#endregion

		#region Retrieval

		/// <summary>
		/// Fills the whole screen from the first row of a_order. A null or empty table blanks the
		/// user and history pages and returns before any query runs.
		/// </summary>
		private void retrieveOrder(System.Data.DataTable a_order)
		{
			if (a_order == null || a_order.Rows.Count == 0)
			{
				this.blank(userAccordionPage);
				this.blank(historyAccordionPage);
				return;
			}

			DataRow l_row = a_order.Rows[0];
			// The order type is rec_type unless is_settlement is "T", which overrides it with the
			// settlement type. That type then drives the trade table choice, the rec_type
			// parameters and showScreen.
			string l_ord_type = StringUtil.ncTrim(l_row["rec_type"]);
			string l_ord_ind  = StringUtil.ncTrim(l_row["is_settlement"]);

			if (l_ord_ind == "T")
				l_ord_type = OrderUtil.ORD_SETTLEMENT;

			// The product found by exchange and product code sets the bond and futures flags used
			// below; a product of neither kind leaves both false.
			BaseProduct l_prod = StaticDataManager.getProduct(StringUtil.ncTrim(l_row["exch_code"]), StringUtil.ncTrim(l_row["prod_code"]));

			string l_trade_table  = null;
			string l_remark       = null;
			bool   l_is_bond      = l_prod is Bond;
			bool   l_is_futures   = l_prod is Futures;
			bool   l_is_settlement = l_ord_type == OrderUtil.ORD_SETTLEMENT;

			//Decide trade info table
			if (l_is_settlement)
			{
				// Settlement orders read trade detail from mco_etl_scl, exercise transactions
				// (trn_code equal to TRN_EXERCISE_3) from mco_etl_tc, and all others from mco_etl.
				// The chosen name is opened at the trade-info step.
				l_trade_table = "mco_etl_scl";
			}
			else if (StringUtil.ncTrim(l_row["trn_code"]) == OrderUtil.TRN_EXERCISE_3)
			{
				l_trade_table = "mco_etl_tc";
			}
			else
			{
				l_trade_table = "mco_etl";
			}

			//Retrieval of trade received remarks
			l_remark = l_row["trade_remark"].ToString().Trim();

			//Retrieval of user order info
			ParameterRow l_param     = new ParameterRow();

			// Reloads the navigation row for this sg_id into mco_nav. When a row is found, the
			// account info is loaded; if the order's cacc_code differs from the nav row's, txtCacc
			// is set to the order's account with the nav row's short description in brackets, e.g.
			// "A1 (desc)", or without brackets when the description is empty.
			l_param.add("@sg_id", l_row["sg_id"].ToString());
			l_param.add("@sg_id_ind", "Y");
			this.retrieve(mco_nav, "mco_nav", "retrieveByParam", l_param);
			if (mco_nav.Rows.Count > 0)
			{
				string l_cacc = l_row["cacc_code"].ToString();
				this.retrieveClientAccountInfo(l_cacc);
				if (l_cacc != mco_nav.Rows[0]["cacc_code"].ToString())
				{
					string l_desc = StringUtil.ncTrim(mco_nav.Rows[0]["cacc_sht_desc"]);
					txtCacc.Value = l_cacc + (l_desc != string.Empty ? " (" + l_desc + ")" : string.Empty);
				}

			}
			// Dealer text joins user_name and dept_code from the first nuser row as "name , dept".
			txtDealer.Value = StringUtil.ncTrim(nuser.Rows[0]["user_name"]) + " " + ", " + StringUtil.ncTrim(nuser.Rows[0]["dept_code"]);

			//Retrieval of log info
			l_param = new ParameterRow();
			// Loads the order's create-action log rows into mco_dtl; the first row's e_date and
			// e_time are read at the end to position the log.
			l_param.add("@action", OrderUtil.ACTION_CREATE);
			l_param.add("@action_ind", "Y");
			l_param.add("@ord_no", l_row["ord_no"].ToString());
			l_param.add("@ord_no_ind", "Y");
			l_param.add("@rownum_nullable", "0");
			db_order.open(mco_dtl, "mco_dtlByOrder_RowNum", l_param);

			l_param = new ParameterRow();
			// Loads the order's execution records into mco_exe; they are split into cancel and
			// execution sets just below.
			l_param.add("@ord_no", l_row["ord_no"].ToString());
			l_param.add("@ord_no_ind", "Y");
			l_param.add("@exec_qty_ind", "0");
			db_order.open(mco_exe, "mco_exeByOrder", l_param);
		
			// Analyse Cancel records apart, as cxl records not neccessarily cxl, could also contain amendment normal qty info
			DataView l_view = mco_exe.DefaultView;
			// The first filter sends positive-quantity rows that are settlement records or
			// non-counter records to mco_cxl. The second keeps negative-quantity rows and
			// non-settlement counter rows. A row with qty 0 matches neither filter, so it ends up
			// in neither table.
			l_view.RowFilter = " qty > 0 and (rec_type = '" + OrderUtil.ORD_SETTLEMENT + "' or is_counter = 'N') ";
			parser.convert(l_view.ToTable(), mco_cxl, mco_cxl.TableName);			

			l_view.RowFilter = "";
			l_view.RowFilter = " qty < 0 or (rec_type <> '" + OrderUtil.ORD_SETTLEMENT + "' and is_counter = 'Y') ";
			// The second result is written back into mco_exe itself, so from here on mco_exe holds
			// only the rows picked by the second filter.
			parser.convert(l_view.ToTable(), mco_exe, mco_exe.TableName);


			//Retrieval of trade info
			l_param = new ParameterRow();
			// Trade info is read by ord_no from the table chosen earlier. Settlement orders also
			// pass the settlement rec_type with indicator Y, while other orders pass the row's own
			// rec_type as the indicator.
			l_param.add("@ord_no", l_row["ord_no"].ToString());
			l_param.add("@ord_no_ind", "Y");
			l_param.add("@pri_val_ind", "-1");

			if (l_is_settlement)
			{
				l_param.add("@rec_type", OrderUtil.ORD_SETTLEMENT);
				l_param.add("@rec_type_ind", "Y");
			}
			else
			{
				l_param.add("@rec_type", OrderUtil.ORD_SETTLEMENT);
				l_param.add("@rec_type_ind", l_row["rec_type"]);
			}
			
			db_order.open(l_trade_table, l_param);

			//Retrieval of blotter info
			l_param = new ParameterRow();
			// Loads the blotter rows for the add action that match both the account and the order
			// into mco_browser.
			l_param.add("@action", FLAG.ADD);
			l_param.add("@action_ind", "Y");
			l_param.add("@cacc_code", l_row["cacc_code"].ToString());
			l_param.add("@cacc_code_ind", "Y");
			l_param.add("@ord_no", l_row["ord_no"].ToString());
			l_param.add("@ord_no_ind", "Y");
			l_param.add("@rownum_nullable", "0");			
			db_order.open(mco_browser, "mco_browserByOrder_RowNum", l_param);

			//Retrieve conversion table
			if (l_is_settlement || (!l_is_bond && !l_is_futures) || (l_is_bond && StringUtil.ncTrim(l_row["convert_down"]) == "Y"))
			{
				// The conversion table is loaded for settlement orders, for products that are
				// neither bonds nor futures, and for bonds whose convert_down is Y, so
				// non-settlement futures never load it. The effective date is the first eight
				// characters of trade_date, so trade_date must be at least eight characters long.
				l_param = new ParameterRow();
				l_param.add("@act_ind", "0");
				l_param.add("@exch_code", l_row["exch_code"].ToString());
				l_param.add("@exch_code_ind", "Y");
				l_param.add("@prod_code", l_row["prod_code"].ToString());
				l_param.add("@prod_code_ind", "Y");
				l_param.add("@eff_date", l_row["trade_date"].ToString().Substring(0, 8)); 
				l_param.add("@eff_date_ind", "Y");
				this.retrieve(mco_iofmt, mco_iofmt.TableName, "retrieveConvert", l_param);
			}

			// Clear Down cash and position amount
			txtCash.Value = txtPosition.Value = DefaultValue.ZERO;
			// Zeroes cash and position and clears the history dealer, so no values stay on screen
			// from an order shown earlier.
			txtHisDealer.Text = "";

			// Client Order
			this.processComboBox(cmbExchCode, l_row["exch_code"]);
			this.processComboBox(cmbProduct, l_row["prod_desc"], l_row["prod_code"]);
			this.processComboBox(cmbCounterCurr, l_row["ctr_curr"]);
			
			// Special Order
			this.processComboBox(cmbSO_Exchange, l_row["exch_code"]);
			this.processComboBox(cmbSOProduct, l_row["prod_desc"], l_row["prod_code"]);
			
			// Executed Order
			this.processComboBox(cmbEO_Exchange, l_row["exch_code"]);
			this.processComboBox(cmbEO_Product, l_row["prod_desc"], l_row["prod_code"]);
			
			// bond detail
			this.processComboBox(mco_etl_cmp, mco_etl_dtl, l_row["exch_code"]);
			this.processComboBox(cmbIssueType, mco_etl_dtl, "issue_type");
			
			//Fixed Income Security
			this.processComboBox(mco_etl_cmp, mco_etl_fis, l_row["exch_code"]);
			this.processComboBox(cmbBdIssuerType, mco_etl_fis, "issuer_type");
			
			//Settlement Instruction
			DataTable l_etl_cmp = new DataTable();
			// Copies the order row into a new table named mco_etl_cmp, which stands in for the
			// shared table in the combo calls that follow.
			l_etl_cmp.TableName = "mco_etl_cmp";
			parser.convert(l_row, l_etl_cmp, "mco_etl_cmp");		
			this.processComboBox(l_etl_cmp, mco_etl_drv, l_row["exch_code"]);
			
			//warrant
			this.processComboBox(l_etl_cmp, mco_etl_wrt, l_row["exch_code"]);
			this.processComboBox(cmbWarrantType, mco_etl_wrt, "warrant_type");

			//warrant over focus
			this.processComboBox(l_etl_cmp, mco_etl_wrt_focus, l_row["exch_code"]);

			this.processComboBox(cmbCallPut, l_row["prod_type"], "warrant_type");
			
			// Bindings are reset first. showScreen then picks the layout from the order type, bond
			// flag and settlement flag, and the grid returns to its first page.
			this.resetBinding();
			this.showScreen(l_ord_type, l_is_bond, l_is_settlement);
			this.setCurrentPage(pagesGrid,0);
			// Narrows the navigation view to rows with this sg_id; the value goes into the filter
			// without quotes.
			mco_navTable.DefaultView.RowFilter = "sg_id = " + l_row["sg_id"].ToString();
			// Opens the log at the time built from the first mco_dtl row's e_date (first eight
			// characters) and e_time. The log looks forward from there only when open returns
			// true.
			if (log.open(mco_dtl, log.puser_code_ind, FMath.decodeTradeDateTimeToDateTime(StringUtil.ncTrim(mco_dtl.Rows[0]["e_date"]).Substring(0,8), StringUtil.ncTrim(mco_dtl.Rows[0]["e_time"]))))
				log.setLookForward();
			txtRemark.Text = l_remark;
		}

		/// <summary>
		/// Clears the form, loads the first mco_nav row for the given sg_id and fills the screen
		/// from it.
		/// </summary>
		public void retrieveOrderById(string a_order_id)
		{
			this.reset();
			ParameterRow l_param = new ParameterRow();
			l_param.add("@sg_id", a_order_id);
			l_param.add("@sg_id_ind", "Y");
			db_order.retrieveFirst("mco_nav", l_param);
			this.retrieveOrder(mco_nav);
		}

		/// <summary>
		/// Runs only when a row is selected and its index lies inside the filtered navigation view.
		/// The selected row's sg_id is reloaded from the database rather than shown from the cached
		/// grid row.
		/// </summary>
		private void retreiveOrderInfo()
		{
			if (this.isCargoSelected() == false)
				return;

			this.reset();

			if (cgp_RecentOrder.getRowIndex() >= mco_navTable.DefaultView.Count)
				return;

			System.Data.DataRow l_row = mco_navTable.DefaultView[cgp_RecentOrder.getRowIndex()].Row;

			ParameterRow l_param = new ParameterRow();
			l_param.add("@sg_id", l_row["sg_id"].ToString());
			l_param.add("@sg_id_ind", "Y");
			db_order.retrieveFirst("mco_nav", l_param);
			this.retrieveOrder(mco_nav);
		}
		#endregion

		#region Common Function

		/// <summary>
		/// Maps a code to its pri_val through the named combo list; getOrdType and getHandInst do
		/// the same with their own lists.
		/// </summary>
		private static string getTIF(string a_code)
		{
			return ComboData.getData("mcd_tif").retrieveValue(a_code, "pri_val");
		}

		private static string getOrdType(string a_code)
		{
			return ComboData.getData("mcd_ord_type").retrieveValue(a_code, "pri_val");
		}

		private static string getHandInst(string a_code)
		{
			return ComboData.getData("mcd_hand_inst").retrieveValue(a_code, "pri_val");
		}

		/// <summary>
		/// Splits a dash-separated instruction string and maps each part separately, e.g. "A-B"
		/// becomes the pri_val of A and the pri_val of B joined with ", ".
		/// </summary>
		private static string getExecInst(string a_inst)
		{
			string[] l_inst = a_inst.Split('-');
			for (int i = 0; i < l_inst.Length; i++)
				l_inst[i] = ComboData.getData("mcd_exec_inst").retrieveValue(l_inst[i], "pri_val");
			return string.Join(", ", l_inst);
		}

		/// <summary>
		/// Returns the text after the "MSG:" marker, which is the second element of the split.
		/// </summary>
		public static string getBloombergFIXRemark(string a_remark)
		{
			string[] l_splitRemark = new string[2];

			l_splitRemark = StringUtil.split(a_remark, "MSG:");

			return l_splitRemark[1];
		}

		#endregion

		#region CLORD specific

		/// <summary>
		/// Uses the same guards and reload as retreiveOrderInfo but does not clear the form first.
		/// It runs when the page grid asks for a page.
		/// </summary>
		private void refreshCurrentPage()
		{
			if (this.isCargoSelected() == false || cgp_RecentOrder.getRowIndex() >= mco_navTable.DefaultView.Count)
				return;

			System.Data.DataRow l_row = mco_navTable.DefaultView[cgp_RecentOrder.getRowIndex()].Row;
			ParameterRow	    l_param      = new ParameterRow();

			l_param.add("@sg_id", l_row["sg_id"].ToString());
			l_param.add("@sg_id_ind", "Y");
			db_order.retrieveFirst("mco_nav", l_param);

			this.retrieveOrder(mco_nav);
		}

		private void pagesGrid_RetrievePage(object sender, EventArgs e)
		{
			this.refreshCurrentPage();
		}

		#endregion
	}
}
