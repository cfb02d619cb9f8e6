namespace lib.ui.events
{
	public delegate void LookupValueValidatingEventHandler(object sender, LookupValueValidatingEventArgs e);
}
