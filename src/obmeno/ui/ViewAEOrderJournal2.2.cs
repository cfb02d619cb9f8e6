/*
 * An order journal view with an empty constructor; it inherits all of its behaviour from
 * ViewOrderJournal2.
 */
namespace obmeno.ui
{
    public class ViewAEOrderJournal2 : ViewOrderJournal2
    {
        public ViewAEOrderJournal2()
        {
        }
    }
}
