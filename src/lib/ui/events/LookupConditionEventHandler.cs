using System;

namespace lib.ui.events
{
	public delegate void LookupConditionEventHandler(object a_sender, EventArgs a_event, LookupConditionEventArgs a_args);
}
