using System.Data;
using lib.data;

namespace lib.dal
{
	/// <summary>
	/// Reads the rows of a lookup that is bound to a data source of its own (UILookup.uiBind),
	/// a_parameter holding the lookup's fixed parameters.
	/// </summary>
	public delegate DataTable UILookupDataHandler(UILookup a_lookup, ParameterRow a_parameter);
}
