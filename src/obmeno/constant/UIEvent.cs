
namespace obmeno.constant
{
	/// <summary>
	/// An event a view hands to its owner: the view it comes from and its type.
	/// </summary>
	public class UIEvent
	{
		public const string SELECTION_CHANGED = "SELECTION_CHANGED";
		public const string CONTEXT_MENU_POPUP = "CONTEXT_MENU_POPUP";

		public UIEvent(object a_source, string a_type)
		{
			this.source = a_source;
			this.type = a_type;
		}

		public object source { get; private set; }

		public string type { get; private set; }
	}
}
