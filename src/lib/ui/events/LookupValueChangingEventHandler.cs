namespace lib.ui.events
{
	public delegate void LookupValueChangingEventHandler(object sender, LookupValueChangingEventArgs e);
}
