using System;

namespace lib.runctrl
{
	/// <summary>
	/// Constants of the run control: the action codes of the broadcast journals.
	/// </summary>
	public class Constant
	{
		/// <summary>Action codes of the IPO journal broadcast.</summary>
		public class ipoALM
		{
			public const string ACT_REFRESH = "REFRESH";
		}
	}
}
