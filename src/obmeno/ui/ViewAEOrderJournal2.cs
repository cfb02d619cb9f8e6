/*
 * ViewAEOrderJournal2 adds no behaviour of its own: each of its three constructors passes its
 * arguments straight to the matching ViewOrderJournal2 constructor.
 */
using System;

namespace obmeno.ui
{
	/// <summary>Summary description for ViewAEOrderJournal.</summary>
	public class ViewAEOrderJournal2 : ViewOrderJournal2
	{
		public ViewAEOrderJournal2() : base()
		{
		}
		
		public ViewAEOrderJournal2(String a_liteMode) : base(a_liteMode)
		{
		}
		
		public ViewAEOrderJournal2(String a_liteMode, String a_nonStandard) : base(a_liteMode, a_nonStandard)
		{
		}
	}
}
