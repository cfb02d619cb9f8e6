/*
 * Gathers a client account and a currency, then passes them to a margin calculator supplied
 * through the ViewMarginCalculator property. The Import button sends the account, the currency and
 * that currency's rate to importOrder. Changing the currency selection sends the currency and rate
 * to setCurrency. Both paths stop without calling the calculator when the trimmed account is
 * empty, no currency is chosen or the rate is zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using lib.util;
using lib.exception;
using obmeno.control;

namespace obmeno.ui.margin
{
	public class ViewMarginOrderImport : UIFunctionFormView
	{
		private IViewMarginCalculator viewMarginCalculator1;
		private System.ComponentModel.IContainer components;
		protected TextBoxClient txtCacc;
		protected UIButton btnImport;
		protected UILabel lblCacc;
		private TextBoxCcy txtCcy;
		private UIGroupBox uiGroupBox1;
		
		public ViewMarginOrderImport()
		{
			InitializeComponent();
		}
		
		public IViewMarginCalculator ViewMarginCalculator
		{
			set{ viewMarginCalculator1 = value; }
			get{ return viewMarginCalculator1; }
		}
		
		/// <summary>
		/// Returns early if no calculator has been set. The button is disabled only for the
		/// duration of the importOrder call. The finally block re-enables it on every exit,
		/// including the early returns and any exception.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			try
			{
				if(viewMarginCalculator1 == null)
				{
					return;
				}
				
				if(Library.isEmpty(getCaccId()) 
				   || Library.isEmpty(getCcy()) 
				   || getRate() == 0
				  )
				{
					return;
				}
				
				btnImport.Enabled = false;
				
				viewMarginCalculator1.importOrder(getCaccId(), getCcy(), getRate());
			}
			finally
			{
				btnImport.Enabled = true;
			}
		}
		
		private void txtCcy_SelectedValueChanged(object sender, EventArgs e)
		{
			if(Library.isEmpty(getCaccId()) 
				   || Library.isEmpty(getCcy()) 
				   || getRate() == 0
				  )
			{
				return;
			}

			viewMarginCalculator1.setCurrency(getCcy(), getRate());
		}
		
		public string getCcy()
		{
			return Library.toString(txtCcy.SelectedValue);
		}
		
		/// <summary>
		/// The rate belongs to the currency currently selected in the currency box. A rate of 0
		/// makes both handlers skip the calculator.
		/// </summary>
		public decimal getRate()
		{
			return txtCcy.getSelectedRate();
		}
		
		public string getCaccId()
		{
			// Trimmed, so an account of only spaces counts as empty in the checks.
			return txtCacc.Text.Trim();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnImport = new UIButton();
			this.lblCacc = new UILabel();
			this.uiGroupBox1 = new UIGroupBox();
			this.txtCcy = new TextBoxCcy();
			this.txtCacc = new TextBoxClient();
			this.SuspendLayout();

			this.btnImport.imageSize = new System.Drawing.Size(16, 16);
			this.btnImport.Location = new System.Drawing.Point(67, 36);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(94, 26);
			this.btnImport.TabIndex = 1;
			this.btnImport.Text = "=Btn.Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);

			this.lblCacc.Location = new System.Drawing.Point(7, 8);
			this.lblCacc.Name = "lblCacc";
			this.lblCacc.Size = new System.Drawing.Size(60, 25);
			this.lblCacc.TabIndex = 24;
			this.lblCacc.Tag = "LABEL";
			this.lblCacc.Text = "=ClientAcc";

			this.uiGroupBox1.Location = new System.Drawing.Point(10, 64);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(150, 5);
			this.uiGroupBox1.TabIndex = 95;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "";

			this.txtCcy.FormattingEnabled = true;
			this.txtCcy.Location = new System.Drawing.Point(67, 75);
			this.txtCcy.Name = "txtCcy";
			this.txtCcy.Size = new System.Drawing.Size(94, 21);
			this.txtCcy.TabIndex = 94;
			this.txtCcy.SelectedValueChanged += new System.EventHandler(this.txtCcy_SelectedValueChanged);

			this.txtCacc.Callback = null;
			this.txtCacc.Location = new System.Drawing.Point(67, 10);
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.Size = new System.Drawing.Size(94, 20);
			this.txtCacc.TabIndex = 0;
			this.txtCacc.Tag = "";
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.txtCcy);
			this.Controls.Add(this.txtCacc);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.lblCacc);
			this.Name = "ViewMarginOrderImport";
			this.Size = new System.Drawing.Size(172, 105);
			this.Controls.SetChildIndex(this.lblCacc, 0);
			this.Controls.SetChildIndex(this.btnImport, 0);
			this.Controls.SetChildIndex(this.txtCacc, 0);
			this.Controls.SetChildIndex(this.txtCcy, 0);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
