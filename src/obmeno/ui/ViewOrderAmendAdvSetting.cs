/*
 * Edits an order's reference and reference1 columns through a private one-row orders table whose
 * two text boxes are bound to those columns. initializeUI must run first to create that row.
 * setValues then copies both columns from a caller's row into it, and saveValues copies them back
 * out. OK and Cancel only set the hosting form's dialog result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;
using mts.um;
using obmeno.order;
using mts.production;
using Janus.Windows.GridEX;
using mts.product;
using mts.util;


namespace obmeno.ui
{
	public class ViewOrderAmendAdvSetting : lib.ui.control.UIView
	{
		UIButton btnOK;
		UIButton btnCancel;
		DSOrders dsOrders;
		UILabel uiLabel2;
		UITextBox txtReference;
		UITextBox uiTextBox1;
		private System.ComponentModel.Container components = null;

		public ViewOrderAmendAdvSetting()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dsOrders = new obmeno.order.DSOrders();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.txtReference = new lib.ui.control.UITextBox();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
			this.SuspendLayout();
			// 
			// dsOrders
			// 
			this.dsOrders.DataSetName = "DSOrders";
			this.dsOrders.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsOrders.Namespace = "http://tempuri.org/DSOrders.xsd";
			// 
			// btnOK
			// 
			this.btnOK.imageSize = new System.Drawing.Size(24, 24);
			this.btnOK.Location = new System.Drawing.Point(116, 68);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 28);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "=Btn.OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
			this.btnCancel.Location = new System.Drawing.Point(216, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "=Btn.Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(12, 12);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(60, 23);
			this.uiLabel2.TabIndex = 8;
			this.uiLabel2.Text = "=Reference";
			this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtReference
			// 
			this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtReference.bindingDataMember = "reference";
			this.txtReference.bindingDataSource = this.dsOrders.orders;
			this.txtReference.Location = new System.Drawing.Point(76, 12);
			this.txtReference.Name = "txtReference";
			this.txtReference.Size = new System.Drawing.Size(308, 20);
			this.txtReference.TabIndex = 9;
			this.txtReference.Text = "";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.uiTextBox1.bindingDataMember = "reference1";
			this.uiTextBox1.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox1.Location = new System.Drawing.Point(76, 36);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.Size = new System.Drawing.Size(308, 20);
			this.uiTextBox1.TabIndex = 10;
			this.uiTextBox1.Text = "";
			// 
			// ViewOrderAmendAdvSetting
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.uiTextBox1,
																		  this.txtReference,
																		  this.uiLabel2,
																		  this.btnCancel,
																		  this.btnOK});
			this.Name = "ViewOrderAmendAdvSetting";
			this.Size = new System.Drawing.Size(404, 108);
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On a form shown modally, setting DialogResult closes it and returns this value to
			// the caller.
			this.FindForm().DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.FindForm().DialogResult = DialogResult.Cancel;
		}

		public override void initializeUI()
		{
			base.initializeUI ();
			// Creates the single row that setValues and saveValues address as index 0.
			dsOrders.orders.AddordersRow ( dsOrders.orders.NewordersRow() );
			dsOrders.AcceptChanges ();
		}

		public void setValues ( System.Data.DataRow a_row )
		{
			DSOrders.ordersRow l_row = dsOrders.orders[0];
			lib.util.Library.copyDataRow ( a_row, l_row, "reference, reference1", null );
			// Marks the loaded values as unchanged, so only later user edits count as changes.
			dsOrders.AcceptChanges ();
		}

		public void saveValues ( System.Data.DataRow a_row )
		{
			// Ends the pending edit on the bound table before row 0 is read.
			this.endCurrentEdit (dsOrders.orders);
			DSOrders.ordersRow l_row = dsOrders.orders[0];
			lib.util.Library.copyDataRow ( l_row, a_row, "reference, reference1", null );
		}
	}
}
