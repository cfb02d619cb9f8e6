using System.Collections.Generic;

namespace lib.util
{
	/// <summary>
	/// A set of values, each held once.
	/// </summary>
	public class Set<T> : HashSet<T>
	{
		/// <summary>Adds the values of a_values (null: none).</summary>
		public void Union(IEnumerable<T> a_values)
		{
			if (a_values != null)
			{
				UnionWith(a_values);
			}
		}
	}
}
