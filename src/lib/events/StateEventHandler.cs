namespace lib.events
{
	public delegate void StateEventHandler(object sender, StateEventArgs e);
}
