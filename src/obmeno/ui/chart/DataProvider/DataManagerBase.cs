using System;
using System.IO;

namespace obmeno.ui.chart.DataProvider
{
	/// <summary>
	/// A source of quotes by symbol code.
	/// </summary>
	public abstract class DataManagerBase
	{
		/// <summary>
		/// The latest Count bars of Code.
		/// </summary>
		public abstract IDataProvider GetData(string Code, int Count);

		/// <summary>
		/// Managers that keep quotes in files write them here; the base keeps them only in memory.
		/// </summary>
		public virtual void SaveData(string Symbol, IDataProvider idp, Stream OutStream, DateTime Start, DateTime End, bool Intraday)
		{
		}
	}
}
