using System;
using System.ComponentModel;
using System.Data;

namespace lib.ui.events
{
	/// <summary>
	/// A lookup control is about to take the text typed into it. Handlers may pick the row
	/// (selectedRow), replace the row that will be shown (ChangedRow) or refuse the change
	/// (Cancel).
	/// </summary>
	public class LookupValueChangingEventArgs : CancelEventArgs
	{
		#region Constructors

		public LookupValueChangingEventArgs(object a_lookup, string a_lookupKey, string a_text)
		{
			this.lookup = a_lookup;
			this.lookupKey = a_lookupKey;
			this.text = a_text;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The lookup (its list or popup) the value is looked up in.
		/// </summary>
		public object lookup { get; private set; }

		public string lookupKey { get; private set; }

		/// <summary>
		/// The text typed into the control.
		/// </summary>
		public string text { get; private set; }

		public DataRow selectedRow { get; set; }

		public DataRow ChangedRow { get; set; }

		#endregion
	}
}
