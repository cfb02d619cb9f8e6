namespace obmeno.control
{
	/// <summary>
	/// The click-to-trade action of a quote panel that holds the order input; NONE while no action
	/// holds it.
	/// </summary>
	public enum OrderInputShortCutAction
	{
		NONE
	}
}
