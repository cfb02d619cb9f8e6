/*
 * Derives from ViewInterfaceFile and adds only a constructor that chains to the base, a private
 * InitializeComponent, and a Dispose that forwards to the base class.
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
    public class ViewInterfaceFileScheduler : ViewInterfaceFile
    {
        public ViewInterfaceFileScheduler()
            : base()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
