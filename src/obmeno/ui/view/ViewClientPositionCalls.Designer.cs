namespace obmeno.ui.view
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using lib.common;
	using lib.data;
	using lib.info;
	using lib.ui;
	using lib.ui.control;
	using lib.util;

	// ======================================================================================================
	// ClassName	: ViewClientPositionCalls (designer half)
	// Description	: The controls of the calls page of the client position (a tool bar over the calls grid
	//				  and the status message under it) and the small members its code calls.
	// ======================================================================================================
	public partial class ViewClientPositionCalls
	{
		#region controls (created in initializeControls)
		private FlowLayoutPanel panelTool;
		private Label lblAction;
		internal UIWinCombo icValue1;
		private UIButton btnAdd;
		private UIButton btnMarkLastContact;
		private UIButton btnDelete;
		private UIButton btnRefresh;
		private UIButton btnUpdate;
		private Label lblOrderRefreshMode;
		internal UIWinCombo cmbOrderRefreshMode;
		internal UIGrid gridData;
		internal UIRichTextBox tbMessage;
		#endregion

		#region fields
		/// <summary>Fetches, adds and refreshes the calls of the page.</summary>
		private readonly UIClientPositionManager uiManager = new UIClientPositionManager();
		/// <summary>The code lists (constraints) of the page's lists.</summary>
		private readonly UIListControl listControl = new UIListControl();
		/// <summary>The system's modes (CT, gate to clearing).</summary>
		private readonly GlobalData globalData = new GlobalData();
		#endregion

		// ----------------------------------------------------------------
		private void initializeControls()
		{
			this.panelTool = new FlowLayoutPanel();
			this.lblAction = new Label();
			this.icValue1 = new UIWinCombo();
			this.btnAdd = new UIButton();
			this.btnMarkLastContact = new UIButton();
			this.btnDelete = new UIButton();
			this.btnRefresh = new UIButton();
			this.btnUpdate = new UIButton();
			this.lblOrderRefreshMode = new Label();
			this.cmbOrderRefreshMode = new UIWinCombo();
			this.gridData = new UIGrid();
			this.tbMessage = new UIRichTextBox();
			this.panelTool.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTool
			// 
			this.panelTool.Controls.Add(this.lblAction);
			this.panelTool.Controls.Add(this.icValue1);
			this.panelTool.Controls.Add(this.btnAdd);
			this.panelTool.Controls.Add(this.btnMarkLastContact);
			this.panelTool.Controls.Add(this.btnDelete);
			this.panelTool.Controls.Add(this.btnRefresh);
			this.panelTool.Controls.Add(this.lblOrderRefreshMode);
			this.panelTool.Controls.Add(this.cmbOrderRefreshMode);
			this.panelTool.Controls.Add(this.btnUpdate);
			this.panelTool.Dock = DockStyle.Top;
			this.panelTool.Name = "panelTool";
			this.panelTool.Size = new Size(863, 30);
			// 
			// lblAction
			// 
			this.lblAction.AutoSize = true;
			this.lblAction.Margin = new Padding(3, 8, 3, 0);
			this.lblAction.Name = "lblAction";
			this.lblAction.Text = "Action";
			// 
			// icValue1
			// 
			this.icValue1.Name = "icValue1";
			this.icValue1.Size = new Size(160, 21);
			// 
			// btnAdd
			// 
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "=Btn.Add";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// 
			// btnMarkLastContact
			// 
			this.btnMarkLastContact.Name = "btnMarkLastContact";
			this.btnMarkLastContact.Size = new Size(120, 23);
			this.btnMarkLastContact.Text = "Mark Last Contact";
			this.btnMarkLastContact.Click += new EventHandler(this.btnMarkLastContact_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Text = "=Btn.Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			// 
			// lblOrderRefreshMode
			// 
			this.lblOrderRefreshMode.AutoSize = true;
			this.lblOrderRefreshMode.Margin = new Padding(12, 8, 3, 0);
			this.lblOrderRefreshMode.Name = "lblOrderRefreshMode";
			this.lblOrderRefreshMode.Text = "Order details";
			// 
			// cmbOrderRefreshMode
			// 
			this.cmbOrderRefreshMode.DropDownList = new DataTable("OrderRefreshMode");
			this.cmbOrderRefreshMode.DropDownList.Columns.Add("key");
			this.cmbOrderRefreshMode.DropDownList.Columns.Add("value");
			this.cmbOrderRefreshMode.DropDownList.Rows.Add("fill", "Fill in on row click");
			this.cmbOrderRefreshMode.DropDownList.Rows.Add("none", "Do not refresh");
			this.cmbOrderRefreshMode.Name = "cmbOrderRefreshMode";
			this.cmbOrderRefreshMode.Size = new Size(140, 21);
			this.cmbOrderRefreshMode.setFormat();
			// 
			// btnUpdate
			// 
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Text = "Update";
			// 
			// gridData
			// 
			this.gridData.DataSource = new DataView();
			this.gridData.Dock = DockStyle.Fill;
			this.gridData.Name = "gridData";
			this.gridData.RowClick += new MouseEventHandler(this.gridData_RowClick);
			// 
			// tbMessage
			// 
			this.tbMessage.Dock = DockStyle.Bottom;
			this.tbMessage.Name = "tbMessage";
			this.tbMessage.ReadOnly = true;
			this.tbMessage.Size = new Size(863, 40);
			// 
			// ViewClientPositionCalls
			// 
			this.Controls.Add(this.gridData);
			this.Controls.Add(this.panelTool);
			this.Controls.Add(this.tbMessage);
			this.panelTool.ResumeLayout(false);
			this.panelTool.PerformLayout();
			this.ResumeLayout(false);
		}

		#region members the page calls
		/// <summary>Whether the logged-on user is an AE (has an AE code of his own).</summary>
		private bool isAEUser()
		{
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("user_code", ClientInfo.CurrentLogonUser);
			foreach (DataRow l_row in ClientInfo.CurrentDBEngine.retrieveTable("ViewClientPositionCalls.GetUserAE", l_param).Rows)
			{
				if (!Library.isEmpty(l_row["ae_code"]))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Clears the calls shown and the status message.</summary>
		private void procClearResult()
		{
			DataTable l_calls = getCalls();
			if (l_calls != null)
			{
				l_calls.Clear();
			}
			this.tbMessage.Clear();
		}

		private DialogResult showConfirmMessage(string a_message)
		{
			return ClientLib.showConfirm(this, a_message, MessageBoxButtons.YesNo);
		}

		private void debugOutXXXXXX(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}
		#endregion
	}
}
