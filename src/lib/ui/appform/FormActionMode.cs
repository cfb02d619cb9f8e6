using System;

namespace lib.ui.appform
{
	/// <summary>What the input box of a page does with its row.</summary>
	public enum FormActionMode
	{
		Insert,
		Update
	}
}
