using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using lib.data;
using lib.info;
using lib.proxy;
using lib.remote;
using lib.service;
using obmeno.exception;
using obmeno.info;
using obmeno.interfaces;
using obmeno.match;
using obmeno.order;
using obmeno.veltevel.ams;
using obmeno.veltevel.ccog;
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
			private class Login2FAController : ILogin2FAController
		{
			public List<string> validated = new List<string>();

			public string getRefNum(string a_caccID, string a_theSolicitor) { return a_caccID + "/" + a_theSolicitor; }
			public bool Preview2FA_Auth_Status(string a_RefNum, string a_caccID) { return validated.Contains(a_RefNum); }
			public string[] Preview2FA_Auth_Success() { return validated.ToArray(); }
			public bool Check2FA_Auth_Status(string a_RefNum, string a_caccID) { return validated.Contains(a_RefNum); }
			public void Validate_2FA_Auth(string a_RefNum, string a_caccID) { validated.Add(a_RefNum); }
			public void purgeExpired_Auth() { validated.Clear(); }
		}

		[Fact]
		public void twoFactorProxyCallsReachTheServersController()
		{
			Login2FAControllerProxy l_server = new Login2FAControllerProxy();
			l_server.host = new Login2FAController();
			ILogin2FAController l_client = new Login2FAControllerProxyImpl("Test.Login2FA", l_server);

			string l_ref = l_client.getRefNum("C0001", "S01");
			l_client.Validate_2FA_Auth(l_ref, "C0001");

			Assert.Equal("C0001/S01", l_ref);
			Assert.True(l_client.Check2FA_Auth_Status(l_ref, "C0001"));
			Assert.Equal(new string[] { "C0001/S01" }, l_client.Preview2FA_Auth_Success());
		}

		private class SubAccOpenController : IICBCSubAccOpenController
		{
			public string last;

			public string openSubAcct(string a_main_account, string a_ccy, string a_english_name) { return a_main_account + "-" + a_ccy; }
			public string openSubAcct(string a_client_acc_id, string a_main_account, string a_ccy, string a_english_name) { return a_client_acc_id + "@" + a_main_account + "-" + a_ccy; }
			public void writeCustomOSA(string a_full_msg) { last = a_full_msg; }
			public string readOSA() { return last; }
			public string openSubAcct_Fut(string a_main_account, string a_ccy, string a_english_name) { return "F" + a_main_account; }
			public string openSubAcct_Fut(string a_client_acc_id, string a_main_account, string a_ccy, string a_english_name) { return "F" + a_client_acc_id; }
			public void writeCustomOSA_Fut(string a_full_msg) { last = a_full_msg; }
			public string readOSA_Fut() { return last; }
		}

		[Fact]
		public void subAccountProxyTellsTheOverloadsApart()
		{
			OBDEVANSubAccOpenControllerProxy l_server = new OBDEVANSubAccOpenControllerProxy();
			l_server.host = new SubAccOpenController();
			IICBCSubAccOpenController l_client = new OBDEVANSubAccOpenControllerProxyImpl("Test.SubAccOpen", l_server);

			Assert.Equal("M01-HKD", l_client.openSubAcct("M01", "HKD", "Chan"));
			Assert.Equal("C0001@M01-USD", l_client.openSubAcct("C0001", "M01", "USD", "Chan"));
			l_client.writeCustomOSA("OSA 1");
			Assert.Equal("OSA 1", l_client.readOSA());
		}

		private class OGController : ICCOGController
		{
			public List<string> calls = new List<string>();

			public void startOG(string a_og_code, CCOGStartupOption a_option) { calls.Add("start " + a_og_code); }
			public void stopOG(string a_og_code) { calls.Add("stop " + a_og_code); }
			public string getCrossDeviceOrderCancelOG(string a_og_code) { return a_og_code + "X"; }
			public DataTable findOGInfo(string a_og_code) { return null; }
			public string getDefaultMarket(string a_og) { return a_og == "OG1" ? "HKEX" : null; }
			public void sendCCOGMessage(string a_og_code, string a_market, CCOGMessage a_msg) { }
			public AMSMessage sendSyncCCOGMessage(string a_og_code, string a_market, CCOGMessage a_msg) { return null; }
			public void traderLogin(string a_og_code, string a_trader, string a_pwd) { calls.Add("login " + a_trader); }
			public void traderLogout(string a_og_code, string a_trader) { calls.Add("logout " + a_trader); }
			public void requestPriceFeed(string a_og_code) { }
			public void requestTradeRecovery(string a_og_code, bool a_full_recovery) { calls.Add("recovery " + a_full_recovery); }
			public void changeCCOGInfo(string a_og_code, ParameterRow a_data) { }
			public void cancelExchangeOrder(string a_exch_order_id) { }
			public AMSMessage crossDeviceCancelOrder(DataTable a_order) { return null; }
			public void startMarketStatusScheduler(string a_market, string a_session1_start, string a_session1_end, string a_session2_start, string a_session2_end) { }
			public void stopMarketStatusScheduler(string a_market) { }
			public void forceStartTradeSession() { }
			public void forceStopTradeSession() { }
		}

		[Fact]
		public void orderGatewayProxyCallsReachTheServersController()
		{
			CCOGControllerProxy l_server = new CCOGControllerProxy();
			OGController l_controller = new OGController();
			l_server.host = l_controller;
			ICCOGController l_client = new CCOGControllerProxyImpl("Test.CCOG", l_server);

			Assert.Equal("HKEX", l_client.getDefaultMarket("OG1"));
			l_client.traderLogin("OG1", "T01", "pw");
			l_client.requestTradeRecovery("OG1", true);

			Assert.Equal(new string[] { "login T01", "recovery True" }, l_controller.calls.ToArray());
		}

		private class USOPPriceService : ServiceImpl, IUSOPPriceService
		{
			public decimal getInitMargin(USOPInitMarginProductDTO a_products) { return a_products.Products.Count * 100m; }
			public decimal getClientInitMargin(string a_client_id, USOPInitMarginProductDTO a_add_products) { return a_client_id == "C0001" ? 1250m : 0m; }
			public void updateAllUSOPProductMaster() { }
			public USOPProductMasterResponseDTO getProductMaster(USOPProductMasterRequestDTO a_products) { return null; }
			public void checkAndUpdateUSOPProductMaster(string a_exchange_code, string a_product_code) { }
			public void registerProduct(USOPRegisterProductRequestDTO a_request) { }
			public USOPMvResponses getUsopMarketValue(USOPMvRequestes a_request) { return null; }
			public USOPImExtResponses getInitMarginExt(USOPImExtRequestes a_request) { return null; }
			public PositionRespes calcPositionData(PositionReqs a_request) { return null; }
		}

		[Fact]
		public void usopProxyCallsTheModulesPriceService()
		{
			ClientModulePrivateImpl l_module = new ClientModulePrivateImpl();
			l_module.addService("USOPPriceService", new USOPPriceService());
			IUSOPPriceService l_client = new USOPPriceServiceProxyImpl("Test.USOP", l_module);
			Assert.Equal(1250m, l_client.getClientInitMargin("C0001", null));

			USOPPriceServiceProxy l_server = new USOPPriceServiceProxy();
			l_server.setClientModulePrivateImpl(l_module, "USOPPriceService");
			byte[] l_reply;
			l_server.getClientInitMargin_2(obmeno.Binary.Version.append(obmeno.Binary.Version.append(new byte[0], (object)"C0001"), (object)null), out l_reply);
			int l_offset = 0;
			Assert.Equal(1250m, obmeno.Binary.Version.readSerializableObject(typeof(decimal), l_reply, ref l_offset));
		}
	}
}
