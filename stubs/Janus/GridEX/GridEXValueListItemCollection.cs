// Stand-in for the Janus GridEX control, written for this project: a column's value list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	public class GridEXValueListItemCollection : List<GridEXValueListItem>
	{
		/// <summary>Fills the list from a data list: one item per element, taking the two named fields.</summary>
		public void PopulateValueList(IEnumerable a_list, string a_valueMember, string a_displayMember)
		{
			Clear();
			foreach (object l_item in a_list)
			{
				PropertyDescriptorCollection l_props = TypeDescriptor.GetProperties(l_item);
				object l_value = l_props[a_valueMember] == null ? null : l_props[a_valueMember].GetValue(l_item);
				object l_text = l_props[a_displayMember] == null ? null : l_props[a_displayMember].GetValue(l_item);
				Add(new GridEXValueListItem(l_value, Convert.ToString(l_text)));
			}
		}

		/// <summary>The item holding this value, or null.</summary>
		public GridEXValueListItem getItem(object a_value)
		{
			return Find(i => object.Equals(i.Value, a_value) || (i.Value != null && a_value != null && i.Value.ToString() == a_value.ToString()));
		}
	}
}
