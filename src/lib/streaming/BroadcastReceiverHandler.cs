namespace lib.streaming
{
	/// <summary>A handler registered on the shared receiver (BroadcastReceiver.Instance).</summary>
	public delegate void BroadcastReceiverHandler(BroadcastReceiverEventArgs e);
}
