using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using lib.data;
using lib.info;
using lib.proxy;
using lib.service;
using obmeno.exception;
using obmeno.info;
using obmeno.match;
using obmeno.order;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The client's access to the back end: the trading engine bridge over the stand-in, the audit trail, reports.</summary>
	public class BackEndTests
	{
		private static ITradingEngine tradingEngine()
		{
			TestSession.mainForm();
			return new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
		}

		private static OrderInputInfo buyOrder(decimal a_qty)
		{
			OrderInputInfo l_order = new OrderInputInfo();
			l_order.client_acc_code = "C0001";
			l_order.exchange_code = "HKEX";
			l_order.product_code = "00005";
			l_order.bs_flag = BSFlag.Buy;
			l_order.order_type = "L";
			l_order.price = 62.45m;
			l_order.qty = a_qty;
			l_order.order_validity = "DAY";
			return l_order;
		}

		[Fact]
		public void placedOrderIsReadBackByItsNumber()
		{
			ITradingEngine l_engine = tradingEngine();
			OrderReturnInfo l_return = l_engine.placeOrder(buyOrder(400));

			DSOrders l_orders = l_engine.getOrderByNo(l_return.order_no);
			Assert.Equal(1, l_orders.orders.Rows.Count);
			DataRow l_order = l_orders.orders.Rows[0];
			Assert.Equal(l_return.order_id, l_order["order_id"]);
			Assert.Equal("C0001", l_order["client_acc_id"]);
			Assert.Equal(400m, (decimal)l_order["qty"]);
			Assert.Equal(62.45m, (decimal)l_order["price"]);
			Assert.Single(l_engine.getCaccOrders("C0001").Select("order_id = '" + l_return.order_id + "'"));
		}

		[Fact]
		public void orderOffTheLotSizeIsRefused()
		{
			ITradingEngine l_engine = tradingEngine();
			int l_before = l_engine.getCaccOrders("C0001").Rows.Count;

			InvalidLotSizeQtyException l_error = Assert.Throws<InvalidLotSizeQtyException>(() => l_engine.placeOrder(buyOrder(450)));
			Assert.Equal(400m, l_error.lotSize);
			Assert.Equal(l_before, l_engine.getCaccOrders("C0001").Rows.Count);
		}

		[Fact]
		public void siteAuditTrailRecordsTheSessionUser()
		{
			TestSession.mainForm();
			AuditLogParameter l_param = new AuditLogParameter();
			l_param.action = "Enquiry";
			l_param.func_code = "MTS.ClientPosition";
			l_param.control_key_value = "C0002-audit";
			ClientInfo.CurrentDBEngine.logSiteAuditTrail(null, l_param);

			DataRow[] l_rows = obmeno.server.ServerData.getTable("audit_trail").Select("control_key_value = 'C0002-audit'");
			Assert.Single(l_rows);
			Assert.Equal("demo", l_rows[0]["sys_user"]);
			Assert.Equal("MTS.ClientPosition", l_rows[0]["func_code"]);
		}

		[Fact]
		public void reportOfTheAccountsTradesLoadsAsADocument()
		{
			TestSession.mainForm();
			ReportParam l_param = new ReportParam();
			l_param.reportKey = "mts.report.RptCaccTodayTrades";
			l_param.setClientAccId("C0002");
			ReportData l_data = ((IReportService)ObjectRepository.getServerService(ServiceNames.REPORT)).getReport(l_param);
			Assert.StartsWith("RptCaccTodayTrades_C0002_", l_data.getPrintFileName());

			UIActiveReport l_report = new UIActiveReport();
			l_report.activeReport.Document.Load(new MemoryStream(l_data.data));
			Assert.Equal("Client account trades of today", l_report.activeReport.Document.Name);
		}
	
		[Serializable]
		private class MatchRequest : IMatchOrderRequest
		{
			public string orderNo;
		}

		private class MatchEngine : IDistributedMatchEngine
		{
			public List<IMatchOrderRequest> requests = new List<IMatchOrderRequest>();

			public void addRequest(IMatchOrderRequest a_request)
			{
				requests.Add(a_request);
			}
		}

		[Fact]
		public void proxyCallCarriesTheRequestToTheServersEngine()
		{
			DistributedMatchEngineProxy l_server = new DistributedMatchEngineProxy();
			MatchEngine l_engine = new MatchEngine();
			l_server.host = l_engine;
			IDistributedMatchEngine l_client = new DistributedMatchEngineProxyImpl("Test.MatchEngine", l_server);
			MatchRequest l_request = new MatchRequest();
			l_request.orderNo = "000123";

			l_client.addRequest(l_request);

			Assert.Single(l_engine.requests);
			Assert.NotSame(l_request, l_engine.requests[0]);
			Assert.Equal("000123", ((MatchRequest)l_engine.requests[0]).orderNo);
		}
	}
}
