namespace lib.streaming
{
	public delegate void BroadcastReceiverEventHandler(object sender, BroadcastReceiverEventArgs e);
}
