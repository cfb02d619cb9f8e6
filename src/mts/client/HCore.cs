using System;

namespace mts.client
{
	/// <summary>
	/// The entity ids that views share through their UICC.
	/// </summary>
	public class HCore
	{
		public class ids
		{
			public const string note_id = "note_id";
		}
	}
}
