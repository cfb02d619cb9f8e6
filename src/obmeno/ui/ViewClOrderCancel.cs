using System;
using System.Data;
using lib.info;
using lib.service;
using lib.util;
using lib.ui.control;
using obmeno.info;
using obmeno.order;

namespace obmeno.ui
{
	/// <summary>
	/// The cancel dialog of a client order whose client asked for a cancel (cr_action_code Cancel):
	/// shows the client order and, when confirmed, cancels the order that was sent for it.
	/// </summary>
	public class ViewClOrderCancel : lib.ui.control.UIView
	{
		#region fields
		private System.Windows.Forms.Label lblOrder;
		private lib.ui.control.UIButton btnCancelOrder;
		private lib.ui.control.UIButton btnExit;
		private string m_cacc_order_id;
		private DataRow m_cl_order;
		#endregion

		#region Initialization
		public ViewClOrderCancel()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblOrder = new System.Windows.Forms.Label();
			this.btnCancelOrder = new lib.ui.control.UIButton();
			this.btnExit = new lib.ui.control.UIButton();
			this.SuspendLayout();
			this.lblOrder.Location = new System.Drawing.Point(8, 8);
			this.lblOrder.Name = "lblOrder";
			this.lblOrder.Size = new System.Drawing.Size(344, 96);
			this.btnCancelOrder.Location = new System.Drawing.Point(176, 112);
			this.btnCancelOrder.Name = "btnCancelOrder";
			this.btnCancelOrder.Size = new System.Drawing.Size(88, 24);
			this.btnCancelOrder.Text = "Cancel Order";
			this.btnCancelOrder.Click += new System.EventHandler(this.btnCancelOrder_Click);
			this.btnExit.Location = new System.Drawing.Point(272, 112);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(80, 24);
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.Controls.Add(this.lblOrder);
			this.Controls.Add(this.btnCancelOrder);
			this.Controls.Add(this.btnExit);
			this.Name = "ViewClOrderCancel";
			this.Size = new System.Drawing.Size(360, 144);
			this.Text = "Client Order Cancel";
			this.ResumeLayout(false);
		}
		#endregion

		#region properties
		/// <summary>The client order to cancel; setting it retrieves the order.</summary>
		public string caccOrderId
		{
			get { return m_cacc_order_id; }
			set
			{
				m_cacc_order_id = value;
				IClTradingEngine l_engine = (IClTradingEngine)ObjectRepository.getServerService(MTSServiceNames.ClientOrderTradingEngine);
				DataTable l_table = l_engine.getClOrderById(value);
				m_cl_order = l_table.Rows.Count == 0 ? null : l_table.Rows[0];
				this.lblOrder.Text = m_cl_order == null ? value : value + "\r\n" + m_cl_order["client_acc_id"] + " " + m_cl_order["bs_flag"] + " " + m_cl_order["product_code"] + "\r\n" + m_cl_order["qty"] + " @ " + m_cl_order["price"];
				this.btnCancelOrder.Enabled = m_cl_order != null && !Library.isEmpty(m_cl_order["order_id"]);
			}
		}
		#endregion

		#region events
		private void btnCancelOrder_Click(object sender, EventArgs e)
		{
			try
			{
				OrderCancelInfo l_info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
				l_info.order_id = m_cl_order["order_id"].ToString();
				ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
				l_engine.cancelOrder(l_info);
				closeWindow(System.Windows.Forms.DialogResult.OK);
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			closeWindow(System.Windows.Forms.DialogResult.Cancel);
		}
		#endregion
	}
}
