using System;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Call/put flags of a warrant or CBBC row (MKDataGeneralInfoFeeder.CpFlag).
	/// </summary>
	public class WrntData
	{
		public const string CallWrnt = "C";
		public const string PutWrnt = "P";
		public const string BullCbbc = "BULL";
		public const string BearCbbc = "BEAR";
	}
}
