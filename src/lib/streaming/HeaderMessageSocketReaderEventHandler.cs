namespace lib.streaming
{
	public delegate void HeaderMessageSocketReaderEventHandler(object sender, HeaderMessageSocketReaderEventArgs e);
}
