namespace obmeno.ui.client {
    public partial class WELREVIAViewClientBOSPromotion {

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		#endregion
	}
}
