namespace obmeno.ui.client {
	public partial class BSMARTBOC_ERPSubacc {
	}
}
