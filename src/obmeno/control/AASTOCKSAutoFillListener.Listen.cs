namespace obmeno.control
{
	public partial class AASTOCKSAutoFillListener
	{
		/// <summary>After the quote tool went away: forgets its socket and takes the next connection.</summary>
		private void restartListen(object a_state)
		{
			socket = null;
			msgReader = null;
			if (listener != null)
			{
				listener.startListening();
			}
		}
	}
}
