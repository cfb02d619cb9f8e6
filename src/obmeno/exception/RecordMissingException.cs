using System;

namespace obmeno.exception
{
	/// <summary>A feed message table holds no entry at the position asked for.</summary>
	[Serializable]
	public class RecordMissingException : Exception
	{
		public RecordMissingException()
			: base("RecordMissingException")
		{
		}
	}
}
