namespace lib.ui.events
{
	public delegate void LookupDataEventHandler(object a_sender, LookupDataEventArgs a_eventArgs);
}
