using System;
using System.Data;
using lib.proxy;
using obmeno.finance.calendar.cities;
using obmeno.finance.options;
using obmeno.order;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The option pricing library, its business calendars and the KYC bridge to the back end, through their public calls.</summary>
	public class FinanceLibraryTests
	{
		[Fact]
		public void optionsArePricedByTheirStandardFormulas()
		{
			EuropeanEvaluation l_evaluation = new EuropeanEvaluation();
			Assert.Equal(6.8887, l_evaluation.Call(100, 100, 0.05, 0.2, 0.5), 4);
			Assert.Equal(4.3818, l_evaluation.Put(50, 45, 0.03, 0.35, 1.25), 4);
			Assert.Equal(new double[] { 11.0380, 4.3818 }, Array.ConvertAll(l_evaluation.CallPut(50, 45, 0.03, 0.35, 1.25), a_value => Math.Round(a_value, 4)));
			Assert.Equal(7.5310, new PutCallParity().PutEuropean(10, 100, 100, 0.05, 0.5), 4);
			Assert.Equal(0.5977, new EuropeanDelta().CallDelta(100, 100, 0.05, 0.2, 0.5), 4);
			// Black on futures is Merton with the futures' yield at the rate
			Assert.Equal(l_evaluation.CallWithYield(0.05, 100, 95, 0.05, 0.3, 1), new OptionsOnFutures().CallOnFutures(100, 95, 0.05, 0.3, 1), 10);
			Assert.Equal(0.35, new ImpliedVolatility().CallVolatility(50, 45, 0.03, 1.25, 11.0380), 4);
			Assert.Equal(0.0, new ImpliedVolatility().CallVolatility(50, 45, 0.03, 1.25, 1.0));
			Assert.Equal(Math.Log(1.1) * Math.Sqrt(2), new Volatility().HistoricalEstimate(new double[] { 100, 110, 100 }), 10);
			Assert.Equal(10.0, new OptionStrategies().PayOffBullSpread(120, 100, 110));
		}

		[Fact]
		public void calendarsCountBusinessDaysAndTheTimeToMaturity()
		{
			Assert.Equal(130, BusinessCalendarTimeConversions.DaysBetweenAsDouble(new DateTime(2025, 1, 6), new DateTime(2025, 7, 7), DefaultBusinessCalendar.getInstance()));
			Assert.True(HongKongBusinessCalendar.getInstance().isBusinessDay(new DateTime(2025, 3, 3)));
			Assert.False(HongKongBusinessCalendar.getInstance().isBusinessDay(new DateTime(2025, 3, 8)));
			// Chinese New Year's day, a Wednesday in 2025
			Assert.False(BeijingBusinessCalendar.getInstance().isBusinessDay(new DateTime(2025, 1, 29)));
			Assert.True(BeijingBusinessCalendar.getInstance().isBusinessDay(new DateTime(2025, 1, 30)));
			Assert.Equal(5.6518, new EuropeanEvaluation().Call(100, 100, 0.05, 0.2, new DateTime(2025, 1, 6), new DateTime(2025, 7, 7), DefaultBusinessCalendar.getInstance()), 4);
			Assert.Equal(181, DayCountConventions.DaysBetween(new DateTime(2025, 1, 31), new DateTime(2025, 7, 31), DayCountConventions.ACTUAL_365));
			Assert.Equal(180, DayCountConventions.DaysBetween(new DateTime(2025, 1, 31), new DateTime(2025, 7, 31), DayCountConventions.US_30_360));
		}

		[Fact]
		public void kycBridgeForwardsToItsHost()
		{
			TestSession.mainForm();
			KYCEngineBridgeImpl l_bridge = new KYCEngineBridgeImpl(KYCEngine.getInstance());
			DataTable l_user = l_bridge.ValidateKYCUser("kyc-vendor-1", "s3cret-1");
			Assert.Equal("C0001", l_user.Rows[0]["client_acc_id"]);
			Assert.Equal(0, l_bridge.ValidateKYCUser("kyc-vendor-1", "wrong").Rows.Count);
		}
	}
}
