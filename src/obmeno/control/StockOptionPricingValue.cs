using System;
using System.Globalization;

namespace obmeno.control
{
	/// <summary>
	/// The result of an option pricing (an implied volatility ...): the value, or "failed" when it could not be found.
	/// </summary>
	public class StockOptionPricingValue
	{
		public const string FAILED = "failed";

		private readonly string m_result;
		private readonly double m_value;

		public StockOptionPricingValue(double a_value)
		{
			m_value = a_value;
			m_result = double.IsNaN(a_value) || double.IsInfinity(a_value) ? FAILED : "ok";
		}

		/// <summary>"failed" when no value was found, else "ok".</summary>
		public string getResult()
		{
			return m_result;
		}

		/// <summary>The value as invariant text ("" when failed).</summary>
		public string getResultDouble()
		{
			return m_result == FAILED ? "" : m_value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
