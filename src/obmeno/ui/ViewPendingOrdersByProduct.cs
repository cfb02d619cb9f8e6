using System;
using System.Data;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.ui.control;
using obmeno.control;
using obmeno.info;

namespace obmeno.ui
{
	/// <summary>
	/// The outstanding orders of one product (all products when none is given), opened from the
	/// order input screens' order enquiry key. With showOwnOrderOnly only the orders the user
	/// entered are listed.
	/// </summary>
	public partial class ViewPendingOrdersByProduct
	{
		public bool showOwnOrderOnly;

		private string m_productId;
		private OrderInputShortcutKeys m_shortcutKeys;
		private UIGrid gridOrders;

		public ViewPendingOrdersByProduct()
		{
			this.InitializeComponent();
			this.gridOrders = new UIGrid();
			this.gridOrders.Dock = DockStyle.Fill;
			this.pnOrdList.Controls.Add(this.gridOrders);
			this.ibUpdate.Click += new EventHandler(this.ibUpdate_Click);
		}

		#region methods
		/// <summary>Lists the outstanding orders of product a_product_id (null: every product).</summary>
		public void setDataTable(string a_product_id, OrderInputShortcutKeys a_shortcut_keys)
		{
			m_productId = a_product_id;
			m_shortcutKeys = a_shortcut_keys;
			ParameterRow l_parameter = new ParameterRow();
			if (a_product_id != null)
			{
				l_parameter.addParameter("product_id", a_product_id);
			}
			if (this.showOwnOrderOnly)
			{
				l_parameter.addParameter("create_user", ClientInfo.CurrentLogonUser);
			}
			DataTable l_orders = ClientInfo.CurrentDBEngine.retrieveTable("ViewPendingOrdersByProduct.GetOrders", l_parameter);
			DataTable l_pending = l_orders.Clone();
			foreach (DataRow l_row in l_orders.Rows)
			{
				if (MTSInfo.isOutstandingOrder(l_row["order_status"].ToString()))
				{
					l_pending.ImportRow(l_row);
				}
			}
			this.gridOrders.DataSource = l_pending;
		}

		private void ViewPendingOrdersByProduct_Load(object sender, EventArgs e)
		{
			this.gridOrders.initializeUI();
		}

		private void ibUpdate_Click(object sender, EventArgs e)
		{
			this.setDataTable(m_productId, m_shortcutKeys);
		}
		#endregion
	}
}
