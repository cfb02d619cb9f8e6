using System;

namespace obmeno.exception
{
	/// <summary>A feed message table is full.</summary>
	[Serializable]
	public class RangeException : Exception
	{
		public RangeException()
			: base("RangeException")
		{
		}
	}
}
