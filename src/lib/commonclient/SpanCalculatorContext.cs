namespace lib.commonclient
{
	/// <summary>
	/// The SPAN margin calculator that the client's futures and options pages share, named per client
	/// ("CALCULATOR_" + client code); Reset drops the named one so that the next calculation starts anew.
	/// </summary>
	public class SpanCalculatorContext
	{
		#region fields
		private static SpanCalculatorContext s_current;
		#endregion

		#region properties
		public string CalculatorName
		{
			get;
			private set;
		}

		/// <summary>The calculator in use, null when none is.</summary>
		public static SpanCalculatorContext CurrentCalculator
		{
			get { return s_current; }
		}
		#endregion

		#region methods
		public static void Reset(string a_name)
		{
			if (s_current != null && s_current.CalculatorName == a_name)
			{
				s_current = null;
			}
		}
		#endregion
	}
}
