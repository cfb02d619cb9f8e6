// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Formats): gives a row object's
// field the .NET format string its cells show the value in (Cell.Text applies it).
using System;

namespace Dapfor.Net.Formats
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class FormatAttribute : Attribute
	{
		public FormatAttribute(string a_format)
		{
			Format = a_format;
		}

		/// <summary>The format string, as IFormattable.ToString takes it.</summary>
		public string Format { get; }
	}
}
