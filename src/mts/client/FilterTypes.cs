using System;

namespace mts.client
{
	/// <summary>
	/// How a grid's streaming filter was chosen: by check boxes or by a command.
	/// </summary>
	public class FilterTypes
	{
		public const string CHECKBOX = "CHECKBOX";
		public const string COMMAND = "COMMAND";
	}
}
