using System.Collections;

namespace lib.ui.appform
{
	/// <summary>
	/// Data rows kept by an input box for a later action (e.g. the rows to delete when it saves).
	/// </summary>
	public class UIDataRowList
	{
		/// <summary>The rows, in the order they were queued.</summary>
		public readonly ArrayList Values = new ArrayList();
	}
}
