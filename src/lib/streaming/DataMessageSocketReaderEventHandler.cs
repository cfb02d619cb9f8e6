namespace lib.streaming
{
	public delegate void DataMessageSocketReaderEventHandler(object sender, DataMessageSocketReaderEventArgs e);
}
