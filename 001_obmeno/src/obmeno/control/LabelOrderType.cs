using System.Data;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.ui.control;

namespace obmeno.control
{
	/// <summary>
	/// A label bound to an order type column: shows the type's description from the code table
	/// ORDER_TYPE (query LabelOrderType.GetOrderType) of the exchange.
	/// </summary>
	public class LabelOrderType : UILabel
	{
		private DataTable m_types;

		/// <summary>The exchange whose order types the label names.</summary>
		public string exchange;

		public LabelOrderType()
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
			string l_type = e.Value == null ? "" : e.Value.ToString();
			if (l_type.Length == 0)
			{
				return;
			}
			if (m_types == null)
			{
				ParameterRow l_parameter = new ParameterRow();
				l_parameter.addParameter("table_code", "ORDER_TYPE");
				m_types = ClientInfo.CurrentDBEngine.retrieveTable("LabelOrderType.GetOrderType", l_parameter);
			}
			foreach (DataRow l_row in m_types.Rows)
			{
				if (l_row["code"].ToString() == l_type)
				{
					e.Value = l_row["description"].ToString();
					return;
				}
			}
		}
	}
}
