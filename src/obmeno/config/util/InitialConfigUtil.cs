using obmeno.constant;

namespace obmeno.config.util
{
	/// <summary>
	/// The column lists of a module's grid: the one the user stored, the module's own preset, and the
	/// first preset a new user starts with.
	/// </summary>
	public static class InitialConfigUtil
	{
		/// <summary>
		/// The first preset of the order instruction grid (no file gives it: the order's number, account,
		/// product, side, price and quantities, status and time, as the order journal shows them).
		/// </summary>
		public const string ORDER_INST_COLUMNS = "order_no,client_acc_code,product_code,product_name,bs_flag,price,qty,exec_qty,outstand_qty,avg_price,order_status,create_time";

		/// <summary>The columns the user stored for module a_module (setting COLUMNS.module.year), or empty.</summary>
		public static string getStrColumns(string a_module, string a_year, ConfigAPI a_api)
		{
			return a_api.getValue("COLUMNS." + a_module + "." + a_year);
		}

		/// <summary>The first preset of module a_module: setting INITIAL_COLUMNS.module, else the module's own.</summary>
		public static string getInitialModuleConfig(string a_module, ConfigAPI a_api)
		{
			string l_columns = a_api.getValue("INITIAL_COLUMNS." + a_module);
			if (l_columns.Length == 0 && a_module == ModuleID.ORDER_INST)
			{
				l_columns = ORDER_INST_COLUMNS;
			}
			return l_columns;
		}

		/// <summary>The preset the module had before the user changed it: setting PRESET_COLUMNS.module, else its first preset.</summary>
		public static string getOldPresetModuleConfig(string a_module, ConfigAPI a_api)
		{
			string l_columns = a_api.getValue("PRESET_COLUMNS." + a_module);
			return l_columns.Length > 0 ? l_columns : getInitialModuleConfig(a_module, a_api);
		}
	}
}
