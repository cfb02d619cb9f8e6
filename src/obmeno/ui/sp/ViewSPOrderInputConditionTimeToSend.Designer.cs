namespace obmeno.ui.sp
{
	partial class ViewSPOrderInputConditionTimeToSend
	{
		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.chkFollowGlobalOrderPeriod = new lib.ui.control.UICheckBox();
			this.lblReleaseTime = new lib.ui.control.UILabel();
			this.txtReleaseTime = new lib.ui.control.UITextBox();
			this.lblExpireTime = new lib.ui.control.UILabel();
			this.txtExpireTime = new obmeno.ui.sp.SPNumericBox();
			this.SuspendLayout();
			// 
			// chkFollowGlobalOrderPeriod
			// 
			this.chkFollowGlobalOrderPeriod.Location = new System.Drawing.Point(3, 3);
			this.chkFollowGlobalOrderPeriod.Name = "chkFollowGlobalOrderPeriod";
			this.chkFollowGlobalOrderPeriod.Size = new System.Drawing.Size(150, 21);
			this.chkFollowGlobalOrderPeriod.Text = "=SP.Condition.FollowGlobalOrderPeriod";
			// 
			// lblReleaseTime
			// 
			this.lblReleaseTime.Location = new System.Drawing.Point(3, 27);
			this.lblReleaseTime.Name = "lblReleaseTime";
			this.lblReleaseTime.Size = new System.Drawing.Size(150, 21);
			this.lblReleaseTime.Text = "=SP.Condition.ReleaseTime";
			// 
			// txtReleaseTime
			// 
			this.txtReleaseTime.Location = new System.Drawing.Point(3, 51);
			this.txtReleaseTime.Name = "txtReleaseTime";
			this.txtReleaseTime.Size = new System.Drawing.Size(150, 21);
			// 
			// lblExpireTime
			// 
			this.lblExpireTime.Location = new System.Drawing.Point(3, 75);
			this.lblExpireTime.Name = "lblExpireTime";
			this.lblExpireTime.Size = new System.Drawing.Size(150, 21);
			this.lblExpireTime.Text = "=SP.Condition.ExpireTime";
			// 
			// txtExpireTime
			// 
			this.txtExpireTime.Location = new System.Drawing.Point(3, 99);
			this.txtExpireTime.Name = "txtExpireTime";
			this.txtExpireTime.Size = new System.Drawing.Size(150, 21);
			this.Load += new System.EventHandler(this.ViewSPOrderInputConditionTimeToSend_Load);
			// 
			// ViewSPOrderInputConditionTimeToSend
			// 
			this.Controls.Add(this.txtExpireTime);
			this.Controls.Add(this.lblExpireTime);
			this.Controls.Add(this.txtReleaseTime);
			this.Controls.Add(this.lblReleaseTime);
			this.Controls.Add(this.chkFollowGlobalOrderPeriod);
			this.Name = "ViewSPOrderInputConditionTimeToSend";
			this.Size = new System.Drawing.Size(160, 123);
			this.ResumeLayout(false);
		}
		#endregion

		internal lib.ui.control.UICheckBox chkFollowGlobalOrderPeriod;
		private lib.ui.control.UILabel lblReleaseTime;
		internal lib.ui.control.UITextBox txtReleaseTime;
		private lib.ui.control.UILabel lblExpireTime;
		internal obmeno.ui.sp.SPNumericBox txtExpireTime;
	}
}
