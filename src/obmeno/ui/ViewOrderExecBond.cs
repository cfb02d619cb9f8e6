/*
 * Bond execution form that enables the forex inputs according to the order and keeps the client
 * and IB settlement totals in step with edits. Changes to the detail rows, interest and handling
 * fee refresh both totals, while each brokerage box refreshes only its own side. The totals come
 * from the order object, and every recalculation is skipped while no order is set. Saving runs
 * validateExecution.
 */
using System;
using System.Windows.Forms;
using lib.core;
using lib.ui.form;
using lib.ui.control;
using lib.common;
using obmeno.order;
using obmeno.datasource;
using obmeno.datasource.ebanker;
using obmeno.ui.@base.component.menu;
using obmeno.ui.@base.component.button;
using obmeno.ui.@base.component.label;
using obmeno.ui.tools;

namespace obmeno.ui
{
	public partial class ViewOrderExecBond : UIFunctionFormView
	{
		public ViewOrderExecBond()
		{
			InitializeComponent();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			validateExecution();
		}

		private void toggleFEXOrder()
		{
			if (a_order == null)
				return;

			txtForexRate.enabled = a_order.getIsFEXTran();

			// The forex rate is editable only for forex trades whose action is BUY or BORR.
			txtForexRate.enabled = txtForexRate.enabled && a_order.getActionIsOneOf("BUY", "BORR");

			// The forex amount further needs an HKD currency and a rate already entered; a forex
			// BUY in HKD with no rate leaves it disabled.
			txtForexAmount.enabled = a_order.getIsFEXTran() && a_order.getActionIsOneOf("BUY", "BORR") && a_order.is_currency_HKD && (txtForexRate.data_value != null);

			// Non-forex orders have any forex amount cleared, while the rate value is left as is.
			if (!a_order.getIsFEXTran())
				txtForexAmount.data_value = null;
		}

		private void viewOrderExecBondDetail1_DataRowValuesChanged(object sender, EventArgs e)
		{
			recalcClient();
			recalcIB();
		}

		private void txtBrokerageIB_Validated(object sender, EventArgs e)
		{
			recalcIB();
		}

		private void txtBrokerageClient_Validated(object sender, EventArgs e)
		{
			recalcClient();
		}

		private void txtInterest_Validated(object sender, EventArgs e)
		{
			recalcClient();
			recalcIB();
		}

		private void txtHandlingFee_Validated(object sender, EventArgs e)
		{
			recalcClient();
			recalcIB();
		}

		private void recalcClient()
		{
			if (a_order == null)
				return;

			lblTotalClient.data_value = a_order.getSettleAmountClient();
		}

		private void recalcIB()
		{
			if (a_order == null)
				return;

			lblTotalIB.data_value = a_order.getSettleAmountIB();
		}
	}
}
