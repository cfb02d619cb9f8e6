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
