namespace obmeno.ui
{
	/// <summary>
	/// Told when the role a screen acts in changes.
	/// </summary>
	public interface IRoleChangeListener
	{
		void roleChanged(string a_role);
	}
}
