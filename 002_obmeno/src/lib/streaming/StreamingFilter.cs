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
	}
}
