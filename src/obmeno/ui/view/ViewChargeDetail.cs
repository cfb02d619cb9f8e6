/*
 * Lets the user build, in a grid, the list of charges attached to a transaction type. Charges
 * arrive as a spec string of "|trantype:days,formula_id" segments. The spec comes either from the
 * grid's selected rows through the Add button or from the amount band chosen by
 * addCrossBankPaymentCharges. addCharges resolves each formula id through the global formula
 * table, merges it with charges already in the grid for mapped fee types, and replaces the grid's
 * rows with the result. Delete asks for confirmation, listing up to five charges, before removing
 * the selected rows.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using System.Data;
	using lib.common;
	using System.Text;


	// ======================================================================================================
	// ClassName	: ViewChargeDetail
	// Description	: GUI for To Add/Remove Charges 
	// ======================================================================================================
	public partial class ViewChargeDetail : UIView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewChargeDetail()
		{
			this.InitializeComponent();
		}

		// ----------------------------------------------------------------
		public void SetTranType(string a_trantype)
		{
			// Fixes the transaction type and locks its combo, then enables Add;
			// addCrossBankPaymentCharges reads the combo text as the type to look up.
			cmbTranType.SetValue(a_trantype);
			cmbTranType.Enabled = false;
			btnAdd.Enabled = true;
		}

		// ----------------------------------------------------------------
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

		// ----------------------------------------------------------------
		private void InitializeComponent()
		{
            this.createControls();
            // 
            // ViewChargeDetail
            // 
            this.Name = "ViewChargeDetail";

		}

		// ----------------------------------------------------------------
		private void btnDelete_Click(object sender, EventArgs e)
		{
			UITableDataLinker linker = gridEX1.linker;
			int[] rows = linker.getSelectedViewRows();
			// With no selection nothing is asked or deleted.
			if (rows == null) return;
			// The word becomes "charges" when more than one row is selected.
			StringBuilder deletion = new StringBuilder("Are you sure to delete the following charge"+((rows!=null && rows.Length>1)?"s":"")+":\n\n");
			// At most five charges are listed; e.g. eight selected rows list five and add a "more
			// Charge" line, though all eight are deleted.
			int count = Math.Min(5,rows.Length);
			for (int i=0;i<count;++i){
				int r = rows[i];
                deletion.AppendLine(string.Format(" Charge Type: {0}", linker.getViewValue(r, "trantype")));
                var calc_year_divisor = linker.getViewValue(r, "calculat_days").ToString();
                // The stored day count is shown remapped: 360 is displayed as 365 and 1 as 30, and
                // other values appear as stored. The currency line is always the literal HKD.
                if (calc_year_divisor == "360")
                    calc_year_divisor = "365";
                if (calc_year_divisor == "1")
                    calc_year_divisor = "30";

                deletion.AppendLine(string.Format(" Year Divisor: {0}", calc_year_divisor));
                deletion.AppendLine(string.Format(" Formula: {0}", linker.getViewValue(r, "formula_name")));
                deletion.AppendLine(string.Format(" Currency: {0}","HKD"));
                deletion.AppendLine("");
			}
            if (count < rows.Length)
            {
                deletion.AppendLine("...... more Charge");
            }			
			if (DialogResult.Yes == this.showConfirmMessage(deletion.ToString()))
			{
				gridEX1.doDeleteRecords();
			}
		}

		// ----------------------------------------------------------------
		[System.ComponentModel.DefaultValue(null)]
		public DataTable dataSource
		{
			// The getter expects the grid to hold a DataView, as the setter installs, and returns
			// the table under it; the setter wraps the given table in a new view.
			get { return((gridEX1.DataSource as DataView).Table); }
			set {
				gridEX1.DataSource = new DataView(value);
			}
		}

		// ----------------------------------------------------------------
		private void btnAdd_Click(object sender, EventArgs e)
		{
			string formula_id="";
			// Each selected row adds one segment "|trantype:calculat_days,formula_id"; e.g. rows
			// (1, 365, F7) and (2, 30, F9) give "|1:365,F7|2:30,F9".
			foreach(int i in gridEX1.linker.getSelectedViewRows()){
			   formula_id=formula_id+"|"+gridEX1.linker.getViewValue(i,"trantype")+":"+gridEX1.linker.getViewValue(i,"calculat_days")+","+gridEX1.linker.getViewValue(i,"formula_id");
			}
			// ChargesAdded fires before the charges are merged, so handlers see the grid as it
			// was.
			if (ChargesAdded != null) ChargesAdded(this, EventArgs.Empty);
		    addCharges(formula_id);
		}

		[System.ComponentModel.DefaultValue(null)]
		public string formulaType
		{
			get { return((string)cmbTranType.SelectedValue); }
			set { cmbTranType.SetValue(value); }
		}

		// ----------------------------------------------------------------
		public event EventHandler ChargesAdded;

		// ----------------------------------------------------------------
		public void addCrossBankPaymentCharges(string a_amount){
		  // The amount is matched against bands from the charge list fetched for the business
		  // company code and the combo's transaction type text.
		  double amout_num=globalUtil.parseDouble(a_amount);
		  string formula_id="";
		  DataTable dt_out;
		  if (null==(dt_out=BaseUIConnector.fetchRailsChargeList(businfo.CCode,cmbTranType.Text))){
			this.showMessage("Get charges fail");
		    return;
		    }
		  if (dt_out.Rows.Count==0){
		    showMessage("No Data");
		    return;
		  }
		  foreach(DataRow dr in dt_out.Rows){
		    double valueMin=globalUtil.parseDouble(dr["valueMin"].ToString().Trim());
		    double valueMax=globalUtil.parseDouble(dr["valueMax"].ToString().Trim());
		    // Only the first matching band is used. If no band matches, formula_id stays empty
		    // and addCharges returns without changing anything.
		    if (amout_num>valueMin && amout_num<=valueMax){
			  // Example: amount 1500 with a band valueMin 1000, valueMax 5000, enquiryTypeCode 3,
			  // unit 365 and enquiryTypeAmt F2 gives "|3:365,F2"; the lower bound is exclusive, so
			  // 1000 itself does not fall in that band.
			  formula_id="|"+dr["enquiryTypeCode"].ToString()+":"+dr["unit"].ToString().Trim()+","+dr["enquiryTypeAmt"].ToString().Trim();
		      break;
		    }
		  }
		   addCharges(formula_id);		
		}
		
		// ----------------------------------------------------------------
		public void addCharges(string a_formula_id){
			UITableDataLinker linker = gridEX1.linker;
			if (a_formula_id==null || a_formula_id=="")
		       return;
		    // hashFormula maps a formula id to its formula row, which supplies the type, factors,
		    // tax and received fields.
		    Hashtable ht = globalData.hashFormula;
		    
		    DataTable temp_temp_table = new DataTable();
		    temp_temp_table.Columns.Add("trantype");
		    temp_temp_table.Columns.Add("formula_id");
		    temp_temp_table.Columns.Add("formula_name");
		    temp_temp_table.Columns.Add("formulatype");
		    temp_temp_table.Columns.Add("calculat_days");
		    temp_temp_table.Columns.Add("leg_diff");
		    temp_temp_table.Columns.Add("factor1");
		    temp_temp_table.Columns.Add("factor2");
		    temp_temp_table.Columns.Add("tax_value");
		    temp_temp_table.Columns.Add("tax_rate");
		    temp_temp_table.Columns.Add("received_currency");
		    temp_temp_table.Columns.Add("received_amount");

		    // An empty filter takes every current row, newest first by updated date and time and
		    // then by created date, so the loop below picks the most recent matching charge.
		    DataRow[] drs = dataSource.Select("","updated_date desc,updated_time desc,created_date desc");            

			foreach (string s in a_formula_id.Split('|')){
			// Segments that are empty or whose trantype parses to 0 are skipped; the formula id is
			// the text after the comma.
			if ( s=="" || globalUtil.parseInt(s.Split(':')[0])==0) continue;
			DataRow dr  = (DataRow)ht[s.Split(':')[1].Split(',')[1]];

            if (dr == null)
            {
                showMessage(string.Format("No data for Fee {0}!", s.Split(':')[0]));
                return;
            }
            DataRow newrow = temp_temp_table.NewRow();
            newrow["formula_id"] = dr["formula_id"];
            newrow["trantype"] = s.Split(':')[0];
            newrow["formulatype"] = dr["formulatype"];
            newrow["formula_name"] = dr["formula_name"];
            newrow["factor1"] = dr["factor1"];
            newrow["factor2"] = dr["factor2"];
            newrow["calculat_days"] = s.Split(':')[1].Split(',')[0];
            newrow["leg_diff"] = dr["leg_diff"];
            newrow["tax_value"] = dr["tax_value"];
            newrow["tax_rate"] = dr["tax_rate"];
            newrow["received_amount"] = dr["received_amount"];
            newrow["received_currency"] = dr["received_currency"];

            // For fee types in hashFeeMap, the first existing grid row with the same trantype but
            // a different formula id overrides the new row. Its day count, leg, tax and received
            // fields win, and for a FIXED formula so do its formula id and name. A row already
            // built for that trantype in this call is dropped, so each type appears once.
            if (globalData.hashFeeMap.Contains(s.Split(':')[0])) {
               foreach (DataRow nAddRow in drs) {
                    if (nAddRow["trantype"].ToString().Trim() != s.Split(':')[0])
                        continue;

                    if (nAddRow["formula_id"].ToString().Trim() == s.Split(':')[1].Split(',')[1])
                        continue;
                
                    if (nAddRow["formulatype"].ToString().Trim() == "FIXED") {    
							newrow["formula_id"] = nAddRow["formula_id"];
							newrow["formula_name"] = nAddRow["formula_name"];					 							
					}

					foreach (DataRow rr in temp_temp_table.Rows){  // distinct charge type; duplicate data cannot appear
						if ((string)rr["trantype"] == nAddRow["trantype"].ToString().Trim()){
					    temp_temp_table.Rows.Remove(rr);
					    break;		
					    }			   		
					}

					newrow["trantype"] = nAddRow["trantype"];
					newrow["formulatype"] = nAddRow["formulatype"];
					newrow["calculat_days"] = nAddRow["calculat_days"];
					newrow["leg_diff"] = nAddRow["leg_diff"];
					newrow["tax_value"] = nAddRow["tax_value"];
					newrow["tax_rate"] = nAddRow["tax_rate"];
					newrow["received_amount"] = nAddRow["received_amount"];
					newrow["received_currency"] = nAddRow["received_currency"];
					break;
				}
			  }			
			  temp_temp_table.Rows.Add(newrow);
			}

			if (temp_temp_table.Rows.Count > 0)
			{
				// The grid is cleared and refilled with only the rows built here, so charges whose
				// type is not in the spec are removed.
				linker.deleteAllRows();
				linker.insertRows(temp_temp_table);
				temp_temp_table=null;
			}
		}
    }
}
