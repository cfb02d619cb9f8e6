using System.Windows.Forms;

namespace obmeno.ui
{
	public partial class ViewExecutedOrderInput
	{
		#region Components
		private System.ComponentModel.IContainer components = null;
		private lib.msg.MMsg mmsg = new lib.msg.MMsg();
		private RadioButton radioSO;
		private ComboBox cmbExch;
		private TextBox mtxt_caccode;
		private CheckBox cbEnableTradeDate;
		private GroupBox cbgpTradeDate;
		private lib.ui.control.UITextBox txtTradeDate;
		private DateTimePicker dbcpTradeTime;
		private lib.ui.control.UITextBox txtTradeTime;
		#endregion
	}
}
