using System.Data;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.ui.control;

namespace obmeno.control
{
	/// <summary>
	/// A label bound to an order status column: shows the status description from the code table
	/// ORDER_STATUS (query LabelOrderStatus.GetOrderStatus).
	/// </summary>
	public class LabelOrderStatus : UILabel
	{
		private DataTable m_statuses;

		public LabelOrderStatus()
		{
		}

		public new object bindingDataSource
		{
			get { return base.bindingDataSource; }
			set { base.bindingDataSource = value; formatBinding(); }
		}

		public new string bindingDataMember
		{
			get { return base.bindingDataMember; }
			set { base.bindingDataMember = value; formatBinding(); }
		}

		private void formatBinding()
		{
			Binding l_binding = this.DataBindings["Text"];
			if (l_binding != null)
			{
				l_binding.Format += new ConvertEventHandler(this.binding_Format);
			}
		}

		private void binding_Format(object sender, ConvertEventArgs e)
		{
			string l_status = e.Value == null ? "" : e.Value.ToString();
			if (l_status.Length == 0)
			{
				return;
			}
			if (m_statuses == null)
			{
				ParameterRow l_parameter = new ParameterRow();
				l_parameter.addParameter("table_code", "ORDER_STATUS");
				m_statuses = ClientInfo.CurrentDBEngine.retrieveTable("LabelOrderStatus.GetOrderStatus", l_parameter);
			}
			foreach (DataRow l_row in m_statuses.Rows)
			{
				if (l_row["code"].ToString() == l_status)
				{
					e.Value = l_row["description"].ToString();
					return;
				}
			}
		}
	}
}
