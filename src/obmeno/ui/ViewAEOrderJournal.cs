/*
 * Subclasses the order journal view and passes the string "AE" to its base constructor.
 */
namespace obmeno.ui
{
    using System.Runtime.CompilerServices;

    public class ViewAEOrderJournal : ViewOrderJournal
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewAEOrderJournal() : base("AE")
        {
        }
    }
}
