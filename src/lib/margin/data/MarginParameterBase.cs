using System;

namespace lib.margin.data
{
	/// <summary>
	/// The base of the margin parameters that a margin data provider is asked with; each margin model adds its fields.
	/// </summary>
	[Serializable]
	public class MarginParameterBase
	{
	}
}
