using System;

namespace obmeno.ui.mkdata
{
	public partial class ViewMarketDataIndexBar
	{
		/// <summary>The window handle that SetWindowPos takes to put a window above all others.</summary>
		private static readonly IntPtr HWND_TOPMOST;

		private obmeno.common.ui.UIMenuPanel uiMenu1;
	}
}
