using System;

namespace obmeno.exception
{
	/// <summary>A feed message names a line beyond the most a text message holds.</summary>
	[Serializable]
	public class ArrayOutOfBoundsException : Exception
	{
		public ArrayOutOfBoundsException()
			: base("ArrayOutOfBoundsException")
		{
		}
	}
}
