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
	/// Client order group code box (the group whose accounts share an allocated order). On
	/// leaving, the typed code (trimmed, upper case) is looked up by the named query
	/// TextBoxClientOrderGroup.GetClientOrderGroup (condition client_group_code); the group found is
	/// clientOrderGroupInfo and its code stays as the box's Value. ValidatedValueChanged tells when
	/// the group taken changes, isValueModified whether the code differs from the one at focus, and
	/// the Callback is called after the user has entered a group.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class TextBoxClientOrderGroup : TextBoxCodeLookup
	{
		#region Fields

		private DataRow m_clientOrderGroupInfo = null;

		#endregion

		#region Constructors

		public TextBoxClientOrderGroup()
			: base()
		{
			updateOldValue();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The group row taken last (client_group_code, name); null when none is.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataRow clientOrderGroupInfo
		{
			get { return m_clientOrderGroupInfo; }
		}

		protected override DataRow entry
		{
			get { return m_clientOrderGroupInfo; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The group of code a_code, or null.
		/// </summary>
		public DataRow retrieveClientOrderGroupInfo(string a_code)
		{
			if (Library.isEmpty(a_code))
			{
				return null;
			}
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("client_group_code", a_code);
			return retrieveRow("TextBoxClientOrderGroup.GetClientOrderGroup", l_conditions);
		}

		/// <summary>
		/// Puts a_code in the box and takes its group (no Callback).
		/// </summary>
		public void setClientOrderGroupCode(string a_code)
		{
			this.Text = (a_code == null) ? "" : a_code.Trim().ToUpper();
			setClientOrderGroupInfo(retrieveClientOrderGroupInfo(this.Text));
			updateOldValue();
		}

		/// <summary>
		/// Takes a_row as the group; raises ValidatedValueChanged when the group changes.
		/// </summary>
		private void setClientOrderGroupInfo(DataRow a_row)
		{
			string l_old = (m_clientOrderGroupInfo == null) ? null : Library.toString(m_clientOrderGroupInfo["client_group_code"]);
			m_clientOrderGroupInfo = a_row;
			string l_new = (a_row == null) ? null : Library.toString(a_row["client_group_code"]);
			if (l_old != l_new)
			{
				OnValidatedValueChanged(EventArgs.Empty);
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			this.Text = this.Text.Trim().ToUpper();
			DataRow l_row = retrieveClientOrderGroupInfo(this.Text);
			if (l_row == null && this.Text.Length > 0)
			{
				e.Cancel = true;
			}
			else
			{
				setClientOrderGroupInfo(l_row);
			}
			base.OnValidating(e);
		}

		#endregion
	}
}
