using System;
using System.Data;

namespace lib.ui.events
{
	/// <summary>
	/// A lookup asks for its list: the handler puts the table in Result and sets IsDone, either
	/// at once or later from a callback.
	/// </summary>
	public class LookupDataEventArgs : EventArgs
	{
		public DataTable Result { get; set; }

		public bool IsDone { get; set; }
	}
}
