using System.Collections;
using System.Collections.Generic;

namespace obmeno.ui
{
	/// <summary>
	/// A user's order filter: per column, the values a row may hold (as ViewOrders2.UserFilter,
	/// read from the saved filter's {column: [{VALUE: ...}]} form).
	/// </summary>
	public class UserFilter
	{
		public Dictionary<string, ArrayList> filterConditions = new Dictionary<string, ArrayList>();

		public UserFilter()
		{
		}

		public UserFilter(Dictionary<string, object> a_filter)
		{
			foreach (KeyValuePair<string, object> l_condition in a_filter)
			{
				ArrayList l_values = new ArrayList();
				foreach (object l_value in (ArrayList)l_condition.Value)
				{
					l_values.Add(((Dictionary<string, object>)l_value)["VALUE"]);
				}
				this.filterConditions.Add(l_condition.Key, l_values);
			}
		}
	}
}
