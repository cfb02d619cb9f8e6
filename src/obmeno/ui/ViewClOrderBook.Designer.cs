using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.streaming;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>
	/// The designer half of ViewClOrderBook (its field declarations were stripped): the client order
	/// grid (viewData), the order entry area above it (member, customer, price, fund and excess
	/// fields, repeat button) and the commission lines below, and the handlers its InitializeComponent
	/// and reconnect code name.
	/// </summary>
	public partial class ViewClOrderBook
	{
		#region Fields

		private IContainer components;
		private obmeno.log.Logger log = obmeno.log.Logger.getLog("ViewClOrderBook");

		protected ViewClOrders viewData = new ViewClOrders();
		private Panel editControlArea = new Panel();
		private FlowLayoutPanel UIFlowLayout = new FlowLayoutPanel();
		private UIMemberOrderField memberOrder = new UIMemberOrderField();
		private UITextBox customerField = new UITextBox();
		private UIRefUserControl m_userControl = new UIRefUserControl();
		private UITextBoxIntField gridPrice;
		private UIButton repeatUIButton = new UIButton();
		private UIGridComboField fundField = new UIGridComboField();
		private UIGridComboField clAccMtmExcessField = new UIGridComboField();
		private OrderCommGrid gridDetailComm = new OrderCommGrid();
		private UIRowAction deleteRowAction = new UIRowAction();

		/// <summary>The grid the fund field follows (the client order grid).</summary>
		private UIGrid gridData;

		/// <summary>The cash accounts the fund field lists.</summary>
		private CashAccounts ubsCash = new CashAccounts();

		#endregion

		#region Nested

		/// <summary>The client accounts' cash (query ViewClOrderBook.GetAccountFull: cacc_id, ccy, cash_bal).</summary>
		private class CashAccounts
		{
			private DataTable m_accounts;

			public DataTable AccountFULLDataSource
			{
				get
				{
					if (m_accounts == null)
					{
						m_accounts = ClientInfo.CurrentDBEngine.retrieveTable("ViewClOrderBook.GetAccountFull", new lib.data.ParameterRow());
					}
					return m_accounts;
				}
			}
		}

		#endregion

		#region Designer

		/// <summary>Lays the view out: the entry area on top, the commission lines at the bottom, the order grid between.</summary>
		private void createComponents()
		{
			this.gridData = this.viewData.grid;
			this.UIFlowLayout.Dock = DockStyle.Fill;
			this.repeatUIButton.Text = "";
			this.UIFlowLayout.Controls.AddRange(new Control[] { this.memberOrder, this.customerField, this.m_userControl, this.repeatUIButton, this.fundField, this.clAccMtmExcessField });
			this.editControlArea.Dock = DockStyle.Top;
			this.editControlArea.Height = 60;
			this.editControlArea.Controls.Add(this.UIFlowLayout);
			this.gridDetailComm.Dock = DockStyle.Bottom;
			this.gridDetailComm.Height = 80;
			this.viewData.Dock = DockStyle.Fill;
			this.Controls.Add(this.viewData);
			this.Controls.Add(this.gridDetailComm);
			this.Controls.Add(this.editControlArea);
			this.viewData.Disconnected += new BroadcastReceiverEventHandler(this.viewData_Disconnected);
			this.viewData.Reconnected += new BroadcastReceiverEventHandler(this.viewData_Reconnected);
			this.viewData.Reconnecting += new BroadcastReceiverEventHandler(this.viewData_Reconnecting);
			this.viewData.ClOrderReceived += new ViewClOrders.ClOrderEventHandler(this.viewData_ClOrderReceived);
		}

		#endregion

		#region Handlers

		/// <summary>The commission lines were emptied: the last commission entered is forgotten.</summary>
		private void emptyGridDetailComm(object sender, EventArgs e)
		{
			this.gridDetailComm.m_lastCommAmt = DBNull.Value;
			this.gridDetailComm.m_lastCommCcy = DBNull.Value;
		}

		/// <summary>The commission lines were emptied: a line is started again (with the last commission entered).</summary>
		private void refreshDetailCommByType(object sender, EventArgs e)
		{
			DataTable l_lines = this.gridDetailComm.lines;
			l_lines.Rows.Add(l_lines.NewRow());
		}

		/// <summary>The orders were reloaded (a_data, or none): the grid shows them.</summary>
		private void handleRetrievedDataset(DataSet a_data)
		{
			this.viewData.Refresh();
		}

		/// <summary>Shows in the form's caption that the order feed is connecting again.</summary>
		private void showReconnectMessage(BroadcastReceiverEventArgs e)
		{
			Form l_form = this.FindForm();
			if (l_form != null)
			{
				l_form.Text = ClientInfo.msg("ViewOrderBook.Reconnecting");
			}
		}

		#endregion
	}
}
