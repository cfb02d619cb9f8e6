using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.dal;
using lib.data;
using lib.ui.control;
using lib.util;

using lib.info;

namespace obmeno.control
{
	/// <summary>
	/// Client account code box. On leaving, the typed code (trimmed, upper case) is looked up by
	/// the named query TextBoxClient.GetClientAcc (condition client_acc_code, and status A when
	/// activeOnly); the account found is clientInfo, its name goes to labelName and its id is kept
	/// as lastValidCaccId. ValidatedValueChanged tells when the account taken changes, and the
	/// Callback is called after the user has entered an account.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class TextBoxClient : TextBoxCodeLookup
	{
		#region Fields

		private DataRow m_clientInfo = null;
		private string m_lastValidCaccId = null;

		#endregion

		#region Constructors

		public TextBoxClient()
			: base()
		{
			this.fieldValidation = true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The label that shows the account name.
		/// </summary>
		[DefaultValue(null)]
		public Label labelName { get; set; }

		/// <summary>
		/// Only accounts of status A are found.
		/// </summary>
		[DefaultValue(false)]
		public bool activeOnly { get; set; }

		/// <summary>
		/// An unknown code keeps the focus in the box.
		/// </summary>
		[DefaultValue(true)]
		public bool fieldValidation { get; set; }

		/// <summary>
		/// The account row taken last; null when none is.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataRow clientInfo
		{
			get { return m_clientInfo; }
		}

		/// <summary>
		/// The client_acc_id of the account taken last; null when none is.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string lastValidCaccId
		{
			get { return m_lastValidCaccId; }
		}

		protected override DataRow entry
		{
			get { return m_clientInfo; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The typed code as it is looked up: trimmed and upper case.
		/// </summary>
		public string getFormattedClientAccCode()
		{
			return this.Text.Trim().ToUpper();
		}

		/// <summary>
		/// The account of code a_code, or null.
		/// </summary>
		public DataRow retrieveClientInfo(string a_code)
		{
			if (Library.isEmpty(a_code))
			{
				return null;
			}
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("client_acc_code", a_code);
			if (this.activeOnly)
			{
				l_conditions.addParameter("status", "A");
			}
			return retrieveRow("TextBoxClient.GetClientAcc", l_conditions);
		}

		/// <summary>
		/// The account of the code in the box: the one taken when the text is still its code,
		/// else looked up afresh; null for an empty or unknown code.
		/// </summary>
		public DataRow findClientInfo()
		{
			string l_code = getFormattedClientAccCode();
			if (m_clientInfo != null && Library.toString(m_clientInfo["client_acc_code"]) == l_code)
			{
				return m_clientInfo;
			}
			return retrieveClientInfo(l_code);
		}

		/// <summary>
		/// Lets the user pick one of the active accounts (status A) from a list (the named query
		/// Lookup.CLIENT_ACC_CODE); the code picked goes in the box. The account row picked, or
		/// null when the list is closed without a choice.
		/// </summary>
		public DataRow showActiveClientList()
		{
			UILookup l_lookup = new UILookup();
			l_lookup.setLookupID("CLIENT_ACC_CODE");
			l_lookup.activeOnly = true;
			l_lookup.m_primaryKeys = new string[] { "client_acc_code" };
			l_lookup.m_names = new string[] { "client_acc_code", "client_acc_name" };
			l_lookup.m_captions = new string[] { ClientInfo.msg("Cacc"), ClientInfo.msg("Name") };
			if (l_lookup.showLookup(new object[] { this.FindForm() }) == null)
			{
				return null;
			}
			DataRow l_row = l_lookup.getSelectedRow();
			this.Text = Library.toString(l_row["client_acc_code"]);
			return l_row;
		}

		/// <summary>
		/// Puts a_code in the box and takes its account (no Callback).
		/// </summary>
		public void setClientAccCode(string a_code)
		{
			this.Text = (a_code == null) ? "" : a_code.Trim().ToUpper();
			setClientInfo(findClientInfo());
		}

		/// <summary>
		/// Empties the box and drops the account taken.
		/// </summary>
		public void clearText()
		{
			this.Text = "";
			setClientInfo(null);
		}

		/// <summary>
		/// Takes a_row as the account: name on labelName, id as lastValidCaccId; raises
		/// ValidatedValueChanged when the id changes.
		/// </summary>
		private void setClientInfo(DataRow a_row)
		{
			string l_old = m_lastValidCaccId;
			m_clientInfo = a_row;
			m_lastValidCaccId = (a_row == null) ? null : Library.toString(a_row["client_acc_id"]);
			if (this.labelName != null)
			{
				this.labelName.Text = (a_row == null || !a_row.Table.Columns.Contains("name")) ? "" : Library.toString(a_row["name"]);
			}
			if (l_old != m_lastValidCaccId)
			{
				OnValidatedValueChanged(EventArgs.Empty);
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			DataRow l_row = findClientInfo();
			setClientInfo(l_row);
			if (l_row == null && this.Text.Trim().Length > 0 && this.fieldValidation)
			{
				e.Cancel = true;
			}
			else
			{
				this.Text = getFormattedClientAccCode();
			}
			base.OnValidating(e);
		}

		#endregion
	}
}
