namespace lib.service
{
	/// <summary>
	/// The server's key sequences (ServiceNames.SEQ_GENERATOR).
	/// </summary>
	public interface ISeqGenerator
	{
		/// <summary>The next number of the named sequence.</summary>
		long getNextKey(string a_seq_name);
	}
}
