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

		/// <summary>
		/// Asks Yes or No with the message of a_key in the user's language.
		/// </summary>
		public static System.Windows.Forms.DialogResult confirm(string a_key)
		{
			return lib.util.ClientLib.showConfirm(null, ClientInfo.msg(a_key), System.Windows.Forms.MessageBoxButtons.YesNo);
		}

		/// <summary>The main window of the session.</summary>
		public static lib.ui.appform.UIMainForm mainForm
		{
			get { return lib.ui.appform.UIMainForm.activeMainForm; }
		}

		/// <summary>The innermost control of a_container that has the focus, else null.</summary>
		public static System.Windows.Forms.Control findFocusedControlInContainer(System.Windows.Forms.Control a_container)
		{
			System.Windows.Forms.Control l_control = a_container;
			while (l_control is System.Windows.Forms.ContainerControl && ((System.Windows.Forms.ContainerControl)l_control).ActiveControl != null)
			{
				l_control = ((System.Windows.Forms.ContainerControl)l_control).ActiveControl;
			}
			return l_control != a_container ? l_control : null;
		}
		/// <summary>Lists the lookup a_lookupKey in a_combo: a_valueColumn its values, a_textColumn its texts, a blank entry first for BLANK.</summary>
		public static void initCombo(string a_lookupKey, string a_valueColumn, string a_textColumn, lib.ui.UiAppConst.CmbAddOption a_option, System.Windows.Forms.ComboBox a_combo)
		{
			System.Data.DataTable l_table = lib.ui.control.UIWinCombo.retrieveLookupTable(a_lookupKey, null, null).Copy();
			if (a_option == lib.ui.UiAppConst.CmbAddOption.BLANK)
			{
				l_table.Rows.InsertAt(l_table.NewRow(), 0);
			}
			a_combo.ValueMember = a_valueColumn;
			a_combo.DisplayMember = a_textColumn;
			a_combo.DataSource = l_table;
		}
	}
}
