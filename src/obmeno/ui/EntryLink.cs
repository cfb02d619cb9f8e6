using System.Collections;
using System.Collections.Generic;

namespace obmeno.ui
{
	/// <summary>
	/// Links the entries of a desk to the session, the user and the role that stamps them: for each
	/// role, the map names the column that holds the role's stamp; a_markType names the kind of
	/// entry marked.
	/// </summary>
	public class EntryLink
	{
		/// <summary>The stamp column of each role.</summary>
		public class EntryLinkMap
		{
			private Dictionary<string, string> m_columns = new Dictionary<string, string>();

			public void put(string a_role, string a_column)
			{
				m_columns[a_role] = a_column;
			}

			public string get(string a_role)
			{
				string l_column;
				return m_columns.TryGetValue(a_role, out l_column) ? l_column : null;
			}
		}

		private string m_session;
		private string m_user;
		private RoleControl m_role;
		private Hashtable m_mark;
		private EntryLinkMap m_map;
		private string m_markType;

		public EntryLink(string a_session, string a_user, RoleControl a_role, Hashtable a_mark, EntryLinkMap a_map, string a_markType)
		{
			m_session = a_session;
			m_user = a_user;
			m_role = a_role;
			m_mark = a_mark;
			m_map = a_map;
			m_markType = a_markType;
		}
	}
}
