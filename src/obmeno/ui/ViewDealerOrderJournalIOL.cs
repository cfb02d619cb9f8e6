/*
 * Adds nothing to ViewOrderJournal; all behaviour is inherited.
 */
#pragma warning disable 1591

namespace obmeno.ui
{
	public class ViewDealerOrderJournalIOL : ViewOrderJournal
	{
	}
}
#pragma warning restore 1591
