// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Data): marks a property whose
// value (a dictionary, or an object with fields of its own) supplies further fields of the same row.
using System;

namespace Dapfor.Net.Data
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class CompositeFieldAttribute : Attribute
	{
	}
}
