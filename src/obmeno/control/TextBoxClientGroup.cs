using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.data;
using lib.ui.control;
using lib.util;

using lib.info;

namespace obmeno.control
{
	/// <summary>
	/// Client group code box. On leaving, the typed code (trimmed, upper case) is looked up by the
	/// named query TextBoxClientGroup.GetClientGroup (condition client_group_code); a code that is no
	/// group is tried as one of the user's client group shortcut keys. The group found is
	/// clientGroupInfo and its name goes to labelName; the Callback is called after the user has
	/// entered a group.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class TextBoxClientGroup : TextBoxCodeLookup
	{
		#region Fields

		private DataRow m_clientGroupInfo = null;

		#endregion

		#region Constructors

		public TextBoxClientGroup()
			: base()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The label that shows the group name.
		/// </summary>
		[DefaultValue(null)]
		public Label labelName { get; set; }

		/// <summary>
		/// The group row taken last (client_group_code, name); null when none is.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataRow clientGroupInfo
		{
			get { return m_clientGroupInfo; }
		}

		protected override DataRow entry
		{
			get { return m_clientGroupInfo; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The group of code a_code, else of the shortcut key a_code; null for neither.
		/// </summary>
		public DataRow retrieveClientGroupInfo(string a_code)
		{
			if (Library.isEmpty(a_code))
			{
				return null;
			}
			DataRow l_row = retrieveByCode(a_code);
			if (l_row == null)
			{
				string l_code = obmeno.info.MTSClientInfo.getClientGroupShortcut(a_code);
				l_row = Library.isEmpty(l_code) ? null : retrieveByCode(l_code);
			}
			return l_row;
		}

		private static DataRow retrieveByCode(string a_code)
		{
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("client_group_code", a_code);
			return retrieveRow("TextBoxClientGroup.GetClientGroup", l_conditions);
		}

		/// <summary>
		/// Empties the box and drops the group taken.
		/// </summary>
		public void clearText()
		{
			this.Text = "";
			setClientGroupInfo(null);
		}

		private void setClientGroupInfo(DataRow a_row)
		{
			m_clientGroupInfo = a_row;
			if (this.labelName != null)
			{
				this.labelName.Text = (a_row == null) ? "" : Library.toString(a_row["name"]);
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			DataRow l_row = retrieveClientGroupInfo(this.Text.Trim().ToUpper());
			setClientGroupInfo(l_row);
			if (l_row == null && this.Text.Trim().Length > 0)
			{
				e.Cancel = true;
			}
			else if (l_row != null)
			{
				this.Text = Library.toString(l_row["client_group_code"]);
			}
			base.OnValidating(e);
		}

		#endregion
	}
}
