namespace lib.ui.dockpanel.core
{
	/// <summary>Defaults shared by the docked contents.</summary>
	public class UIDockContentConstants
	{
		public static string fontName = "Tahoma";
	}
}
