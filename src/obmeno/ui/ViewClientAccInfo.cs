using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;
using lib.util;

namespace obmeno.ui
{
	/// <summary>
	/// The account information page of the client position screen: code, name, AE, type, currency and status of one client account; the other-info button lists the account's remarks.
	/// </summary>
	public class ViewClientAccInfo : UIView, IViewClientAccInfo
	{
		#region fields
		private TableLayoutPanel layout;
		private UILabel lblCode;
		private UILabel lblName;
		private UILabel lblAE;
		private UILabel lblAccType;
		private UILabel lblCcy;
		private UILabel lblStatus;
		protected UITextBox txtCode;
		protected UITextBox txtName;
		protected UITextBox txtAE;
		protected UITextBox txtAccType;
		protected UITextBox txtCcy;
		protected UITextBox txtStatus;
		protected UIButton btnOtherInfo;
		private IContainer components;
		#endregion

		private string caccId = null;

		public ViewClientAccInfo()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region designer
		private void InitializeComponent()
		{
			this.components = new Container();
			this.layout = new TableLayoutPanel();
			this.lblCode = new UILabel();
			this.lblName = new UILabel();
			this.lblAE = new UILabel();
			this.lblAccType = new UILabel();
			this.lblCcy = new UILabel();
			this.lblStatus = new UILabel();
			this.txtCode = new UITextBox();
			this.txtName = new UITextBox();
			this.txtAE = new UITextBox();
			this.txtAccType = new UITextBox();
			this.txtCcy = new UITextBox();
			this.txtStatus = new UITextBox();
			this.btnOtherInfo = new UIButton();
			this.layout.SuspendLayout();
			this.SuspendLayout();
			this.layout.ColumnCount = 2;
			this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
			this.layout.Dock = DockStyle.Top;
			this.layout.AutoSize = true;
			this.layout.Name = "layout";
			this.addRow(this.lblCode, "=ClientAcc", this.txtCode, "txtCode");
			this.addRow(this.lblName, "=Name", this.txtName, "txtName");
			this.addRow(this.lblAE, "=AE", this.txtAE, "txtAE");
			this.addRow(this.lblAccType, "=AccType", this.txtAccType, "txtAccType");
			this.addRow(this.lblCcy, "=Ccy", this.txtCcy, "txtCcy");
			this.addRow(this.lblStatus, "=Status", this.txtStatus, "txtStatus");
			this.btnOtherInfo.Name = "btnOtherInfo";
			this.btnOtherInfo.Text = "=OtherInfo";
			this.btnOtherInfo.Size = new Size(100, 23);
			this.btnOtherInfo.Click += new EventHandler(this.btnOtherInfo_Click);
			this.layout.Controls.Add(this.btnOtherInfo, 1, this.layout.RowCount);
			this.layout.RowCount++;
			this.Controls.Add(this.layout);
			this.Name = "ViewClientAccInfo";
			this.Size = new Size(600, 300);
			this.layout.ResumeLayout(false);
			this.layout.PerformLayout();
			this.ResumeLayout(false);
		}

		private void addRow(UILabel a_label, string a_text, UITextBox a_box, string a_name)
		{
			a_label.Text = a_text;
			a_label.Name = a_name.Replace("txt", "lbl");
			a_label.AutoSize = true;
			a_box.Name = a_name;
			a_box.ReadOnly = true;
			a_box.Width = 230;
			this.layout.Controls.Add(a_label, 0, this.layout.RowCount);
			this.layout.Controls.Add(a_box, 1, this.layout.RowCount);
			this.layout.RowCount++;
		}
		#endregion

		#region methods
		/// <summary>
		/// Shows the account; a null id clears the page.
		/// </summary>
		public virtual void retrieveClientAcc(string a_cacc_id)
		{
			this.caccId = a_cacc_id;
			DataRow l_row = null;
			if (!Library.isEmpty(a_cacc_id))
			{
				ParameterRow l_param = new ParameterRow();
				l_param.addParameter("client_acc_id", a_cacc_id);
				DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccInfo.GetClientAcc", l_param);
				if (l_table.Rows.Count > 0)
				{
					l_row = l_table.Rows[0];
				}
			}
			this.txtCode.Text = l_row == null ? "" : l_row["client_acc_code"].ToString();
			this.txtName.Text = l_row == null ? "" : l_row["client_acc_name"].ToString();
			this.txtAE.Text = l_row == null ? "" : l_row["ae_code"].ToString();
			this.txtAccType.Text = l_row == null ? "" : l_row["acc_type"].ToString();
			this.txtCcy.Text = l_row == null ? "" : l_row["ccy"].ToString();
			this.txtStatus.Text = l_row == null ? "" : l_row["status"].ToString();
		}
		#endregion

		#region event
		/// <summary>
		/// Lists the remarks kept for the account shown.
		/// </summary>
		protected virtual void btnOtherInfo_Click(object sender, EventArgs e)
		{
			if (Library.isEmpty(this.caccId))
			{
				return;
			}
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("client_acc_id", this.caccId);
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccInfo.GetRemarks", l_param);
			StringBuilder l_text = new StringBuilder();
			foreach (DataRow l_row in l_table.Rows)
			{
				l_text.Append(l_row["remark_code"]).Append(": ").Append(l_row["remark_value"]).Append(Environment.NewLine);
			}
			MessageBox.Show(this, l_text.ToString(), this.txtCode.Text);
		}
		#endregion
	}
}
