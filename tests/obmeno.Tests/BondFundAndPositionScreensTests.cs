using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The portfolio, margin, IPO and bond/fund screens, opened from the main window's functions.</summary>
	public class BondFundAndPositionScreensTests
	{
		[Theory]
		[InlineData("MTS.BondOrderAmend")]
		[InlineData("MTS.BondOrderCancel")]
		public void bondAmendScreenWorksTheAmountOutPer100OfFaceValue(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsAssignableFrom<ViewBondOrderAmend>(l_form.view);
				lib.ui.control.UINumericTextBox l_qty = (lib.ui.control.UINumericTextBox)l_form.view.Controls.Find("txtQty", true)[0];
				lib.ui.control.UINumericTextBox l_price = (lib.ui.control.UINumericTextBox)l_form.view.Controls.Find("txtPrice", true)[0];
				lib.ui.control.UINumericTextBox l_amount = (lib.ui.control.UINumericTextBox)l_form.view.Controls.Find("txtAmount", true)[0];
				l_qty.data_value = 5000;
				l_price.data_value = 98.5m;
				Assert.Equal(4925m, Convert.ToDecimal(l_amount.data_value));
				l_qty.data_value = null;
				Assert.Null(l_amount.data_value);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		[Fact]
		public void fundRedemptionClearsTheCompanyCodeWhenTheClientChanges()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.FundRedemption");
			try
			{
				Assert.IsType<ViewFundRedemption>(l_form.view);
				l_form.Show();
				Application.DoEvents();
				Control l_company = l_form.view.Controls.Find("cgCompCode", true)[0];
				l_company.Text = "FH01";
				Control l_client = l_form.view.Controls.Find("txtCacc", true)[0];
				l_client.Focus();
				l_client.Text = "c0001";
				Assert.True(l_form.ValidateChildren());
				Application.DoEvents();
				Assert.Equal("C0001", l_client.Text);
				Assert.Equal("", l_company.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		[Fact]
		public void fundSubscriptionRefusesAFeeAboveItsCeiling()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.FundSubscription");
			try
			{
				Assert.IsType<ViewFundSubscription>(l_form.view);
				l_form.Show();
				Application.DoEvents();
				lib.ui.control.UINumericTextBox l_fee = (lib.ui.control.UINumericTextBox)l_form.view.Controls.Find("txtSubFee", true)[0];
				Button l_save = (Button)l_form.view.Controls.Find("btnSave", true)[0];
				l_fee.data_value = 1000m;
				Assert.Equal("Error.InvalidSubFee", Assert.Throws<lib.exception.AppException>(() => l_save.PerformClick()).getReskey());
				l_fee.data_value = 50m;
				Assert.NotEqual("Error.InvalidSubFee", Assert.Throws<lib.exception.AppException>(() => l_save.PerformClick()).Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		[Theory]
		[InlineData("MTS.BondOrderUpdate", typeof(ViewBondOrderUpdate))]
		[InlineData("MTS.BondOrderEnquiry", typeof(ViewBondOrderEnquiry))]
		[InlineData("MTS.ProductPositionSummaryCONVOY", typeof(obmeno.ui.client.ViewProductPositionSummaryCONVOY))]
		[InlineData("MTS.CaccPositionAuto", typeof(ViewClientPositionAuto))]
		public void screenOpensAndShowsFromItsFunction(string a_function, Type a_view)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsType(a_view, l_form.view);
				l_form.Show();
				Application.DoEvents();
				Assert.True(l_form.Visible);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		[Fact]
		public void bondOrderInputSavePlacesTheOrderTyped()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputBond");
			try
			{
				Assert.IsType<ViewOrderInputBond>(l_form.view);
				l_form.Show();
				Application.DoEvents();
				l_form.view.Controls.Find("txtProductBond", true)[0].Text = "UST10Y";
				((lib.ui.control.UINumericTextBox)l_form.view.Controls.Find("txtQty", true)[0]).data_value = 5000m;
				((lib.ui.control.UINumericTextBox)l_form.view.Controls.Find("txtTradePriceClient", true)[0]).data_value = 98.5m;
				((Button)l_form.view.Controls.Find("btnSave", true)[0]).PerformClick();
				string l_order_no = l_form.view.Controls.Find("txtOrderNo", true)[0].Text;
				System.Data.DataRow l_order = obmeno.server.ServerData.getTable("bond_orders").Select("tran_id = '" + l_order_no + "'")[0];
				Assert.Equal("UST10Y", l_order["product_id"]);
				Assert.Equal(4925m, l_order["gross_amount"]);
				Assert.Equal("5000.00", l_form.view.Controls.Find("txtDecimalQtyRef", true)[0].Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
