// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Data): marks a property of a
// row object as the field a column of that id shows; Row reads and writes the value through it.
using System;

namespace Dapfor.Net.Data
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class FieldAttribute : Attribute
	{
		public FieldAttribute(string a_id)
		{
			Id = a_id;
		}

		/// <summary>The column id this property feeds.</summary>
		public string Id { get; }
	}
}
