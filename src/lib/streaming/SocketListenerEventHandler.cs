namespace lib.streaming
{
	public delegate void SocketListenerEventHandler(object sender, SocketListenerEventArgs e);
}
