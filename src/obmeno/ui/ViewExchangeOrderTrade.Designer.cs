using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.service;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>
	/// ViewExchangeOrderTrade, its designer half: the filter controls and the trade grid, the lists of
	/// the filter combos, and the retrieval of a grid's table by a named query and the call of a server
	/// function that the screen's buttons use.
	/// </summary>
	public partial class ViewExchangeOrderTrade
	{
		#region designer fields
		private System.ComponentModel.IContainer components = null;
		private ComboBox cmbExch;
		private ComboBox cmbProduct;
		private ComboBox cmbCType;
		private ComboBox cmbOrdType;
		private UITextBox txtOrdNo;
		private UITextBox txtCacc;
		private Janus.Windows.CalendarCombo.CalendarCombo txtTradedate;
		private Button btnFind;
		private FlowLayoutPanel pnlFilter;
		private UIGrid mco_etdTradeTable;
		private lib.msg.MMsg mmsg = new lib.msg.MMsg();
		/// <summary>The host whose server functions connect calls.</summary>
		private string _rb_srv = "BROADCAST";
		#endregion

		#region filter lists
		/// <summary>Each combo lists its values after an empty entry, which stands for any value.</summary>
		private void initFilterLists()
		{
			if (DesignMode || ClientInfo.CurrentDBEngine == null)
			{
				return;
			}
			setList(cmbExch, ClientInfo.CurrentDBEngine.retrieveTable("ViewExchangeOrderTrade.GetExchange", new ParameterRow()), "exchange_code", "name");
			setList(cmbProduct, ClientInfo.CurrentDBEngine.retrieveTable("ViewExchangeOrderTrade.GetProduct", new ParameterRow()), "product_code", "name");
			setList(cmbCType, ClientInfo.CurrentDBEngine.retrieveTable("ViewExchangeOrderTrade.GetInstrumentType", new ParameterRow()), "ins_type", "description");
			setList(cmbOrdType, ClientInfo.CurrentDBEngine.retrieveTable("ViewExchangeOrderTrade.GetOrderType", new ParameterRow()), "order_type", "description");
		}

		private static void setList(ComboBox a_combo, DataTable a_values, string a_valueColumn, string a_textColumn)
		{
			DataTable l_list = new DataTable();
			l_list.Columns.Add("value", typeof(string));
			l_list.Columns.Add("text", typeof(string));
			l_list.Rows.Add("", "");
			foreach (DataRow l_row in a_values.Rows)
			{
				string l_value = Convert.ToString(l_row[a_valueColumn]);
				if (l_list.Select("value = '" + l_value.Replace("'", "''") + "'").Length == 0)
				{
					l_list.Rows.Add(l_value, l_value + " " + Convert.ToString(l_row[a_textColumn]));
				}
			}
			a_combo.DisplayMember = "text";
			a_combo.ValueMember = "value";
			a_combo.DataSource = l_list;
		}
		#endregion

		#region retrieval
		/// <summary>
		/// Shows in the grid the rows of the named query a_name.a_method. A parameter "@x" filters by
		/// column x when its indicator "@x_ind" is "Y" and it has a value.
		/// </summary>
		private void retrieve(UIGrid a_grid, string a_name, string a_method, ParameterRow a_param)
		{
			ParameterRow l_conditions = new ParameterRow();
			foreach (string l_name in a_param.names)
			{
				if (l_name.EndsWith("_ind") || !"Y".Equals(a_param[l_name + "_ind"]))
				{
					continue;
				}
				object l_value = a_param[l_name];
				if (l_value != null && l_value != DBNull.Value && Convert.ToString(l_value).Length > 0)
				{
					l_conditions.addParameter(l_name.TrimStart('@'), l_value);
				}
			}
			a_grid.DataSource = ClientInfo.CurrentDBEngine.retrieveTable(a_name + "." + a_method, l_conditions);
		}

		/// <summary>Calls the server function a_method of the service a_service with the text a_args; its result as text. One back end serves every host a_server names.</summary>
		private string connect(string a_server, string a_service, string a_method, string a_args)
		{
			object l_service = ObjectRepository.getServerService(a_service);
			MethodInfo l_method = l_service.GetType().GetMethod(a_method, new Type[] { typeof(string) });
			if (l_method == null)
			{
				throw new MissingMethodException(a_service, a_method);
			}
			return Convert.ToString(l_method.Invoke(l_service, new object[] { a_args }));
		}
		#endregion
	}
}
