namespace lib.ui.control
{
	/// <summary>
	/// The root element of a themed control: DormeliaClass names the theme class whose colours and fonts
	/// the control takes ("control" for the plain panels).
	/// </summary>
	public class UIRootElement
	{
		public string DormeliaClass { get; set; }
	}
}
