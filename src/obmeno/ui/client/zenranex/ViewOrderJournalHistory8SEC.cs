/*
 * Order journal view that adds nothing to ViewOrderJournal. Its only constructor calls the
 * parameterless base constructor, so all behaviour is inherited.
 */
using lib.ccy;
using lib.client;
using lib.message;
using lib.ui.appform;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using Dapfor.Net.Util;

using CommonLib;
using AppLib = CommonLib;
using obmeno.common;

namespace obmeno.ui.client.zenranex
{
	public class ViewOrderJournalHistory8SEC : ViewOrderJournal
	{
		public ViewOrderJournalHistory8SEC()
			: base()
		{
		}
	}
}
