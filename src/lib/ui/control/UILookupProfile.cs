namespace lib.ui.control
{
	/// <summary>
	/// What a lookup lists: the code table (CodeType), its code and name columns, and the popup
	/// that shows it in full.
	/// </summary>
	public class UILookupProfile
	{
		public string CodeType;
		public string CodeColumn;
		public string NameColumn;
		public string PopupClassName;
		public string PopupArgument;
		public object Owner;
	}
}
