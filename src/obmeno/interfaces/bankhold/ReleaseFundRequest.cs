using System;

namespace obmeno.interfaces.bankhold
{
	/// <summary>
	/// The base of the bank interfaces' fund release requests; each bank's request adds its fields.
	/// </summary>
	[Serializable]
	public class ReleaseFundRequest
	{
	}
}
