using System;
using System.Collections;

namespace obmeno.ui.chart.DataProvider
{
	/// <summary>
	/// Keeps each loaded series by its code, so later requests for the code are served from memory.
	/// </summary>
	public class CacheDataManagerBase : DataManagerBase
	{
		private Hashtable htCache = new Hashtable();

		/// <summary>
		/// The cached series of Code limited to its latest Count bars, or null when Code was never
		/// loaded.
		/// </summary>
		public override IDataProvider GetData(string Code, int Count)
		{
			CommonDataProvider l_cdp = (CommonDataProvider)htCache[Code];
			if (l_cdp == null)
			{
				return null;
			}
			int l_first = Math.Max(0, l_cdp.Count - Count);
			CommonDataProvider l_result = new CommonDataProvider(this, cut(l_cdp.DATE, l_first), cut(l_cdp.OPEN, l_first), cut(l_cdp.HIGH, l_first), cut(l_cdp.LOW, l_first), cut(l_cdp.CLOSE, l_first));
			l_result.BarType = l_cdp.BarType;
			l_result.Weight = l_cdp.Weight;
			return l_result;
		}

		/// <summary>
		/// Names a freshly loaded series after its code and keeps it in the cache.
		/// </summary>
		public virtual void SetStrings(CommonDataProvider cdp, string Code)
		{
			htCache[Code] = cdp;
		}

		private static T[] cut<T>(T[] a_data, int a_first)
		{
			T[] l_result = new T[a_data.Length - a_first];
			Array.Copy(a_data, a_first, l_result, 0, l_result.Length);
			return l_result;
		}
	}
}
