using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using lib.net;
using lib.service;
using lib.util;
using obmeno.info;

namespace lib.info
{
	/// <summary>
	/// The logged-on client: user, language, messages, the database engine and the client's settings
	/// (obmeno.exe.config in the program's folder).
	/// </summary>
	public class ClientInfo
	{
		public static string CurrentLogonUser;
		public static string CurrentLanguage = "eng";
		public static string BaseCcy = "HKD";

		private static Dictionary<string, string> s_messages = new Dictionary<string, string>();
		private static Configuration s_config;
		private static System.Collections.IDictionary s_userRemarks;

		public static IDBEngine CurrentDBEngine
		{
			get { return (IDBEngine)ObjectRepository.getServerService(ServiceNames.DB_ENGINE); }
		}

		public static MTSSystemFeature CurrentFeature
		{
			get { return MTSClientInfo.CurrentFeature; }
		}

		#region messages
		/// <summary>Loads the message texts of the current language (columns msg_key, msg_text).</summary>
		public static void setMessages(DataTable a_messages)
		{
			s_messages.Clear();
			if (a_messages == null)
			{
				return;
			}
			foreach (DataRow l_row in a_messages.Rows)
			{
				s_messages[Library.toString(l_row["msg_key"])] = Library.toString(l_row["msg_text"]);
			}
		}

		public static string findMessage(string a_language, string a_key)
		{
			string l_text;
			return a_key != null && s_messages.TryGetValue(a_key, out l_text) ? l_text : null;
		}

		public static string msg(string a_key, params object[] a_args)
		{
			return Library.msg(CurrentLanguage, a_key, a_args);
		}
		#endregion

		#region plug-ins
		/// <summary>The product's setup setting (setting "ClientSetupSetting"), null when none is named.</summary>
		public static IClientSetupSetting clientSetupSetting;
		/// <summary>What the setup setting's initSetupSetting gave.</summary>
		public static object setupSetting;
		/// <summary>The processer of the lookup tables (setting "LookupTableProcesser").</summary>
		public static LookupTableProcesser lookupTableProcesser = new LookupTableProcesser();

		/// <summary>Makes the product's plug-ins that the settings name (type names) at the start.</summary>
		public static void initPlugins()
		{
			Type l_type = Library.getType(getSetting("ClientSetupSetting"));
			if (l_type != null)
			{
				clientSetupSetting = (IClientSetupSetting)Activator.CreateInstance(l_type);
				setupSetting = clientSetupSetting.initSetupSetting();
			}
			l_type = Library.getType(getSetting("LookupTableProcesser"));
			if (l_type != null)
			{
				lookupTableProcesser = (LookupTableProcesser)Activator.CreateInstance(l_type);
			}
		}
		#endregion

		#region settings
		public static string getSetting(string a_key)
		{
			if (s_config == null)
			{
				ExeConfigurationFileMap l_map = new ExeConfigurationFileMap();
				l_map.ExeConfigFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "obmeno.exe.config");
				s_config = ConfigurationManager.OpenMappedExeConfiguration(l_map, ConfigurationUserLevel.None);
			}
			KeyValueConfigurationElement l_element = s_config.AppSettings.Settings[a_key];
			return l_element == null ? null : l_element.Value;
		}

		/// <summary>The host of a connect code ("PF", "MDPF", "BROADCAST" ...), from the setting Host.code = "name:port"; empty when not set.</summary>
		public static HostInfo getConnectHost(string a_code)
		{
			string l_value = getSetting("Host." + a_code);
			if (Library.isEmpty(l_value))
			{
				return new HostInfo(null, 0);
			}
			int l_colon = l_value.LastIndexOf(':');
			if (l_colon < 0)
			{
				return new HostInfo(l_value, 0);
			}
			return new HostInfo(l_value.Substring(0, l_colon), Library.toInt(l_value.Substring(l_colon + 1)));
		}
		#endregion

		#region user
		/// <summary>The password policy of this station, from the setting PasswordPolicy (default STATION).</summary>
		public static string getStationPasswordPolicy()
		{
			string l_policy = getSetting("PasswordPolicy");
			return Library.isEmpty(l_policy) ? "STATION" : l_policy;
		}

		/// <summary>A remark of the logged-on user, from the security service.</summary>
		public static string getLogonUserRemark(string a_code)
		{
			if (s_userRemarks == null)
			{
				ISecurityService l_security = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
				s_userRemarks = l_security.getUserRemarks();
			}
			return Library.toNonZeroLengthString(s_userRemarks[a_code]);
		}

		internal static void clearUser()
		{
			s_userRemarks = null;
		}
		#endregion
	}
}
