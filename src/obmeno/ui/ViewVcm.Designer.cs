namespace obmeno.ui
{
	// The designer half of ViewVcm: the handler types of its events, declared nowhere in the source.
	public partial class ViewVcm
	{
		public delegate void VcmEventHandler(object sender, VcmEventArgs e);

		public delegate void ContextMenuFunctionEventHandler(object sender, ContextMenuFunctionEventArgs e);
	}
}
