using System;

namespace lib.common
{
	/// <summary>
	/// The level of a log entry.
	/// </summary>
	public enum Level
	{
		DEBUG,
		INFO,
		WARN,
		ERROR
	}
}
