namespace obmeno.ui.sp.client.WELLETO
{
	// The designer half of ViewSPOrderInputConditionBullBearWELLETO: its designer fields.
	public partial class ViewSPOrderInputConditionBullBearWELLETO
	{
		private System.ComponentModel.IContainer components = null;
		private lib.ui.control.UIGroupBox gbTimeToSend = new lib.ui.control.UIGroupBox();
	}
}
