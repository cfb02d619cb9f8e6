using System;

namespace lib.service
{
	/// <summary>
	/// The warnings that a price check (ITradingEngine.checkPriceSpread) finds for a price: out of the
	/// allowed spread range, too far from the nominal price (in spreads or in percent), or no nominal.
	/// </summary>
	[Serializable]
	public class PriceWarning
	{
		public bool rangeWarning;
		public bool nominalWarning;
		public bool nominalPercentWarning;
		public bool noNominalWarning;
	}
}
