namespace lib.ui.defines
{
	/// <summary>
	/// Panel types of UIPanel.PanelType.
	/// </summary>
	public class UIPanelConst
	{
		/// <summary>
		/// A plain panel with no layout of its own.
		/// </summary>
		public const int TYPE_NONE = 0;
	}
}
