namespace lib.ui.dockpanel.core
{
	/// <summary>Why a grid row is being formatted.</summary>
	public enum ActionType
	{
		DataLoading,
		DataUpdating
	}
}
