using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.data;
using lib.info;
using lib.ui.control;
using lib.ui.form;

namespace obmeno.ui
{
	public partial class ViewCashMoveApproval
	{
		#region designer fields
		protected System.ComponentModel.IContainer components = null;
		protected UIButton btnRefresh;
		protected UIButton btnApprove;
		protected UIButton btnReject;
		private UIPaginatedGrid gridComm;
		private GridEXStyleSheet gsAction;
		private GridEXStyleSheet gsAction2;
		private UILabel lblPlayerTimer;
		private Timer timer;
		private UIGroupBox UIGroupbox2 = new UIGroupBox();
		private FlowLayoutPanel UIFlowLayout = new FlowLayoutPanel();
		private FunctionStripItem taskRetreive = new FunctionStripItem();
		private FunctionStripItem taskApprove = new FunctionStripItem();
		protected UIGrid gridData = new UIGrid();
		protected DataTable tableData = new DataTable("CashMove");
		private UIPanel pagingBox = new UIPanel();
		#endregion

		#region desk state
		private PagingController m_paging;
		private EntryLink m_entryLink;
		/// <summary>The id of this screen's desk session, new for each screen.</summary>
		private string m_sessionControl = System.Guid.NewGuid().ToString();
		private string m_userControl = ClientInfo.CurrentLogonUser;
		private RoleControl m_roleControl = new RoleControl();
		/// <summary>The entries marked by this desk, by id.</summary>
		private Hashtable m_mark = new Hashtable();
		private CashMoveRoleGroupControl m_roleGroupControl = new CashMoveRoleGroupControl();
		/// <summary>The role the order action controller acts for.</summary>
		private string m_orderActionController_role = CashMoveRoleGroupControl.AROLE_OPERATIONS;
		#endregion

		#region desk helpers
		/// <summary>
		/// Lays the buttons and the paging box out above the list, which shows the cash movements
		/// retrieved.
		/// </summary>
		private void init()
		{
			this.SuspendLayout();
			this.UIFlowLayout.Dock = DockStyle.Top;
			this.UIFlowLayout.AutoSize = true;
			this.UIFlowLayout.Controls.AddRange(new Control[] { this.btnRefresh, this.btnApprove, this.btnReject, this.lblPlayerTimer, this.pagingBox, this.gridComm, this.ctrlTranType, this.ctrlTotalNum, this.ctrlSumTotalNo });
			clearApprove();
			this.gridComm.Visible = false;
			this.pagingBox.Size = new System.Drawing.Size(120, 24);
			this.gridData.Name = "gridData";
			this.gridData.Dock = DockStyle.Fill;
			this.gridData.DataSource = this.tableData;
			this.Controls.Add(this.gridData);
			this.Controls.Add(this.UIFlowLayout);
			this.ResumeLayout(false);
		}

		#region approval
		public const int ViewCashMoveApprovalMode_Approve = 0;
		/// <summary>The desk checks approvals already given.</summary>
		public const int ViewCashMoveApprovalMode_Check = 1;
		/// <summary>The movement type the desk lists.</summary>
		protected UICombo ctrlTranType = new UICombo();
		/// <summary>The number of rows selected.</summary>
		protected UIValueLabel ctrlTotalNum = new UIValueLabel();
		/// <summary>The sum of the selected movements' counts.</summary>
		protected UIValueLabel ctrlSumTotalNo = new UIValueLabel();
		protected ApproveDataWindow DWApprove = new ApproveDataWindow();
		/// <summary>The parameters of the approval being given, by the names of DWApprove.</summary>
		protected Hashtable approveParams = new Hashtable();
		/// <summary>The confirmation the approver gives: the movement's rows and a remark.</summary>
		protected ViewCashMoveApprovalConfirm ViewConfirm = new ViewCashMoveApprovalConfirm();
		protected int ViewMode = ViewCashMoveApprovalMode_Approve;

		/// <summary>Forgets the approval being given: no completion date, no remark.</summary>
		protected void clearApprove()
		{
			approveParams[DWApprove.CompleteDate] = lib.impl.DateTimeUtils.EMPTY_DATE_TIME;
			ViewConfirm.Remark = "";
		}

		private static obmeno.order.ITradingEngine tradingEngine
		{
			get { return (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine); }
		}

		/// <summary>
		/// The cash movements the desk's conditions select (the named query ViewCashMoveApproval.GetCashMove): a
		/// parameter that the SQL parameters map to a column under the SP alias ("SP.sett_stat") keeps the rows whose
		/// column holds one of the names of the parameter's comma list; any other SQL parameter is a condition on its
		/// column as it stands.
		/// </summary>
		private DataTable retrieveCashMoves(ParameterRow a_param, SqlParameterRow a_sql_param)
		{
			SqlParameterRow l_conditions = new SqlParameterRow();
			foreach (string l_name in a_sql_param.names)
			{
				string l_column = a_sql_param[l_name] as string;
				if (l_column != null && l_column.StartsWith("SP.") && a_param.contains(l_name))
				{
					List<string> l_values = new List<string>();
					foreach (string l_value in System.Convert.ToString(a_param[l_name]).Split(','))
					{
						l_values.Add("'" + l_value.Trim().Replace("'", "''") + "'");
					}
					l_conditions.addSqlReplaceParameter(l_name + "_condition", l_column + " in (" + string.Join(",", l_values) + ")");
				}
				else
				{
					l_conditions.addParameter(l_name, a_sql_param[l_name]);
				}
			}
			return ClientInfo.CurrentDBEngine.retrieveTable("ViewCashMoveApproval.GetCashMove", new ParameterRow(), l_conditions);
		}

		/// <summary>
		/// Approves the movement of a_row: the engine books it with the statements of a_tran, then the calls the
		/// desk added to a_tran run (a remark, an export).
		/// </summary>
		private void approveCashMove(DataRow a_row, lib.data.Transaction a_tran)
		{
			tradingEngine.approveCaccCash(System.Convert.ToString(a_row["id"]), a_tran);
			foreach (lib.bizlet.RemoteCall l_step in a_tran.steps)
			{
				l_step.call();
			}
		}

		/// <summary>Approve and reject act on the selected rows: enabled while there are any.</summary>
		protected void handleBtnState()
		{
			bool l_selected = gridData.SelectedItems.Count > 0;
			btnApprove.Enabled = l_selected;
			btnReject.Enabled = l_selected;
		}
		#endregion

		/// <summary>The role control, the role group and the action control follow the desk's role.</summary>
		private void addRoleChangeListener(IRoleChangeListener a_listener)
		{
			m_roleControl.addListener(a_listener);
		}

		/// <summary>Shows a numeric column with its digits grouped, right aligned when asked.</summary>
		private void addNumericGridCachedStyle(GridEXStyleSheet a_sheet, GridEXColumn a_column, DataType a_type, bool a_alignRight)
		{
			if (a_column == null)
			{
				return;
			}
			a_column.FormatString = a_type == DataType.INT ? "#,##0" : "#,##0.00##";
			if (a_alignRight)
			{
				a_column.TextAlignment = TextAlignment.Far;
			}
		}

		/// <summary>Sorts the list by this column too, ascending, when the grid has it.</summary>
		private void addGridSortKey(UIGrid a_grid, string a_key)
		{
			GridEXColumn l_column = a_grid.RootTable.Columns[a_key];
			if (l_column != null)
			{
				a_grid.RootTable.SortKeys.Add(new GridEXSortKey(l_column, Janus.Windows.GridEX.SortOrder.Ascending));
			}
		}
		#endregion
	}
}
