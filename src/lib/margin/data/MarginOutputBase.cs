using System;

namespace lib.margin.data
{
	/// <summary>
	/// The base of the margin figures of an account that a margin model computes (the portfolio pages' getMarginOutput); each margin model adds its fields.
	/// </summary>
	[Serializable]
	public class MarginOutputBase
	{
	}
}
