using System;

namespace lib.streaming
{
	/// <summary>
	/// Chooses the streaming messages that a broadcast receiver hands on.
	/// </summary>
	[Serializable]
	public abstract class StreamingFilter
	{
		public StreamingFilter()
		{
		}

		public abstract bool filter(StreamingMessage a_message);

		#region properties sent with the filter
		private System.Collections.Generic.Dictionary<string, string> m_props = new System.Collections.Generic.Dictionary<string, string>();

		/// <summary>Sets a property that the server reads with the filter (e.g. groupBy).</summary>
		public void setPropValue(string a_name, string a_value)
		{
			m_props[a_name] = a_value;
		}

		/// <summary>How the grid groups the rows the filter lets through: "Accounts", "Underlyings" or "" (by filter).</summary>
		public string GroupType { get; set; } = "";

		/// <summary>The groupBy property, unless one was set.</summary>
		public string DefaultGroupBy
		{
			get { string l_value; return m_props.TryGetValue("groupBy", out l_value) ? l_value : null; }
			set { if (!m_props.ContainsKey("groupBy")) m_props["groupBy"] = value; }
		}
		#endregion

		#region topic filter
		/// <summary>
		/// A filter of a topic's broadcasts (BroadcastMessage.action == a_topic): a_filter "*" lets all
		/// of them through, else those whose data holds the text a_filter. a_session_id names the
		/// receiver it was made for, a_params are sent with it as properties.
		/// </summary>
		public static StreamingFilter createInstance(BroadcastReceiver.ClientSide a_side, string a_topic, string a_filter, string a_session_id, System.Collections.IDictionary a_params)
		{
			TopicFilter l_filter = new TopicFilter(a_topic, a_filter);
			l_filter.setPropValue("side", a_side.ToString());
			l_filter.setPropValue("sessionId", a_session_id);
			if (a_params != null)
			{
				foreach (System.Collections.DictionaryEntry l_entry in a_params)
				{
					l_filter.setPropValue(Convert.ToString(l_entry.Key), Convert.ToString(l_entry.Value));
				}
			}
			return l_filter;
		}

		[Serializable]
		private class TopicFilter : StreamingFilter
		{
			private string m_topic;
			private string m_filter;

			public TopicFilter(string a_topic, string a_filter)
			{
				m_topic = a_topic;
				m_filter = a_filter;
			}

			public override bool filter(StreamingMessage a_message)
			{
				BroadcastMessage l_message = a_message as BroadcastMessage;
				if (l_message == null || l_message.action != m_topic)
				{
					return false;
				}
				return m_filter == "*" || Convert.ToString(l_message.data).Contains(m_filter);
			}
		}
		#endregion

		#region field filters
		/// <summary>A filter on one row field: the values (key) the field may have.</summary>
		public interface IFilter
		{
			string field { get; }

			object key { get; }
		}

		[Serializable]
		private class FieldFilter : IFilter
		{
			public FieldFilter(string a_field, object[] a_values)
			{
				field = a_field;
				key = a_values;
			}

			public string field { get; private set; }

			public object key { get; private set; }
		}

		private System.Collections.Generic.Dictionary<string, IFilter> m_fields = new System.Collections.Generic.Dictionary<string, IFilter>();

		/// <summary>Lets through only rows whose field a_field has one of the values a_values.</summary>
		protected void addFieldFilter(string a_field, params object[] a_values)
		{
			m_fields[a_field] = new FieldFilter(a_field, a_values);
		}

		/// <summary>The number of field filters.</summary>
		public int count
		{
			get { return m_fields.Count; }
		}

		/// <summary>The field filters by field.</summary>
		public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IFilter>> GetEnumerator()
		{
			return m_fields.GetEnumerator();
		}
		#endregion
	}
}
