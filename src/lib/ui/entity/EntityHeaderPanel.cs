using System.Collections.Generic;

namespace lib.ui.entity
{
	/// <summary>
	/// The header fields of a view's entity parameters by name (made when first asked for).
	/// </summary>
	public class EntityHeaderPanel
	{
		private readonly Dictionary<string, EntityField> m_fields = new Dictionary<string, EntityField>();

		public EntityField get(string a_name)
		{
			EntityField l_field;
			if (!m_fields.TryGetValue(a_name, out l_field))
			{
				l_field = new EntityField(a_name);
				m_fields[a_name] = l_field;
			}
			return l_field;
		}
	}
}
