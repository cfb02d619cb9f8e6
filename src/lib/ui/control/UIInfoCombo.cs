using System.Collections.Generic;
using System.Data;

using lib.ui.events;

namespace lib.ui.control
{
	/// <summary>
	/// A drop-down whose list its owner hands over through QueryData; setInfo names the list's
	/// code column (INFO_SOURCE_CODE) and name column (INFO_SOURCE_NAME) and fills it.
	/// </summary>
	public class UIInfoCombo : UIWinCombo
	{
		public event LookupDataEventHandler QueryData;

		public UIInfoCombo()
		{
		}

		public void setInfo(Dictionary<string, string> a_profile)
		{
			LookupDataEventArgs l_args = new LookupDataEventArgs();
			if (QueryData != null)
			{
				QueryData(this, l_args);
			}
			DataTable l_table = l_args.IsDone ? l_args.Result : null;
			if (l_table == null)
			{
				return;
			}
			this.DataSource = null;
			this.ValueMember = a_profile["INFO_SOURCE_CODE"];
			this.DisplayMember = a_profile["INFO_SOURCE_NAME"];
			this.DataSource = l_table;
		}
	}
}
