using System;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// One saved chart setting: the id of the input it belongs to (e.g. "timeframe", "TA",
	/// "CA_input1_text") and the value shown in it.
	/// </summary>
	public class MDChartSettingValue
	{
		public string inputID { get; set; }

		public string inputValue { get; set; }
	}
}
