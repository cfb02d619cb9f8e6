using System;

namespace lib.ui.events
{
	/// <summary>What a lookup appends to its query: AppendCondition names it (UILookupObject.APPEND_CONDITION_*).</summary>
	public class LookupConditionEventArgs : EventArgs
	{
		public int AppendCondition { get; set; }
	}
}
