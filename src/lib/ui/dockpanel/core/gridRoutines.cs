namespace lib.ui.dockpanel.core
{
	/// <summary>The grid settings of the administrator profile.</summary>
	public class gridRoutines
	{
		public static readonly gridRoutines admin = new gridRoutines();

		/// <summary>Whether grids size their columns to their contents.</summary>
		public bool autoSizeColumns = true;
	}
}
