using System;

namespace lib.margin.data
{
	/// <summary>
	/// The base of the margin inputs of an account that a margin data provider gives; each margin model adds its fields.
	/// </summary>
	[Serializable]
	public class MarginInputBase
	{
	}
}
