using System;

namespace lib.core
{
	/// <summary>The arguments of an event that hands over one value (the settings that changed ...).</summary>
	public class DataEventArgs<T> : EventArgs
	{
		public readonly T Data;

		public DataEventArgs(T a_data)
		{
			Data = a_data;
		}
	}
}
