using System.ComponentModel;
using System.Data;

namespace lib.ui.events
{
	/// <summary>
	/// A lookup control checks its value before leaving: the row found for it, the held lookup
	/// value and the typed text. Cancel keeps the focus in the control.
	/// </summary>
	public class LookupValueValidatingEventArgs : CancelEventArgs
	{
		public LookupValueValidatingEventArgs(DataRow a_selectedRow, object a_lookupValue, string a_text)
		{
			this.selectedRow = a_selectedRow;
			this.lookupValue = a_lookupValue;
			this.text = a_text;
		}

		public DataRow selectedRow { get; private set; }

		public object lookupValue { get; private set; }

		public string text { get; private set; }
	}
}
