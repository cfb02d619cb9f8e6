using System;

namespace lib.data
{
	/// <summary>
	/// Parameters that go into the SQL text of a query rather than into its conditions; the screens
	/// hand one to initRetreiveCondition beside the condition row.
	/// </summary>
	[Serializable]
	public class SqlParameterRow : ParameterRow
	{
	}
}
