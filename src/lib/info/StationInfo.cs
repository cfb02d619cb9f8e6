using System;

namespace lib.info
{
	/// <summary>
	/// The client station a session logs in from: its code and its address.
	/// </summary>
	[Serializable()]
	public class StationInfo
	{
		public string station;
		public string ip;
	}
}
