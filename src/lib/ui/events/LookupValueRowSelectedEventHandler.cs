namespace lib.ui.events
{
	public delegate void LookupValueRowSelectedEventHandler(object sender, obmeno.control.LookupValueRowSelectedEventArgs e);
}
