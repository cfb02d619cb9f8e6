namespace lib.ui
{
	/// <summary>
	/// Which cells of a grid the user may edit.
	/// </summary>
	public enum LockMethod
	{
		/// <summary>Every cell of the grid (the grid is not read only).</summary>
		EditAll
	}
}
