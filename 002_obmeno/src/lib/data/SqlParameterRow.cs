using System;

namespace lib.data
{
	/// <summary>
	/// Parameters that a named query takes into its SQL text itself (beside the conditions of its
	/// ParameterRow); callers that have none pass null.
	/// </summary>
	[Serializable]
	public class SqlParameterRow : ParameterRow
	{
	}
}
