using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;
using lib.ui.form;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// Maker/checker approval screen: lists the requests a maker has applied for and not yet checked
	/// (query UIViewCheckerApproval.GetPending, status "N"), and lets the checker approve or reject the
	/// selected ones. Each request is stamped with the checker and the time in one transaction; after an
	/// approval the subclass gets the approved rows through doAfterApprove.
	/// </summary>
	public class UIViewCheckerApproval : UIFunctionFormView
	{
		#region fields
		protected UIGrid gridData;
		protected UIButton btnRefresh;
		protected UIButton btnApprove;
		protected UIButton btnReject;
		protected DataTable tableData = new DataTable("Pending");
		private FlowLayoutPanel m_buttons;
		#endregion

		public UIViewCheckerApproval()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.gridData = new UIGrid();
			this.btnRefresh = new UIButton();
			this.btnApprove = new UIButton();
			this.btnReject = new UIButton();
			this.m_buttons = new FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// buttons
			// 
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			this.btnApprove.Name = "btnApprove";
			this.btnApprove.Text = "Approve";
			this.btnApprove.Click += new EventHandler(this.btnApprove_Click);
			this.btnReject.Name = "btnReject";
			this.btnReject.Text = "Reject";
			this.btnReject.Click += new EventHandler(this.btnReject_Click);
			this.m_buttons.Dock = DockStyle.Top;
			this.m_buttons.Height = 32;
			this.m_buttons.Controls.AddRange(new Control[] { this.btnRefresh, this.btnApprove, this.btnReject });
			// 
			// gridData
			// 
			this.gridData.Name = "gridData";
			this.gridData.Dock = DockStyle.Fill;
			this.gridData.DataSource = this.tableData;
			// 
			// UIViewCheckerApproval
			// 
			this.Controls.Add(this.gridData);
			this.Controls.Add(this.m_buttons);
			this.Name = "UIViewCheckerApproval";
			this.Size = new System.Drawing.Size(640, 400);
			this.ResumeLayout(false);
		}
		#endregion

		#region retrieve
		/// <summary>Conditions of the pending list; a subclass may add its own.</summary>
		protected virtual void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
		{
		}

		/// <summary>Reloads the pending requests.</summary>
		public virtual void refreshData()
		{
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("status", "N");
			initRetreiveCondition(l_param, new SqlParameterRow());
			DataTable l_result = ClientInfo.CurrentDBEngine.retrieveTable("UIViewCheckerApproval.GetPending", l_param);
			this.tableData.Clear();
			this.tableData.Merge(l_result, false, MissingSchemaAction.Add);
		}
		#endregion

		#region approve / reject
		/// <summary>The selected requests, approved or rejected with the checker's name and the server time.</summary>
		protected virtual void checkRows(IList a_rows, string a_status)
		{
			Transaction l_transaction = new Transaction();
			DateTime l_now = ClientLib.getServerSysDateTime();
			foreach (DataRow l_row in a_rows)
			{
				ParameterRow l_param = new ParameterRow();
				l_param.addParameter("APPLY_NO", l_row["APPLY_NO"]);
				l_param.addParameter("old_status", "N");
				l_param.addParameter("new_status", a_status);
				l_param.addParameter("CHECKER", ClientInfo.CurrentLogonUser);
				l_param.addParameter("CHECK_TIME", l_now);
				l_transaction.addSqlStatement("UIViewCheckerApproval.Check", l_param);
			}
			ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
		}

		/// <summary>Runs after the selected requests are approved, with those rows.</summary>
		protected virtual void doAfterApprove(IList a_rows)
		{
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			try
			{
				refreshData();
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		private void btnApprove_Click(object sender, EventArgs e)
		{
			IList l_rows = this.gridData.getSelectedRows();
			if (l_rows.Count == 0)
			{
				return;
			}
			try
			{
				checkRows(l_rows, "A");
				doAfterApprove(l_rows);
				refreshData();
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		private void btnReject_Click(object sender, EventArgs e)
		{
			IList l_rows = this.gridData.getSelectedRows();
			if (l_rows.Count == 0)
			{
				return;
			}
			try
			{
				checkRows(l_rows, "R");
				refreshData();
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}
		#endregion
	}
}
