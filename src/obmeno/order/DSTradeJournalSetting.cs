using System;
using System.Runtime.Serialization;

namespace obmeno.order
{
	/// <summary>
	/// The trade journal's settings: the journal setting (DSOrderJournalSetting) and "show_alert", "Y" when a
	/// new trade of the journal posts an alert message.
	/// </summary>
	[Serializable]
	public class DSTradeJournalSetting : DSOrderJournalSetting
	{
		public DSTradeJournalSetting()
		{
			DataSetName = "DSTradeJournalSetting";
			setting.Columns.Add("show_alert", typeof(string));
		}

		protected DSTradeJournalSetting(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
		{
		}
	}
}
