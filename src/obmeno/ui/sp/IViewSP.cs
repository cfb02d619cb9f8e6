using System;

namespace obmeno.ui.sp
{
	/// <summary>
	/// Marks a screen of the futures and options (SP) terminal.
	/// </summary>
	public interface IViewSP
	{
	}
}
