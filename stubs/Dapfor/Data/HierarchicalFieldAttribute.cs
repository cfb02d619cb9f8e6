// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Data): marks a property of a
// row object whose value (a list of row objects) the grid shows as child rows under that row.
using System;

namespace Dapfor.Net.Data
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class HierarchicalFieldAttribute : Attribute
	{
	}
}
