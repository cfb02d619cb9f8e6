using System;
using System.Collections;
using System.Data;
using lib.info;

namespace obmeno
{
	/// <summary>
	/// Program-wide switches of the client, from the application settings.
	/// </summary>
	public class Global
	{
		/// <summary>
		/// Whether the order journal and the note book wrap long text; the setting EnableWordWrapOfOJAndNB = "Y".
		/// </summary>
		public static bool enableWordWrapOfOJAndNB
		{
			get { return "Y".Equals(ClientInfo.getSetting("EnableWordWrapOfOJAndNB")); }
		}

		/// <summary>
		/// Whether a fund order's shown total adds the handling fee and remisier; the setting TotalAmtIncludeHandlingFee = "Y".
		/// </summary>
		public static bool TOTAL_AMT_INCLUDE_HANDLING_FEE
		{
			get { return "Y".Equals(ClientInfo.getSetting("TotalAmtIncludeHandlingFee")); }
		}

		/// <summary>
		/// Whether a fund order's shown total adds the management fee; the setting TotalAmtIncludeManagementFee = "Y".
		/// </summary>
		public static bool TOTAL_AMT_INCLUDE_MANAGEMENT_FEE
		{
			get { return "Y".Equals(ClientInfo.getSetting("TotalAmtIncludeManagementFee")); }
		}

		/// <summary>
		/// Whether fund subscriptions use the new net amount formula (debit cash marked); the setting NewSubsNetAmountFormula = "Y".
		/// </summary>
		public static bool NEW_SUBS_NET_AMOUNT_FORMULA
		{
			get { return "Y".Equals(ClientInfo.getSetting("NewSubsNetAmountFormula")); }
		}

		#region platform
		/// <summary>The platform code of the installation "ATPHK"; its first two letters key the company code map.</summary>
		public const string PLATFORM_CFG_ATPHK = "ATPHK";

		/// <summary>The platform code the client runs as (setting PlatformCfg).</summary>
		public static string platform_cfg
		{
			get { return ClientInfo.getSetting("PlatformCfg") ?? ""; }
		}

		/// <summary>
		/// The text of code a_code in the code group a_group of the system lookup (SYS_LOOKUP); "" when it has none.
		/// </summary>
		public static string utlGetLayCode(string a_group, string a_code)
		{
			foreach (DataRow l_row in lib.ui.control.UIWinCombo.retrieveLookupTable("SYS_LOOKUP", a_group, null).Rows)
			{
				if (Convert.ToString(l_row[0]).Trim() == a_code)
				{
					return Convert.ToString(l_row[1]).Trim();
				}
			}
			return "";
		}

		/// <summary>
		/// The key-value map of setting a_name, written "key=value;key=value".
		/// </summary>
		public static Hashtable utlGetKeyValue(string a_name)
		{
			Hashtable l_map = new Hashtable();
			foreach (string l_pair in (ClientInfo.getSetting(a_name) ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int l_at = l_pair.IndexOf('=');
				if (l_at > 0)
				{
					l_map[l_pair.Substring(0, l_at).Trim()] = l_pair.Substring(l_at + 1).Trim();
				}
			}
			return l_map;
		}

		/// <summary>The workspace of the screen the user works in.</summary>
		public static ActiveWorkspace smf_activeWorkspace = new ActiveWorkspace();
		#endregion
	}
}
