using System.Collections.Generic;

namespace lib.ui.control
{
	/// <summary>The lookups of a UILookupField by name; a name not yet used gets a new lookup.</summary>
	public class UILookupCollection
	{
		private readonly Dictionary<string, UILookupObject> m_lookups = new Dictionary<string, UILookupObject>();

		public UILookupObject this[string a_name]
		{
			get
			{
				UILookupObject l_lookup;
				if (!m_lookups.TryGetValue(a_name, out l_lookup))
				{
					l_lookup = new UILookupObject();
					m_lookups[a_name] = l_lookup;
				}
				return l_lookup;
			}
		}

		public IEnumerable<UILookupObject> all
		{
			get { return m_lookups.Values; }
		}
	}
}
