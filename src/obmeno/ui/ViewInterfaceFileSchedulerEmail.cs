/*
 * Derives from ViewInterfaceFileEmail and adds only a constructor that chains to the base, so it
 * behaves as that class does.
 */
using lib.common;
using lib.ui.appform;
using lib.ui.appform.scheduler;
using lib.ui.appform.util;
using lib.ui.idx;
using System.Windows.Forms;
using lib.client;

namespace obmeno.ui
{
    public class ViewInterfaceFileSchedulerEmail : ViewInterfaceFileEmail
    {
        public ViewInterfaceFileSchedulerEmail()
            : base()
        {
        }
    }
}
