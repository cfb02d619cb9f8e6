using System.Collections.Generic;

namespace obmeno.constant
{
	/// <summary>
	/// A UI event that carries values (the selected row under BODY).
	/// </summary>
	public class UIBroadcastDispatchEvent : UIEvent
	{
		public const string BODY = "BODY";

		private Dictionary<string, object> m_values = new Dictionary<string, object>();

		public UIBroadcastDispatchEvent(object a_source, string a_type)
			: base(a_source, a_type)
		{
		}

		public object this[string a_key]
		{
			get { object l_value; return m_values.TryGetValue(a_key, out l_value) ? l_value : null; }
			set { m_values[a_key] = value; }
		}
	}
}
