using System;

namespace lib.util
{
	/// <summary>
	/// Names shared across the upload screens: FILTER_EXECTRADE is the app setting (App.config
	/// appSettings) that holds the folder the executed-trade file dialog starts in.
	/// </summary>
	public class MTSGlobals
	{
		public const string FILTER_EXECTRADE = "FILTER_EXECTRADE";
	}
}
