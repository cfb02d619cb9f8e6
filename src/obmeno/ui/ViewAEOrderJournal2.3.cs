/*
 * Defines the journal view for orders of type "AE". It adds no members of its own and passes the
 * key "AE" to ViewOrderJournal2 when it is constructed.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Janus.Windows.GridEX;
using ActiveReports.Viewer;
using lib.util;
using lib.info;
using lib.service;
using lib.ui.appform;
using lib.ui.control;
using obmeno.info;
using mts.cache;
using mts.print;

namespace obmeno.ui
{
    public class ViewAEOrderJournal2 : ViewOrderJournal2
	{
		#region "foundation"

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ViewAEOrderJournal2()
            : base("AE")
        {
		}
		#endregion
    }
}
