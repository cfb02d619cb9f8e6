using System;

namespace obmeno.exception
{
	/// <summary>A feed message object was given an object of another kind than it holds.</summary>
	[Serializable]
	public class SoulaceAssertException : Exception
	{
		public SoulaceAssertException()
			: base("SoulaceAssertException")
		{
		}
	}
}
