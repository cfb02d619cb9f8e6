using System.Data;

namespace lib.info
{
	/// <summary>
	/// Every lookup table that the combos read (UIWinCombo.retrieveLookupTable) passes through the processer
	/// named in the setting "LookupTableProcesser" (ClientInfo.lookupTableProcesser) before it is shown; the
	/// product's processer may change the rows. This one leaves them as they are.
	/// </summary>
	public class LookupTableProcesser
	{
		public virtual void processLookupTable(string a_lookup_key, DataTable a_table)
		{
		}

		/// <summary>The table of a lookup read in a language: by default as processLookupTable(a_lookup_key, a_table).</summary>
		public virtual void processLookupTable(string a_language, string a_lookup_key, DataTable a_table)
		{
			processLookupTable(a_lookup_key, a_table);
		}
	}
}
