/*
 * Subclasses ViewInterfaceFileSchedulerEmail with only a parameterless constructor, so all
 * behaviour comes from the base class.
 */
using obmeno.ui.client;

namespace obmeno.ui.client
{
	public class ViewInterfaceFileSchedulerMIDENO : ViewInterfaceFileSchedulerEmail
	{
        public ViewInterfaceFileSchedulerMIDENO()
		{
		}
	}
}
