namespace obmeno.ui.sp.client.WELLETO
{
	// The designer half of ViewSPOrderInputConditionOCOYXSHF: its designer fields.
	public partial class ViewSPOrderInputConditionOCOYXSHF
	{
		private System.ComponentModel.IContainer components = null;
		private lib.ui.control.UIGroupBox gbOCO = new lib.ui.control.UIGroupBox();
	}
}
