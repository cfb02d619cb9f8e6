/*
 * Detail view for the client applications of one IPO, built on UIDetailInputView. The constructor
 * lays out the grid with one account column per client account type from the CLIENTACCOUNT
 * constraint list, and retrieveIPOInfo loads the application rows and the IPO details. Grid events
 * keep the generic cacc_id column and the per-type cacc_id columns in step, restrict which account
 * column a row may edit, and confirm deletions. changeStatus and changeAppStatus push status
 * changes for the rows, with changeStatus going through the IPO server call.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using lib.lib;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using System.Data;
	using lib.common;
	using System.Text;

	// ======================================================================================================
	// ClassName	: ViewProductIPOAppDetail2
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public partial class ViewProductIPOAppDetail2 : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

      
        // ----------------------------------------------------------------
        public UIGrid grid
		{
			get { return(gridData); }
		}

		// ----------------------------------------------------------------
		public IPOInfo getIPOInfo()
		{
           IPOInfo tipoInfo = new IPOInfo();
           // Reads the row bound to the input view; when method_CT is set, the client code comes
           // from the global session instead of that row.
           DataRow drIPO = ((UIDetailDataRowInputView)inputView).dataRow;
           tipoInfo.status				= (string)drIPO["status"];
           tipoInfo.client_code = globalData.method_CT ? globalVariables.client_code : (string)drIPO["client_code"];
           tipoInfo.ipo_id = (string)drIPO["ipo_id"];

			return(tipoInfo);
		}

		// ----------------------------------------------------------------
		public ViewProductIPOAppDetail2()
		{
			this.InitializeComponent();

			this.initGrid();
		}

		// ----------------------------------------------------------------
		private void initGrid()
		{
			// These three columns stay hidden; the date and remark columns get explicit keys
			// because their widths are set by key below.
			globalUtil.appendColumn(gridData, "total_amount",	"Total amt", 	(Column c) => { c.Visible = false;});
			globalUtil.appendColumn(gridData, "earliest_ok_date", "earliest ok date", c => { c.Visible = false; c.Key = "earliest_ok_date"; });
			globalUtil.appendColumn(gridData, "appl_remark", "appl remark", c => { c.Visible = false; c.Key = "appl_remark"; });
			
			DataSet dataSet = listControl.getConstraintDataSet("CLIENTACCOUNT");

            // On one named machine the list is copied before five sample account types are added,
            // so the shared constraint data set is not changed.
            if (globalData.machineName=="devpc02")
            {
                dataSet = dataSet.Copy();
                dataSet.Tables[0].Rows.Add("0202", "0202 - Cash Account", "CASH");
                dataSet.Tables[0].Rows.Add("0301", "0301 - Margin Account", "MARGIN");
                dataSet.Tables[0].Rows.Add("0501", "0501 - An Option Account", "OPTNS");
                dataSet.Tables[0].Rows.Add("0502", "0502 - An Option Account", "CLOPT");
                dataSet.Tables[0].Rows.Add("0601", "0601 - An Futures Account", "FUTURES");
            }

            int largestWidth=0;
			foreach (DataRow dr in dataSet.Tables[0].Rows)
			{
				// CodeWithTypeDesc is built from the row's cacc_type and DataColumn1; its code
				// names the column, and the length of its desc drives the widths below.
				lib.code.CodeWithTypeDesc desc = new lib.code.CodeWithTypeDesc(
					(string)dr["cacc_type"], (string)dr["DataColumn1"]);

				// Each account type gets a column keyed "cacc_id" plus its code, with the account
				// list as its drop-down and an ellipsis button.
				globalUtil.appendColumn(gridData, "cacc_id" + desc.code, "",
					(Column c) => { c.DropDownList = dataSet; c.DataMember = "ConstraintSet"; c.Visible = true;
						c.ButtonStyle = ColumnButtonStyle.EllipsisButton; c.Key= "cacc_id" + desc.code; 
					});
			  
			  if (desc.desc.Length > largestWidth){
			    largestWidth=desc.desc.Length;
			 }
			}
		    
		    // Widths scale with the longest description length L: the two hidden columns get 560 -
		    // 5L each, client's account gets 1300 - 5L - 2(560 - 5L) = 180 + 5L, and description
		    // gets 5L. Example: L = 20 gives 460, 460, 280 and 100.
		    gridData.Columns["earliest_ok_date"].Width = 560-largestWidth*5;
		    gridData.Columns["appl_remark"].Width = 560-largestWidth*5;
		    
		    
		    int clientsAccntWidth = 1300-largestWidth*5 - gridData.Columns["appl_remark"].Width  - gridData.Columns["earliest_ok_date"].Width ;
			globalUtil.appendColumn(gridData, "cacc_id",	"Client's Account", 		(Column c) => { c.Width = clientsAccntWidth;});
			globalUtil.appendColumn(gridData, "description",	"Description", 		(Column c) => { c.Width = largestWidth*5;});
			
			// Minimum and maximum width are both pinned to the 1620 grid width, so the form cannot
			// be resized horizontally.
			gridData.Width = 1620;
			this.MaximumSize = new Size(gridData.Width, this.MaximumSize.Height);
			this.MinimumSize = new Size(gridData.Width, this.MinimumSize.Height);
		}

		// ----------------------------------------------------------------
		public void retrieveIPOInfo(string a_ipo_id)
		{
			SortedList sorted_str = new SortedList();
			// Loads the application rows for the IPO from view_ipo_override_main, filtered on
			// ipo_id, then replaces ipo_info with the IPO details fetched for the same id.
			globalUtil.browseData(gridData, "view_ipo_override_main", "ipo_id", "cacc_id:ipo_id='" + a_ipo_id + "'",
				"", "", null,	    sorted_str);
			if(ipo_info!=null) ipo_info=null;
			ipo_info = BaseUIConnector.retrieveIPOInfo(a_ipo_id);
		}

		// ----------------------------------------------------------------
		protected override UIDetailDataRowInputView createInputView()
		{
			ViewProductIPOAppDetailInput2 tviewInput = new ViewProductIPOAppDetailInput2();

			tviewInput.Text				= this.Text + " - Input";

		    // The new input view's own handlers are attached here rather than in its constructor,
		    // so they exist only on input views made by this method.
		    tviewInput.linkEx3_brokerComm.LinkClicked += new LinkLabelLinkClickedEventHandler(tviewInput.linkEx3_brokerComm_LinkClicked);
			
			tviewInput.gridItemList.DeletingRecords += new System.ComponentModel.CancelEventHandler(tviewInput.gridItemList_DeletingRecords);
			tviewInput.gridData.LoadingRow += new RowLoadEventHandler(tviewInput.gridItemList_LoadingRow);

			tviewInput.txtIpoPrice.ValueChanged += new EventHandler(tviewInput.txtIpo_price_ValueChanged);
			tviewInput.txbQuantity.ValueChanged += new EventHandler(tviewInput.txbQuantity_ValueChanged);
			tviewInput.gridData.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(tviewInput.gridItemList_EditingCell);

			// When garteToClearing is true, the status cannot be edited in the input form.
			if (globalData.garteToClearing()) {
                tviewInput.cmbStatus.ReadOnly = true;
            }
			return(tviewInput);
		}

		// ----------------------------------------------------------------
		private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
		{
			// Only rows with a related view_ipo_override_main row are adjusted; their account
			// comes from that row.
			DataRow drAltIpoBillingRef = ((DataRowView)e.Row.DataRow)["view_ipo_override_main"] as DataRow;
			if (drAltIpoBillingRef != null)
			{
				//------------------------------
				// remove DropDownList
				//------------------------------
				globalUtil.setProperty(e.Row.Cells["cacc_id"].Column, c => { c.DropDownList = null; c.DataMember = null; });
				//------------------------------
				// setValue to cell
				//------------------------------

				ColumnActionEventArgs ea = new ColumnActionEventArgs(e.Row.Cells["cacc_id"].Column, e.Row);
				// The generic cacc_id column loses its drop-down, then receives the override row's
				// cacc_id as if it had been chosen through the ellipsis button.
				gridData.EditingCell_dotdotdot(ea, drAltIpoBillingRef["cacc_id"]);

                // If a column exists for the row's account type, e.g. cacc_idCASH for type CASH,
                // it gets the same account, and its change is checked before the generic column's.
                if (gridData.Columns.Contains("cacc_id" + e.Row.Cells["cacc_type"].Value.ToString()))
                {
                    globalUtil.setProperty(e.Row.Cells["cacc_id" + e.Row.Cells["cacc_type"].Value.ToString()].Column, c => { c.Key = "cacc_id" + e.Row.Cells["cacc_type"].Value.ToString(); });
                    ColumnActionEventArgs ea1 = new ColumnActionEventArgs(e.Row.Cells["cacc_id" + e.Row.Cells["cacc_type"].Value.ToString()].Column, e.Row);
                    gridData.EditingCell_dotdotdot(ea1, drAltIpoBillingRef["cacc_id"]);

                    gridData.checkCellValueChanged(ea1);
                }
                gridData.checkCellValueChanged(ea);


			  // When neither the per-type column nor the generic column holds an account, client
			  // account info is fetched for the session's client and the company's HK cash account
			  // setting. Any reply sets exchange_broker_code to a single space, and a null reply
			  // logs an error.
			  if ((gridData.Columns.Contains("cacc_id" + e.Row.Cells["cacc_type"].Value.ToString()) &&
                    e.Row.Cells["cacc_id" + e.Row.Cells["cacc_type"].Value.ToString()].Value.ToString() != "") ||(e.Row.Cells["cacc_id"].Value.ToString()!="") )
                {
                   //to dock the fee , if not in view_ipo_override_main , to get the dock from client_acc
			     }else {
			     // If "overwrite client allocation" order: If the client IPO Account from client_acc.expo_website_ind = 'Y' then wont be record in view_ipo_override_main .
			     // In this situation, we need to find the "expo_website_indicator" from client_acc
			      string  l_expo_website_ind="";
				  if (null != (l_expo_website_ind=BaseUIConnector.fetchClientAccInfo(globalVariables.client_code,(string)globalData.settings[globalVariables.CompanyCode + "_HK_CASH_ACCT"]))){
				      e.Row.Cells["exchange_broker_code"].Value=(l_expo_website_ind=="Y")? " ": " ";
				  } else {  
				      this.showErrorMessageWithLog("Cannot fetchClientAccInfo");
				  }
			     }
			}
		}

		// ----------------------------------------------------------------
		private void gridData_DeletingRecords(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Builds the confirmation from the description of each selected row, one line each;
			// any answer but OK cancels the deletion.
			int[] 		rows	= gridData.linker.getSelectedViewRows();
			StringBuilder 	msg	= new StringBuilder();

			foreach (int row in rows)
			{
				DataRow dataRow	= (DataRow)gridData.linker.getViewRows()[row];

				msg.AppendLine(globalUtil.toString(  dataRow[ C(gridData._ac_desc) ]));
			}

			if (DialogResult.OK != this.showMessage(lib.ui.ResourcesHelper.getCommonStringResource(
				lib.ui.ResourcesHelper.COMMON_DELETE_MESSAGE_TITLE) + msg.ToString(), "Confirm",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
			{
				e.Cancel	= true;
			}
		}
		
		public void changeStatus()
		{
			// Only an IPO in status AL is processed; any other status is shown as a warning with
			// its description.
			string status = getIPOInfo().status;
			string ipo_id = getIPOInfo().ipo_id;
			
			if(status.ToString()=="AL")
			{
				DataRow[] dataRows = gridData.linker.drTable.Select("newrec='N'");
				foreach (DataRow dr in dataRows)
				{
					// Only existing rows (newrec N) with CASH accounts are sent to the server.
					if (dr["cacc_type"].ToString().Trim() != "CASH") continue;
					
					     errorTrace(String.Format("{0} {1} {2}:{3} status change run {4}.updateAppStatus;a_ipo_id {5};status {6};old_status {7};quantity {8};;cacc_type {9}"
				                , API.systemDate					
				                , this.GetType().Name
				                , API.sourceMachine
				                ,BaseUIConnector.userid
								,"ApplicationServer"
				                ,ipo_id
				                ,"RC"
				                ,dr["old_status"].ToString() 
				                ,dr["quantity"].ToString() 
				                ,dr["cacc_type"] 
				                 ));				
					// A non-empty reply from updateAppStatus is shown and stops the loop; rows
					// already done keep their new values, and the window stays open.
					string msg = server.IPO.updateAppStatus("AL", ipo_id, globalUtil.parseInt(dr["quantity"]),
						dr["client_code"].ToString(), dr["cacc_type"].ToString(), dr["cacc_id"].ToString().Trim(), true);
						
					errorTrace(String.Format("{0} {1} {2}:{3} status change updateAppStatus msg {4}."
				                , API.systemDate					
				                , this.GetType().Name
				                , API.sourceMachine
				                ,BaseUIConnector.userid
								,msg
				                 ));	
						
					if ("" != msg)
					{
						MessageBox.Show(msg);
						return;
					}

					// On success the row is marked RC with old_status AL; the window closes once
					// the loop ends without a failing reply, even when no row qualified.
					API.setDataRowValues(dr, "status='RC'", "old_status='AL'");
				}
				this.FindForm().Close();    // Close the detail window immediately after confirm
			}else
			{
				showWarningMessage(" IPO Status: " + globalData.lay_eng_code("IPO_STATUS",(string)status));
			}
		}

		// ----------------------------------------------------------------
		private void checkStatus(string a_old_status, string a_new_status)
		{
			//PP, RC, AL, AA
			bool lIsStatusAllowedToChange=false;
            // Allowed transitions, worked out only when garteToClearing is true: PP or PA to RC,
            // CA or RJ; RC to AL, CA, PP or RJ; AL to CA or SB1; SB1 to RC, PP or RJ; RJ to RC, PP
            // or CA. Any other old status allows nothing.
            if (globalData.garteToClearing())
			{
				switch (a_old_status)
				{
					case "PP":
					case "PA":
						lIsStatusAllowedToChange = a_new_status == "RC" || a_new_status == "CA" || a_new_status == "RJ";
						break;

					case "RC":
						lIsStatusAllowedToChange = a_new_status == "AL" || a_new_status == "CA" || a_new_status == "PP" || a_new_status == "RJ";
						break;

					case "AL":
                    lIsStatusAllowedToChange = a_new_status == "CA" || a_new_status == "SB1";
                    break;

                case "SB1":
                    lIsStatusAllowedToChange = a_new_status == "RC" || a_new_status == "PP" || a_new_status == "RJ";
                    break;
                case "RJ":
                    lIsStatusAllowedToChange = a_new_status == "RC" || a_new_status == "PP" || a_new_status == "CA";
                    break;
				}

				if (lIsStatusAllowedToChange == false)
				{
					return;
				}
			}
		}

		// ----------------------------------------------------------------
		public void changeAppStatus(string a_status)
		{
			bool data_row_updated	= false;

			if (gridData.linker != null)
			{
				// Work goes on only when linkApplyChanges(false) returns a data set; its first
				// table holds the changed rows.
				DataSet dataset = gridData.linker.linkApplyChanges(false);

				if (dataset != null)
				{
                    int ret = globalUtil.startAction(globalStateManager.ST_ACTION_UPDATING);
					// The state manager is put into updating before the rows are touched and is
					// always ended afterwards, as done-saving when returnCode is OK and as
					// updating-error otherwise.
					if (API.OK == returnCode)
					{
						DataTable tb_changes	= dataset.Tables[0];

						foreach (DataRow r in tb_changes.Rows)
						{
							// Rows whose newrec is Y or N both get the new status; rows with any
							// other value are left alone.
							switch ((string)r["newrec"])
							{
								case "Y":
									this.saveStatus(r, a_status);
									data_row_updated = true;
									break;

								case "N":
									this.saveStatus(r, a_status);
									data_row_updated = true;
									break;
							}
						}

						if (data_row_updated)
						{
							// After an update, the grid is reloaded from the first table of
							// API.dsQuery, and the maintenance fields (updated by, date and time)
							// are fetched again for the IPO.
							gridData.BeginEdit();
							gridData.SetValueTable(API.dsQuery.Tables[0]);
							gridData.Update();
							gridData.EndEdit();
							RetrieveMaintData("getClientIpoMaint", ipo_info["ipo_id"],
								"updated_by", "updated_date", "updated_time");
						}
					}
					globalUtil.endAction(API.OK == returnCode ? globalStateManager.STATE_DONE_SAVING : globalStateManager.STATE_UPDATING_ERROR);
				}
			}
		}

		// ----------------------------------------------------------------
		private void saveStatus(DataRow a_row, string a_new_status)
		{
            if (globalData.garteToClearing())
			{
				// Under garteToClearing, the old and new status pair goes through checkStatus
				// before the row's status is overwritten.
				this.checkStatus((string)a_row["status"], a_new_status);
			}

			a_row["status"] = a_new_status;
		}

		// ----------------------------------------------------------------
		private void gridData_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
		{
            // The generic cacc_id column is always editable; every other column starts out
            // cancelled.
            if (e.Column.Key == "cacc_id")
            {
                return;
            }
            e.Cancel = true;

		    // Only account columns (key starting with cacc) that have no drop-down and have a real
		    // editor reach the type check.
		    if (e.Column != null && e.Column.DropDownList == null && e.Column.EditType != EditType.NoEdit
		        && e.Column.EditType != EditType.CheckBox && e.Column.Key.Length >= 4 && e.Column.Key.Substring(0, 4) == "cacc")
		    {
				string cacc_type = ((DataRow) ((DataRowView) e.Row.DataRow)[gridData._ac_data])[
					C(gridData._ac_data_cacc_type)].ToString().Trim();
					
				// A "cacc_idXXX" column is editable only on rows whose account type equals XXX.
				e.Cancel = e.Column.Key != "cacc_id" + cacc_type;
				
			    if (!e.Cancel)
			    {
			        int count = 0;
			        map_CaccInfo caccInfo;

			        // The drop-down lists the client's accounts of that type, using the master
			        // row's client_code and the current cacc_id; ValueMember and DisplayMember are
			        // then set to the list's first and second data columns.
			        e.Column.DropDownList = listControl.getDataSetWhLnk(globalData.RealmPrefix + "CharacterCode", "client_acc",
				        new Predicate(((C(gridData._ac_data_cacc_type)==null)?"e":C(gridData._ac_data_cacc_type)).getRef(),
							Oper.Equal, ((C(gridData._ac_data_cacc_type))==null?"e":C(gridData._ac_data_cacc_type)).newRef_strWrap(cacc_type)), "cacc_id",
				        new Field("client_code", gridData.linker.getMasterRow()["client_code"].ToString()),
				        new Field("cacc_type", cacc_type),
				        new Field("cacc_id", e.Row.Cells["cacc_id"].Value.ToString().Trim()),
				        linkMode, out count, out caccInfo, false);
							
							e.Column.DropDownList.ValueMember = "DataColumn1";
							e.Column.DropDownList.DisplayMember = "DataColumn2";
                     
							e.Column.FilterableProperty = new Janus.Windows.GridEX.FilterableProperty(e.Column);

                            // Example: a grid 300 high at Top 50 whose current row's first cell
                            // sits at 170 caps the list at 300 - 120 = 180; with no current row,
                            // the cap is the full height.
                            e.Column.DropDownList.MaxHeight = gridData.Height - ((gridData.CurrentRow == null) ? 0 : (gridData.CurrentRow.Cells[0].Top - gridData.Top));
                            

							// When the lookup returns account info, its cacc_id is written to the
							// m_cacc_id column of the current row.
							if (caccInfo != null)
							{
								gridData.SetValue(this.C(gridData._ac_m_cacc_id), caccInfo.cacc_id);
							}
			    }
		    }
		}

		// ----------------------------------------------------------------
		private void ViewProductIPOAppDetail2_Load(object sender, EventArgs e)
		{
		}

		// ----------------------------------------------------------------
		private void gridData_Click(object sender, EventArgs e)
		{
		}

		// ----------------------------------------------------------------
		private void gridData_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			// A null event returns early except on the named development machine.
			if (e == null && globalData.machineName!="devpc01")
			{
				return;
			}
			// For the m_cacc_id column (outside that machine) the value is the description from
			// the selected drop-down row; for other columns it is the column's own value.
			object a_value = e.Column.Key != gridData.ac_m_cacc_id || globalData.machineName=="devpc01" ?
				e.Column.Value :
				gridData.selectDropDownListTableRow("CharacterCode", "client_acc", e.Row, e.Column, e.Value).ItemArray[
					tm(gridData).A(gridData.ac_m_desc)];
			// a_vm_value is the value member of the selected drop-down row.
			object a_vm_value =
				gridData.selectDropDownListTableRow("CharacterCode", "client_acc", e.Row, e.Column, e.Value)[lib.ui.control.UIGrid.LIST_COLUMN_VALUE_MEMBER];
			object a_cacc_id_value =  gridData.selectDropDownListTableRow("CharacterCode", "client_acc", e.Row, e.Column, e.Value).ItemArray[
					gridData.linker.getViewTable().getFieldIx(gridData.ac_data_cacc_id)];
          if (a_value != null)
            {
                // When a column exists for the row's account type, both it and its vm_cacc_id
                // partner are updated, e.g. cacc_idCASH and vm_cacc_idCASH.
                if (gridData.Columns.Contains("cacc_id" + e.Row.Cells["cacc_type"].Value.ToString()))
                {
                    gridData.SetValue("cacc_id" + e.Row.Cells["cacc_type"].Value.ToString(), a_value);
                    gridData.SetValue("vm_cacc_id" + e.Row.Cells["cacc_type"].Value.ToString(), a_vm_value);
                }
                // The per-type cell is then set from the row's cacc_id, and an edit made in the
                // generic cacc_id column is cleared afterwards.
                e.Row.Cells["" + "cacc_id" + e.Row.Cells["cacc_type"].Value.ToString()].Value =
                        ((DataRowView)(e.Row.DataRow))[
                        "cacc_id"];
				
				if(e.Column.Key == "cacc_id") 
				  e.Column.Value = "";
            }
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
			this.gridData.LoadingRow += new RowLoadEventHandler(this.gridData_LoadingRow);
			this.gridData.DeletingRecords += new System.ComponentModel.CancelEventHandler(this.gridData_DeletingRecords);
			this.gridData.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridData_EditingCell);
			this.gridData.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridData_CellValueChanged);
			this.gridData.Click += new EventHandler(this.gridData_Click);
            // 
            // ViewProductIPOAppDetail2
            // 
			this.Name = "ViewProductIPOAppDetail2";
			this.Load += new EventHandler(this.ViewProductIPOAppDetail2_Load);
		}
	}
}
