using System;

namespace obmeno.ui
{
	/// <summary>
	/// Raised when an order input returns a price warning (PriceWarningReturned); the handlers
	/// read nothing from it yet.
	/// </summary>
	public class PriceWarningEventArgs : EventArgs
	{
	}
}
