namespace lib.streaming
{
	public delegate void SocketReaderEventHandler(object sender, SocketReaderEventArgs e);
}
