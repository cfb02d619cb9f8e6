using System;
using System.Collections;
using System.Data;

namespace lib.data
{
	/// <summary>
	/// A message that the notification engine sends (INotificationEngine.sendNotificationMessage): the
	/// template's notify code and language, the address it goes to (email or phone) and the values
	/// that fill the template.
	/// </summary>
	[Serializable]
	public class NotificationMessage
	{
		public string notify_code;
		public string notify_lang;
		public string destination;
		public Hashtable data = new Hashtable();

		/// <summary>Takes the fields of an opened client account (every column of its row) and the site into the values.</summary>
		public void loadOpenClientAccFields(string a_site_id, DataRow a_cacc)
		{
			data["site_id"] = a_site_id;
			foreach (DataColumn l_column in a_cacc.Table.Columns)
			{
				data[l_column.ColumnName] = a_cacc[l_column] == DBNull.Value ? null : a_cacc[l_column];
			}
		}
	}
}
