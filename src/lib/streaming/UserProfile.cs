using System;
using System.Globalization;
using lib.info;

namespace lib.streaming
{
	/// <summary>
	/// The logged-on user's profile values (grid font, order book id ...), read from the
	/// client settings under the key's name.
	/// </summary>
	public class UserProfile
	{
		private static readonly UserProfile s_instance = new UserProfile();

		public static UserProfile getInstance()
		{
			return s_instance;
		}

		/// <summary>The value of a_key, a_default when the settings have none.</summary>
		public string getValue(string a_key, string a_default)
		{
			string l_value = ClientInfo.getSetting(a_key);
			return String.IsNullOrEmpty(l_value) ? a_default : l_value;
		}

		/// <summary>The grid font size in points; 0 when the user has none, which keeps the grids' own layout.</summary>
		public double gridFont
		{
			get
			{
				double l_size;
				return Double.TryParse(getValue("GRID_FONT", "0"), NumberStyles.Float, CultureInfo.InvariantCulture, out l_size) ? l_size : 0;
			}
		}

		/// <summary>
		/// The filter the user keeps for grid a_grid of view a_view in module a_module: the JSON of
		/// setting GRID_FILTER.module.grid.view read into dictionaries and lists, or null when there is none.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, object> getGridFilter(string a_module, string a_grid, string a_view)
		{
			string l_json = getValue("GRID_FILTER." + a_module + "." + a_grid + "." + a_view, null);
			if (l_json == null)
			{
				return null;
			}
			return new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject(l_json) as System.Collections.Generic.Dictionary<string, object>;
		}
	}
}
