/*
 * Shows iceberg condition details for an order: a validity sub-view and a maximum-display-quantity
 * label inside a group box. setCondition wraps the single order row in an OrderCondition and
 * passes both to setFields. setFields fills the validity combo and the GTD date through the
 * inherited setField. When the combo's ICE value is empty or true, it also fills the label and
 * stores a border rectangle. The group box Paint handler draws that border only after the
 * rectangle has been stored.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using obmeno.ui.@delegate;
using obmeno.ui.uistate;
using obmeno.ui.pv;
using obmeno.ui.util;
using obmeno.common;
using obmeno.common.ui;
using obmeno.order.config;
using obmeno.order;
using lib.common;
using lib.client;
using lib.http;
using lib.http.util;
using lib.ui.control;
using lib.util;
using lib.util.convert;
using lib.util.Encryption;
using lib.config;
using PROTOCAL = lib.config.ClientServerConfig.PROTOCAL;
using SERVER_TYPE = lib.config.ClientServerConfig.SERVER_TYPE;
using LanguageResource = lib.ui.res.LanguageResource;

namespace obmeno.ui.sp
{
	public class ViewSPOrderInputConditionIceberg : lib.ui.control.UIView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer define

		#region Component Clear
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSPOrderInputConditionIceberg));
			this.gbPrice = new lib.ui.control.UIGroupBox();
			this.viewValidity = new obmeno.ui.sp.ViewSPOrderInputValidity();
			this.lblMaxDisplayQty = new lib.ui.control.UILabel();
			this.gbPrice.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPrice
			// 
			this.gbPrice.Controls.Add(this.viewValidity);
			this.gbPrice.Controls.Add(this.lblMaxDisplayQty);
			resources.ApplyResources(this.gbPrice, "gbPrice");
			this.gbPrice.Name = "gbPrice";
			this.gbPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.gbPrice_Paint);
			// 
			// viewValidity
			// 
			resources.ApplyResources(this.viewValidity, "viewValidity");
			this.viewValidity.Name = "viewValidity";
			// 
			// lblMaxDisplayQty
			// 
			resources.ApplyResources(this.lblMaxDisplayQty, "lblMaxDisplayQty");
			this.lblMaxDisplayQty.Name = "lblMaxDisplayQty";
			// 
			// ViewSPOrderInputConditionIceberg
			// 
			this.Controls.Add(this.gbPrice);
			resources.ApplyResources(this, "$this");
			this.Name = "ViewSPOrderInputConditionIceberg";
			this.gbPrice.ResumeLayout(false);
			this.gbPrice.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		public ViewSPOrderInputConditionIceberg() {
			InitializeComponent();
		}

		#region public method
		public void initializeUI() {
		}
		#endregion

		private UIGroupBox gbPrice;
		private ViewSPOrderInputValidity viewValidity;
		private lib.ui.control.UILabel lblMaxDisplayQty;
		private System.Nullable<Rectangle> gbPriceRect;


		private void gbPrice_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Comparing the Nullable with null tests HasValue. The left and top edges use
			// penLTBorder, and the right and bottom edges use penRBBorder.
			if ( this.gbPriceRect != null )
			{
				e.Graphics.DrawLine( lib.ui.control.UIGroupBox.penLTBorder, new Point(this.gbPriceRect.Value.X,	this.gbPriceRect.Value.Y), new Point(this.gbPriceRect.Value.X , this.gbPriceRect.Value.Bottom ) );
				e.Graphics.DrawLine( lib.ui.control.UIGroupBox.penLTBorder, new Point(this.gbPriceRect.Value.X,	this.gbPriceRect.Value.Y), new Point(this.gbPriceRect.Value.Right , this.gbPriceRect.Value.Y ) );
				e.Graphics.DrawLine( lib.ui.control.UIGroupBox.penRBBorder, new Point(this.gbPriceRect.Value.Right,	this.gbPriceRect.Value.Y), new Point(this.gbPriceRect.Value.Right , this.gbPriceRect.Value.Bottom ) );
				e.Graphics.DrawLine( lib.ui.control.UIGroupBox.penRBBorder, new Point(this.gbPriceRect.Value.X,	this.gbPriceRect.Value.Bottom), new Point(this.gbPriceRect.Value.Right , this.gbPriceRect.Value.Bottom ) );
			}
		}

		/// <summary>
		/// set condition data back to UI, according to table ordery_conditions
		/// withTrigger 
		/// </summary>
		public void setCondition( DSOrders.ordersRow a_row ) {
			OrderCondition l_cond = new OrderCondition( new System.Data.DataRow[] { a_row } );
			setFields( a_row, l_cond );			
		}

		public void setFields( System.Data.DataRow a_row , OrderCondition a_cond  ) {
			// 1107003 有効性
			{
				setField(a_row, a_cond, OrderFields.CONDORDERValidity, this.viewValidity.cmbCondtion );
				setField(a_row, a_cond, OrderFields.CONDORDERGTDVal, this.viewValidity.dtGTD_Date );
			}

			// 1103000
			if ( String.IsNullOrEmpty(a_cond.getValue( OrderFields.CONDORDERCombo , OrderFields.CONDORDERICE ))
				|| Convert.ToBoolean(a_cond.getValue( OrderFields.CONDORDERCombo , OrderFields.CONDORDERICE ))) {
				// Runs when the ICE value is missing or parses as true. Convert.ToBoolean accepts
				// "True" or "false" in any letter case and throws FormatException for other text
				// such as "1", and that exception propagates out of setFields.
				setField(a_row, a_cond, OrderFields.CONDORDERMaxDisplayQty,  this.lblMaxDisplayQty);
				// Width-1 and Height-1 keep the right and bottom lines inside the control: for a
				// 200 x 100 view the rectangle is 0,0,199,99, so Right is 199 and Bottom is 99.
				// Neither setFields nor resetValue clears it later.
				this.gbPriceRect = new System.Drawing.Rectangle(0,0,this.Width-1,this.Height-1);
			}
		}

		public void resetValue() {
			// Only the label text is cleared; the validity fields and the stored border rectangle
			// stay as they are.
			this.lblMaxDisplayQty.Text = null;
		}

	}
}
