using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.ui.control;

namespace obmeno.control
{
	/// <summary>
	/// What the code boxes (client account, client group, client order group, product) share: the code
	/// typed in upper case is looked up on leaving by a named query (retrieveRow); ValidatedValueChanged
	/// tells when the row taken changes, isValueModified whether the code differs from the one at focus,
	/// and the Callback is called after the user has entered a code that was found.
	/// </summary>
	public class TextBoxCodeLookup : UITextBox
	{
		#region Delegates

		public delegate void CallbackDelegate();

		#endregion

		#region Fields

		private string m_oldText = null;

		#endregion

		#region Events

		public event EventHandler ValidatedValueChanged;

		#endregion

		#region Constructors

		public TextBoxCodeLookup()
			: base()
		{
			this.CharacterCasing = CharacterCasing.Upper;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Called once the user has entered a code (the box validated).
		/// </summary>
		[DefaultValue(null)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CallbackDelegate Callback { get; set; }

		/// <summary>
		/// The row of the code entered; null when none was found.
		/// </summary>
		protected virtual DataRow entry
		{
			get { return null; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The first row the named query a_query gives for a_conditions, or null.
		/// </summary>
		protected static DataRow retrieveRow(string a_query, ParameterRow a_conditions)
		{
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable(a_query, a_conditions);
			return (l_table == null || l_table.Rows.Count == 0) ? null : l_table.Rows[0];
		}

		public void updateOldValue()
		{
			m_oldText = this.Text;
		}

		/// <summary>
		/// The code differs from the one at focus (or at the last updateOldValue).
		/// </summary>
		public bool isValueModified()
		{
			return m_oldText != this.Text;
		}

		protected virtual void OnValidatedValueChanged(EventArgs e)
		{
			EventHandler l_handler = this.ValidatedValueChanged;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			updateOldValue();
			base.OnEnter(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			if (this.Callback != null && this.entry != null)
			{
				this.Callback();
			}
		}

		#endregion
	}
}
