/*
 * A quantity picker whose selectable quantities are stored as a comma-separated string through
 * setMiscSettings and getMiscSettings. When the user picks a quantity, the handler shows it in
 * short form as the host form's title. It also passes the quantity into the order input screen of
 * this view's form group.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using lib.info;
using lib.ui.form;
using obmeno.info;
using System.Text;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputQty.
	/// </summary>
	public class ViewOrderInputQty : UIFunctionFormView, IViewOrderInputQty
	{
		private System.ComponentModel.IContainer components = null;
		private obmeno.control.ViewQtySelect viewQty;

		public ViewOrderInputQty()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Restores the selectable quantities from a comma separated list
		/// </summary>
		public override void setMiscSettings(string a_setting)
		{
			base.setMiscSettings(a_setting);

			if (!Library.isEmpty(a_setting))
			{
				// Each piece is converted with Library.toDecimal, so "1,5,10" gives {1, 5, 10}. A
				// null or empty setting leaves the current quantities unchanged.
				string[] qty = a_setting.Split(',');
				decimal[] ret = new decimal[qty.Length];

				for (int i = 0; i < qty.Length; i++)
				{
					ret[i] = Library.toDecimal(qty[i]);
				}

				this.viewQty.setQty(ret);
			}
		}

		public override string getMiscSettings()
		{
			StringBuilder strb = new StringBuilder();

			// The quantities are joined with "," to give the string that setMiscSettings splits;
			// {1, 5, 10} becomes "1,5,10".
			foreach(decimal d in this.viewQty.getQtys())
			{
				Library.joinString(strb,",",d.ToString());
			}

			return strb.ToString();
		}

		private void viewQty_QtySelected(object sender, EventArgs e)
		{
			decimal a_qty = this.viewQty.getQty();

			FindForm().Text = Library.toShortFormString(a_qty);

			// Only the form group and the quantity are given; every other order field is passed as
			// null, or -1 for the price position.
			MTSClientInfo.fillDataToOrderInputScreen(
				this,this.formGroupCode,null,null,null,null,null,-1,a_qty,null);
		}

		public decimal getQty()
		{
			return this.viewQty.getQty();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.viewQty = new obmeno.control.ViewQtySelect();
			this.SuspendLayout();
			// 
			// viewQty
			// 
			this.viewQty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewQty.Location = new System.Drawing.Point(0, 0);
			this.viewQty.Name = "viewQty";
			this.viewQty.Size = new System.Drawing.Size(166, 87);
			this.viewQty.TabIndex = 1;
			this.viewQty.Tag = "";
			this.viewQty.QtySelected += new System.EventHandler(this.viewQty_QtySelected);
			// 
			// ViewOrderInputQty
			// 
			this.autoCreateToolBar = false;
			this.Controls.Add(this.viewQty);
			this.Name = "ViewOrderInputQty";
			this.Size = new System.Drawing.Size(166, 87);
			this.Controls.SetChildIndex(this.viewQty, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
