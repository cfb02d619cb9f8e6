using System;

namespace obmeno.ui
{
	/// <summary>
	/// ViewTradeJournalSetting, its designer half: the container its Dispose releases.
	/// </summary>
	public partial class ViewTradeJournalSetting
	{
		private System.ComponentModel.IContainer components = null;
	}
}
