using System;

namespace lib.ui.control
{
	/// <summary>A box for a code of a lookup, showing the code's description when left (a UILookupTextBox).</summary>
	public class UOPLookupCode : UILookupTextBox
	{
	}
}
