using lib.dapfor.base1.orm;
using lib.ui;
using lib.ui.appform;
using lib.ui.form;
using lib.ui.dataset;

using obmeno.common;
using obmeno.common.db;
using obmeno.common.dataType;

using obmeno.ui.view;
using obmeno.ui.view.msgs;

namespace obmeno.ui {
	/// <summary>
	/// Dealer order journal: the base journal view made as the DEALER journal.
	/// </summary>
	public class ViewDealerOrderJournal2: ViewOrderJournal2 {
		public ViewDealerOrderJournal2() : base("DEALER") {
		}
	}
}
