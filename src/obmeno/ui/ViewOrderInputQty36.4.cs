/*
 * Gives a form view for entering an order quantity; its only working member reads the quantity
 * from txtQty, while its setup and settings hooks do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.client.basic;
using lib.client.clientdata;
using lib.common;
using lib.common.types;
using lib.ui;
using lib.ui.form;
using lib.ui.form.field;
using lib.ui.form.service;


using lib.client.basic.associate.user;

using obmeno.service.types;
using obmeno.common.types;
using obmeno.common.service;
using obmeno.ui.components;


namespace obmeno.ui {
	public partial class ViewOrderInputQty36 : UIFunctionFormView, IViewOrderInputQty {

		
		public ViewOrderInputQty36() {

		}


		public override void initializeUI() {
			
		}

		public override void setMiscSettings(string a_setting) {

		}

		public override string getMiscSettings() {

			// Nothing is stored by setMiscSettings, so callers always get null.
			return null;
		}


		

		public decimal getQty()
		{
			// Reads the control on each call, so the result is its current value.
			return (decimal)this.txtQty.Value;
		}


		#region component designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){

		}
		#endregion
		

		#region component designer variables
		
		#endregion			

		/// <summary>
		/// The body is empty, so this handler has no effect when raised.
		/// </summary>
		private void viewQtySelect36_QtySelected(object sender, EventArgs e) {	
		}
	}
}
