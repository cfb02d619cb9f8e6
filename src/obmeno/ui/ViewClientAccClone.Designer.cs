namespace obmeno.ui
{
	// The designer half of ViewClientAccClone: the declarations of its controls, stripped; InitializeComponent places them.
	public partial class ViewClientAccClone
	{
		private System.ComponentModel.IContainer components = null;
		private lib.ui.control.UILabel lblCloneInvestor = new lib.ui.control.UILabel();
		private lib.ui.control.UILabel lblClonePartId = new lib.ui.control.UILabel();
		private lib.ui.control.UILabel lblCloneClientAcc = new lib.ui.control.UILabel();
		private lib.ui.control.UITextBox txtCloneInvestor = new lib.ui.control.UITextBox();
		private lib.ui.control.UITextBox txtClonePartId = new lib.ui.control.UITextBox();
		private lib.ui.control.UITextBox txtCloneClientAcc = new lib.ui.control.UITextBox();
		private lib.ui.control.UIButton btnSave = new lib.ui.control.UIButton();
		private lib.ui.control.UIButton btnCancel = new lib.ui.control.UIButton();
		private lib.ui.control.UIPanel pnlInvestor = new lib.ui.control.UIPanel();
		private lib.ui.control.UILabel lblPartId = new lib.ui.control.UILabel();
		private lib.ui.control.UILabel lblClientAcc = new lib.ui.control.UILabel();
		private lib.ui.control.UITextBox txtPartId = new lib.ui.control.UITextBox();
		private lib.ui.control.UITextBox txtClientAcc = new lib.ui.control.UITextBox();
		private lib.ui.control.UICheckBox cbCloneMgnLimit = new lib.ui.control.UICheckBox();
		/// <summary>The account screen the panel was opened from; Cancel closes it.</summary>
		private lib.ui.appform.UIControlFormView m_parent_control_form_view;
	}
}
