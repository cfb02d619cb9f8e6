using System;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Constants of the market data screens.
	/// </summary>
	public class OBMENOConst
	{
		#region Nominal fading

		/// <summary>Steps of a nominal price label's colour fade (NominalFadingTimer).</summary>
		public const int NOMINAL_FADE_LEVEL = 10;

		/// <summary>Milliseconds between two steps of the fade.</summary>
		public const int NOMINAL_FADE_INTERVAL = 100;

		#endregion

		#region Derivative types

		/// <summary>Type codes of a derivative row (MKDataDerivative2Feeder.Type) for bull/bear contracts and their issue.</summary>
		public const string BBBullBear = "BullBear";
		public const string BBIssue = "Issue";

		#endregion
	}
}
