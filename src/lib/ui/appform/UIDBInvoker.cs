using System;
using System.ComponentModel;
using System.Data;
using lib.data;
using lib.info;

namespace lib.ui.appform
{
	/// <summary>
	/// Runs the named queries of a page on the current database engine; the parameters are the
	/// properties of an object (an anonymous one, new { exchange_code = ... }).
	/// </summary>
	public class UIDBInvoker
	{
		public void Select(string a_queryName, object a_parameters, out DataTable a_data)
		{
			ParameterRow l_conditions = new ParameterRow();
			if (a_parameters != null)
			{
				foreach (PropertyDescriptor l_property in TypeDescriptor.GetProperties(a_parameters))
				{
					l_conditions.addParameter(l_property.Name, l_property.GetValue(a_parameters));
				}
			}
			a_data = ClientInfo.CurrentDBEngine.retrieveTable(a_queryName, l_conditions);
		}
	}
}
