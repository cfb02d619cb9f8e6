namespace lib.bizapi
{
	/// <summary>The direction of a monetary transaction, as its one-letter type code: in or out.</summary>
	public enum EnsembleMonetaryTransactionType
	{
		CASH_IN = 'I',
		CASH_OUT = 'O'
	}
}
