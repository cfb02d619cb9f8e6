using lib.ui;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using lib.mod;
using lib.ui.customcontrol;
using System.IO;
using Dapfor.Nets.Common;
using Dapfor.Nets.Control;
using Dapfor.Nets.Enums;
using Dapfor.Nets.Utility;
using lib.ui.appform;
using System.Windows;
using Application = System.Windows.Forms.Application;
using DTN.DZHIChart;
using System.Net;
using System.Data;
using lib.client;


namespace obmeno.ui
{
    public partial class PriceFeedDZHI
    {
        string exchange;
        string product_id;

        Dictionary<string, System.Data.DataRow> productGrpMapping = new Dictionary<string, System.Data.DataRow>();

        public string mappingExchange
        {
            get
            {
                return productGrpMapping[exchange]["TICK_EXCHANGE"].ObjToString();
            }
        }

        public string mappingProductID
        {
            get
            {
                return productGrpMapping[product_id]["TICK_PRODUCT_ID"].ObjToString();
            }
        }

        public void initMapping()
        {
            System.Data.DataTable productGrpTable;

            IDictionary<string, object> data = new Dictionary<string, object>
            {
                { "LAN", MTSGlobal.lang }
            };

            // 0. 依照語系載入產品群組 通常是香港
            productGrpTable = get_data("getProductGrpName", data);

            if (productGrpTable == null || productGrpTable.Rows.Count == 0)
            {
                return;
            }

            productGrpMapping = productGrpTable.AsEnumerable().ToDictionary<DataRow, string, DataRow>(row => row["PRODUCT"].ObjToString(), row => row);
        }
        Random rnd = new Random();
        Dictionary<string, string> codeDict;

        public void debugOut(object a_msg, params object[] a_param)
        {
            util.debugOut("MainForm", a_msg, a_param);
        }

        public void setExchangeProduct(string a_exchange, string a_product_id)
        {
            exchange = a_exchange;
            product_id = a_product_id;
        }

        public string getChartUrl()
        {
            var twsExchange = productGrpMapping[exchange]["RHS_EXCHANGE"].ObjToString();
            var twsProduct = productGrpMapping[exchange]["RHS_PRODUCT_ID"].ObjToString();
            var twsEnvr = MTSGlobal.acc.DZAPIEnvir.ObjToString();
            string url = $"https://{twsEnvr}dzapi.brokerage.example/charts/API_DM_B2BHIXCHIC86_0.2.3/newChart?customerID=YOUR_CUSTOMER_ID";

            string sessionID = getSessionID(url, MTSGlobal.acc.DZAPIProductID, MTSGlobal.acc.DZAPIRHSID);

            String stockCode = twsProduct + "." + twsExchange.ToLower();

            StringBuilder result = new StringBuilder();
            result.Append(url);
            result.Append("&&preferences=");


            result.Append($"{{'mode':'composite','exhandling':'Trad','colortheme':'white','language':'{(MTSGlobal.lang == "EN" ? "en" : "zh")}','symbol':'{stockCode}','subsymbol':'ksjh041'}}");
            result.Append($"&&sessionID={sessionID}");
            result.Append($"&&environment={(MTSGlobal.acc.DZAPIEnvir=="TEST" ? MTSGlobal.acc.DZAPIEnvir : "")}");
            
            string realURL = result.ToString();
            debugOut(string.IsNullOrEmpty(sessionID) ? realURL : realURL.Replace(sessionID, "***"));
            return realURL;

        }

        public void reloadChart()
        {
            
        }

        // sessionID is only valid for 120 seconds
        private string getSessionID(string a_url, string a_pid, string a_RHSID)
        {
            string response = "";
            string url = a_url + $"&&productID={a_pid}&&RHSID={a_RHSID}";
            debugOut(a_url);

            var req = HttpWebRequest.Create(url);
            req.Method = "POST";
            req.ContentLength = 0;

            using (var stream = req.GetResponse().GetResponseStream())
            using (var reader = new StreamReader(stream))
            {
                response = reader.ReadToEnd();
            }

            return response;
        }
    }
}
