namespace lib.ui.control
{
	/// <summary>The choice a lookup held, saved by UILookupObject.SaveAndClearSelected.</summary>
	public class LookupSelectedValue
	{
		public string Code;
		public bool Chosen;
	}
}
