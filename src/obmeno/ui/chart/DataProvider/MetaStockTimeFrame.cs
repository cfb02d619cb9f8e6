namespace obmeno.ui.chart.DataProvider
{
	/// <summary>
	/// Time frame byte of a master-file record: the letter the file stores.
	/// </summary>
	public enum MetaStockTimeFrame : byte
	{
		Intraday = (byte)'I',
		Daily = (byte)'D',
		Weekly = (byte)'W',
		Monthly = (byte)'M'
	}
}
