using System;

namespace obmeno.pricefeed
{
	/// <summary>
	/// The volatility control mechanism (VCM) stream: its broadcasts have the action VCM_TOPIC and carry
	/// one CSV line (KEY=value pairs) of a product's VCM trigger.
	/// </summary>
	public class VCM
	{
		public const string VCM_TOPIC = "VCM";

		/// <summary>The filter value that lets the VCM triggers of every product through.</summary>
		public const string VCM_FILTER_ALL = "*";
	}
}
