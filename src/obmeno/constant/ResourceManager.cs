using System.Collections.Generic;

namespace obmeno.constant
{
	/// <summary>
	/// The resource dictionaries the server sends with a package (the column captions of the
	/// streaming grids for CONFIG_SERVER); this client is sent none, so each is empty.
	/// </summary>
	public class ResourceManager
	{
		#region Nested

		/// <summary>The dictionaries of the packages, by package and dictionary id.</summary>
		public class Resource
		{
			private Dictionary<EnumResourcePackage, Dictionary<string, Dictionary<string, object>>> m_packages = new Dictionary<EnumResourcePackage, Dictionary<string, Dictionary<string, object>>>();

			/// <summary>Dictionary a_id of package a_package (its entries by key), empty when the package has none.</summary>
			public Dictionary<string, object> get1stLevelDictionary(EnumResourcePackage a_package, string a_id)
			{
				Dictionary<string, Dictionary<string, object>> l_package;
				Dictionary<string, object> l_dictionary;
				if (m_packages.TryGetValue(a_package, out l_package) && l_package.TryGetValue(a_id, out l_dictionary))
				{
					return l_dictionary;
				}
				return new Dictionary<string, object>();
			}
		}

		#endregion

		private static readonly ResourceManager s_instance = new ResourceManager();

		public static ResourceManager getInstance()
		{
			return s_instance;
		}

		public Resource resource { get; } = new Resource();
	}
}
