namespace lib.ui.events
{
	public delegate void LookupValueChangedEventHandler(object sender, LookupValueChangedEventArgs e);
}
