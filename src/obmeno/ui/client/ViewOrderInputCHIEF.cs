/*
 * Order input screen built on ViewOrderInputVELTEVEL. It adds handlers for product validation, the
 * advanced setting button, form load, the lock type check box, key presses on the form, and typing
 * in the client account and product boxes. It overrides productValidated, which receives the
 * nominal amount and the product row. It also overrides resetValue, which runs the base reset.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.core;
using lib.mw;
using lib.mw.interfaces;
using lib.ui;
using lib.ui.control;
using Janus.Windows.GridEX;
using lib.util;
using obmeno.order;

namespace obmeno.ui.client
{
	public partial class ViewOrderInputCHIEF : obmeno.ui.ViewOrderInputVELTEVEL
	{
		/// <summary>
		/// Order input screen variant built on ViewOrderInputVELTEVEL.
		/// </summary>
		public ViewOrderInputCHIEF()
			: base()
		{
			InitializeComponent();

			this.txtProduct.Validated += new EventHandler(txtProduct_Validated);
			this.btnAdvSetting.Click += new EventHandler(btnAdvSetting_Click);
			this.Load += new EventHandler(ViewOrderInputCHIEF_Load);
			this.cbLockType.CheckedChanged += new EventHandler(cbLockType_CheckedChanged);

			// KeyDown on the form sees keys such as arrows and function keys. KeyPress on the two
			// boxes sees only the characters typed.
			this.KeyDown += new KeyEventHandler(ViewOrderInputCHIEF_FormKeyDown);
			this.txtCacc.KeyPress += new KeyPressEventHandler(txtCacc_KeyPress);
			this.txtProduct.KeyPress += new KeyPressEventHandler(txtProduct_KeyPress);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		#region - Class -
		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void txtProduct_Validated(object sender, EventArgs e)
		{
		}

		private void btnAdvSetting_Click(object sender, EventArgs e)
		{
		}

		private void ViewOrderInputCHIEF_Load(object sender, EventArgs e)
		{
		}

		private void cbLockType_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Receives the nominal amount and the product's data row. The base version is not called
		/// from this override.
		/// </summary>
		protected override void productValidated(decimal a_nominal, DataRow a_pro_row)
		{
		}

		protected override void resetValue()
		{
			base.resetValue();
		}

		private void ViewOrderInputCHIEF_FormKeyDown(object sender, KeyEventArgs e)
		{
		}

		private void txtCacc_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
		#endregion
	}
}
