using System;
using System.Collections.Generic;
using lib.ui.control;
using lib.ui.form;

namespace obmeno.ui.client
{
	public partial class ViewCashMoveWELREVIA
	{
		#region designer fields
		/// <summary>The reason of a deposit and of a withdrawal; the one of the type chosen becomes the movement's remark.</summary>
		protected UITextBox txtDepositRemark = new UITextBox();
		protected UITextBox txtWithdrawRemark = new UITextBox();
		private UILabel lblDepositRemark = new UILabel();
		private UILabel lblWithdrawRemark = new UILabel();
		/// <summary>The toolbar task that withdraws the whole available balance.</summary>
		protected UITaskAction tbWithdrawAll = new UITaskAction();
		#endregion

		/// <summary>Places the reason boxes under the base screen's fields and hooks their events.</summary>
		public override void initializeUIForm()
		{
			lblDepositRemark.Text = "Deposit Reason";
			lblDepositRemark.Location = new System.Drawing.Point(8, 160);
			lblDepositRemark.AutoSize = true;
			txtDepositRemark.Location = new System.Drawing.Point(123, 158);
			txtDepositRemark.Size = new System.Drawing.Size(176, 22);
			lblWithdrawRemark.Text = "Withdraw Reason";
			lblWithdrawRemark.Location = new System.Drawing.Point(8, 188);
			lblWithdrawRemark.AutoSize = true;
			txtWithdrawRemark.Location = new System.Drawing.Point(123, 186);
			txtWithdrawRemark.Size = new System.Drawing.Size(176, 22);
			Controls.Add(lblDepositRemark);
			Controls.Add(txtDepositRemark);
			Controls.Add(lblWithdrawRemark);
			Controls.Add(txtWithdrawRemark);
			txtDepositRemark.TextChanged += new EventHandler(txtDepositRemark_TextChanged);
			txtWithdrawRemark.TextChanged += new EventHandler(txtWithdrawRemark_TextChanged);
			txtType.ValueChanged += new EventHandler(txtType_ValueChanged);
			tbWithdrawAll.text = "Withdraw All";
			tbWithdrawAll.toolTipText = "Withdraw All";
			base.initializeUIForm();
		}

		protected override void addStandardTaskActions(List<UITaskAction> a_actions)
		{
			base.addStandardTaskActions(a_actions);
			a_actions.Add(tbWithdrawAll);
		}
	}
}
