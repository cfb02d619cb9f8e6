using System;


namespace obmeno.order
{
	/// <summary>
	/// A bond order as it is entered, handed to ViewBondConfirmation.setOrder for the confirmation list.
	/// </summary>
	[Serializable]
	public class BondInputInfo
	{
	}
}
