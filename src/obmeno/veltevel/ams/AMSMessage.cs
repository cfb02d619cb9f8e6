using System;
using System.Collections.Generic;
using System.Text;

namespace obmeno.veltevel.ams
{
	/// <summary>
	/// A message of the AMS gateway: the message id and its tags with their values in the order they
	/// were set; a repeating group is a list of messages under one tag. The raw form is
	/// "msg_id|tag=value|..." with each group entry in brackets.
	/// </summary>
	[Serializable()]
	public class AMSMessage
	{
		public static System.Text.Encoding DEFAULT_ENCODING = System.Text.Encoding.ASCII;

		public string msg_id;
		public string ogCode;

		private List<KeyValuePair<string, string>> m_tags = new List<KeyValuePair<string, string>>();
		private Dictionary<string, List<AMSMessage>> m_groups = new Dictionary<string, List<AMSMessage>>();

		public AMSMessage()
		{
		}

		public string getTagValue(string a_tag)
		{
			foreach (KeyValuePair<string, string> l_tag in m_tags)
			{
				if (l_tag.Key == a_tag)
				{
					return l_tag.Value;
				}
			}
			return null;
		}

		public void setTagValue(string a_tag, string a_value)
		{
			for (int i = 0; i < m_tags.Count; i++)
			{
				if (m_tags[i].Key == a_tag)
				{
					m_tags[i] = new KeyValuePair<string, string>(a_tag, a_value);
					return;
				}
			}
			m_tags.Add(new KeyValuePair<string, string>(a_tag, a_value));
		}

		/// <summary>The entries of a repeating group, empty when the message has none.</summary>
		public IList<AMSMessage> getTagValueList(string a_tag)
		{
			List<AMSMessage> l_list;
			return m_groups.TryGetValue(a_tag, out l_list) ? l_list : new List<AMSMessage>();
		}

		public void addTagValueList(string a_tag, AMSMessage a_entry)
		{
			List<AMSMessage> l_list;
			if (!m_groups.TryGetValue(a_tag, out l_list))
			{
				l_list = new List<AMSMessage>();
				m_groups[a_tag] = l_list;
			}
			l_list.Add(a_entry);
		}

		public string getRawString()
		{
			StringBuilder l_text = new StringBuilder();
			l_text.Append(msg_id);
			foreach (KeyValuePair<string, string> l_tag in m_tags)
			{
				l_text.Append('|').Append(l_tag.Key).Append('=').Append(l_tag.Value);
			}
			foreach (KeyValuePair<string, List<AMSMessage>> l_group in m_groups)
			{
				foreach (AMSMessage l_entry in l_group.Value)
				{
					l_text.Append('|').Append(l_group.Key).Append("=[").Append(l_entry.getRawString()).Append(']');
				}
			}
			return l_text.ToString();
		}

		public virtual byte[] toByteArray()
		{
			return DEFAULT_ENCODING.GetBytes(getRawString());
		}

		public override string ToString()
		{
			return getRawString();
		}
	}
}
