namespace lib.streaming
{
	/// <summary>A message a CalnoDorMessageSocketReader received.</summary>
	public class CalnoDorMessageSocketReaderEventArgs : DataMessageSocketReaderEventArgs
	{
		public CalnoDorMessageSocketReaderEventArgs(int a_subject, byte[] a_content)
			: base(a_subject, a_content)
		{
		}
	}
}
