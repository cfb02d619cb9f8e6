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
