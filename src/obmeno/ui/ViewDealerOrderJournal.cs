using lib.app;
using lib.app.ui;
using lib.common;
using lib.data;
using lib.msg;
using lib.ui;
using lib.ui.data;
using lib.ui.form;
using mng.data;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewDealerOrderJournal</b> is the control for the screen maintenance 
	/// of the Dealer Order Journal.
	/// </summary>
	public class ViewDealerOrderJournal : ViewOrderJournal
	{
	}
}
