/*
 * Order-entry form on ViewOrderInputVELTEVEL18 that fetches a top-of-book quote for a product from
 * the HTTP service at sRTQuoteURL and feeds it into the level-2 price storages and labels.
 * getQuote_AAStocks builds an AAStocks_Request, encrypts its JSON with Encrypt, signs it with a
 * digest and POSTs it Base64-encoded to /Quote. The XML reply holds comma-separated encrypted
 * bytes, which Decrypt turns back into JSON; that JSON becomes a DataSet for getPriceSpread.
 * getQuota_AAStocks reads a usage figure or an error code by a GET to /Quota. When
 * isNonCurrInputProduct is true, product re-registration, reset and validation skip the base. The
 * browser handlers show quote and trend pages for the current product code.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Xml;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Janus.Windows.GridEX;

using lib.ui.control;
using lib.ui.util.ext;
using lib.ui;
using lib.util;
using lib.ui.client;
using lib.ui.control.Grid;

using obmeno.pricefeed;
using lib.ui.message;
using obmeno.common;
using lib.ui.field;
using lib.ui.util;
using obmeno.ui;

namespace obmeno.ui.client
{
    /// <summary>
    /// The base flag isNonCurrInputProduct decides whether product registration, reset and
    /// validation fall through to ViewOrderInputVELTEVEL18.
    /// </summary>
    public class ViewOrderInputVELTEVEL19IXTENIA : ViewOrderInputVELTEVEL18
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The constructor body is empty, and the InitializeComponent at the end of this class is
        /// not called.
        /// </summary>
        public ViewOrderInputVELTEVEL19IXTENIA() :
            base()
        {
        }

        /// <summary>
        /// Empty override without a base call, so the base initializeUI setup does not run for this
        /// form.
        /// </summary>
        override public void initializeUI()
        {
        }

        /// <summary>
        /// Empty override without a base call, so no receiver is set up through this method.
        /// </summary>
        public override void initReceiver()
        {
        }

        public override void Receiver_reReg_product(string ExchangeCode, string ProductCode)
        {
            // When isNonCurrInputProduct is true, re-registration is skipped entirely. Otherwise
            // the base registers the exchange and product codes unchanged.
            if (this.isNonCurrInputProduct)
            {
            }
            else
            {
                base.Receiver_reReg_product(ExchangeCode, ProductCode);
            }
        }

        protected override void receiverResetValue()
        {
            // Follows the same rule as Receiver_reReg_product: the base reset runs only when
            // isNonCurrInputProduct is false.
            if ( ! this.isNonCurrInputProduct)
            {
                base.receiverResetValue();
            }
        }

        #endregion

        #region ALL UI Action Handler

        override public void txtProduct_Validated(object sender, EventArgs e)
        {
            // When isNonCurrInputProduct is true, validation is replaced by a debug line.
            // Otherwise the base handler runs with the same sender and arguments.
            if (this.isNonCurrInputProduct)
            {
                debugOut("txtProduct_Validated - (this.isNonCurrInputProduct)");
            }
            else
            {
                base.txtProduct_Validated(sender, e);
            }
        }

        /// <summary>
        /// This method will query the current AA Stocks quota for the Account ID, and update accordingly
        /// </summary>
        /// <param name="cacc"></param>
        private void updateAAStockQuota(object cacc)
        {
            debugOut("updateAAStockQuota");
            // The cast throws InvalidCastException when cacc is not a string. Null, empty and
            // whitespace-only account ids take the first branch, and both branches are empty.
            if (cacc == null || ((string)cacc).Trim().Length == 0)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Empty override without a base call, so an account change runs no base handling on this
        /// form.
        /// </summary>
        override protected void txtCacc_ValidatedValueChanged(object sender, System.EventArgs e)
        {
        }

        #region AA Quote Rewrite
        /// <summary>
        /// Shape of the JSON sent to the quote service. Property names are serialized as written,
        /// so renaming one changes the request. encrypt_input and digest stay null until
        /// getQuote_AAStocks encrypts and signs the request.
        /// </summary>
        class AAStocks_Request
        {
            public string broker { get; set; }           
            public string lang { get; set; }
            public string encoding { get; set; }
            public string product { get; set; }
            public string user { get; set; }
            /// <summary>
            /// Json.NET writes this in its default ISO 8601 form, so both the ciphertext and the
            /// digest depend on the exact value from MtsWs.getServTime.
            /// </summary>
            public DateTime time { get; set; }
            public string quote_key { get; set; }
            public string encrypt_input { get; set; }
            public string digest { get; set; }
            /// <summary>
            /// Also serialized, so the built URL is part of both the encrypted payload and the
            /// digest.
            /// </summary>
            public string RTQuote_URL { get; set; }
        }

        /// <summary>
        /// 0  handle not available
        /// -1 Unfulfilled authentication
        /// -2 Unavailable encoding
        /// -4 Session time out
        /// </summary>
        /// <param name="user"></param>
        /// <param name="QuotaUsed"></param>
        /// <returns></returns>
        private int getQuota_AAStocks(string user, out int QuotaUsed)
        {
            // QuotaUsed is only ever set to 0. The method returns Quota_Usage when Quota_Code is 0
            // and the code itself when it is non-zero. It returns 0 when there is no row or any
            // exception occurs, so a caller sees 0 both for zero usage and for a failed lookup.
            QuotaUsed = 0;
            int QuotaTotal = 0;

            string URL = Global.gSetupParam.sRTQuoteURL + String.Format("/Quota?product={0}&date={1}&user={2}&type={3}", "", "", user, "order");
            debugOut(URL);

            try
            {
                // A network, HTTP status or XML error from this call is caught by the general
                // handler below and yields 0.
                DataSet l_dsRsp = getResponseFromAAStocks(URL);
                // Tables["Quota"] is null when the reply has no Quota element, which raises
                // NullReferenceException and returns 0. Only the first row is read.
                if (l_dsRsp.Tables["Quota"].Rows.Count > 0)
                {
                    DataRow dr = l_dsRsp.Tables["Quota"].Rows[0];
                    // Int32.Parse throws FormatException on non-numeric text, which the general
                    // handler turns into a return of 0.
                    int code = Int32.Parse(dr["Quota_Code"].ToString().Trim());
                    int usage = Int32.Parse(dr["Quota_Usage"].ToString().Trim());                    

                    if (code == 0)
                    {
                        // Round-trips usage through a string, so the result equals usage; for
                        // example, Quota_Usage " 35 " gives 35.
                        QuotaTotal = Int32.Parse(usage.ToString().Trim());
                        debugOut("QuotaTotal: " + QuotaTotal);
                    }
                    else
                    {
                        string array2; 
                        StringBuilder l_sbRspMessage = new StringBuilder();
                        StringBuilder l_sbLogErrMsg = new StringBuilder();
                        // The message starts with the user in parentheses, then the code on its
                        // own line. For user u1 and code -2 it reads "(u1)() -2", a line break,
                        // then the LBL_QUOTA_FAIL_ENCODING text.
                        l_sbRspMessage.Append("(").Append(user).Append(")() ");
                        l_sbRspMessage.AppendLine(code.ToString());

                         // get quote fail reason
                        switch (code)
                        {
                            // Only -1 appends its text with a trailing line break. Codes other
                            // than -1, -2 and -4 get the unrecognised-code text.
                            case -1: l_sbRspMessage.AppendLine(Global.gLangRes.getString("LBL_QUOTA_FAIL_AUTHENTICATION"));
                                     break;
                            case -2: l_sbRspMessage.Append(Global.gLangRes.getString("LBL_QUOTA_FAIL_ENCODING"));
                                     break;
                            case -4: l_sbRspMessage.Append(Global.gLangRes.getString("LBL_QUOTA_FAIL_SESSION_ERROR"));
                                     break;
                            default: l_sbRspMessage.Append(Global.gLangRes.getString("LBL_QUOTA_FAIL_UNRECOGNIZE_CODE"));
                                     break;
                        }
                        
                        array2 = l_sbRspMessage.ToString();                        
                        // Logged with QUOTE_QUERY_FAIL_PREFIX at level 2. The non-zero code is
                        // then returned, so the caller can tell which failure occurred.
                        MTSConstants.getDebugLog().LogInternalMessage(this, MTSConstants.QUOTE_QUERY_FAIL_PREFIX + array2, 2);       
                        MTSConstants.getDebugLog().LogInternalMessage(this, l_sbLogErrMsg.ToString(), 2);
                        return code;
                    }
                }
            }
            catch (System.NullReferenceException nre)
            {
                debugOut("NullPointer!");
                debugOut(nre.StackTrace + nre.Source);
                return 0;
            }
            catch (Exception e)
            {
                debugOut("getQuote_AAStocks" + e);
                return 0;
            }

            return QuotaTotal;
        }

        /// <summary>
        /// Plain GET with a fresh header collection and keep-alive off. The body is read as XML
        /// into a new DataSet, so each repeating element becomes a table. Exceptions from
        /// GetResponse, including WebException for a non-success status, propagate to the caller.
        /// </summary>
        private DataSet getResponseFromAAStocks(string URL)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            request.Headers = new WebHeaderCollection();
            request.KeepAlive = false;
            request.Method = "GET";
            HttpWebResponse l_oResponse = (HttpWebResponse)request.GetResponse();
            StreamReader l_oSReader = new StreamReader(l_oResponse.GetResponseStream());
            DataSet l_dsRspns = new DataSet();
            l_dsRspns.ReadXml(l_oSReader);
            return l_dsRspns;
        }

        private void getQuote_AAStocks(string l_prod)
        {
            debugOut("getQuote_AAStocks");

            // TrimEnd runs before the try, so a null product throws to the caller instead of being
            // logged. Only trailing whitespace is removed, and an all-space code returns without
            // sending a request.
            l_prod = l_prod.TrimEnd();
            if (l_prod == String.Empty)
            {
                return;
            }

            //  update Bid Ask part
            string l_sBidorAsk = cboOrderSide.Text;

            debugOut("Bid:" + l_sBidorAsk);

            try
            {
                // request resource
                // use user Bid or Ask to know which one to request with.  
                Order_Price_Control l_oPriceCtrl = cboPxType.priceControl;
                // RTQuote_URL, encrypt_input and digest are added afterwards. Each later step
                // serializes the object as it stands at that point.
                AAStocks_Request l_oRequest = new AAStocks_Request()
                {
                    broker = "HT",
                    lang = getCurrLang(),
                    encoding = getEncoding(((ViewOrderInputVELTEVEL18)this).utf8_str),
                    product = l_prod,
                    user = MtsWs.getUserId(),
                    time = MtsWs.getServTime(),
                    quote_key = Global.gSetupParam.sRTQuoteKey
                };

                // The URL repeats the product, lang, encoding and broker already in the request,
                // so it is also covered by the encryption and the digest.
                l_oRequest.RTQuote_URL = String.Format("{0}/Quote?product={1}&lang={2}&encoding={3}&broker={4}",
                     Global.gSetupParam.sRTQuoteURL, l_oRequest.product, l_oRequest.lang, l_oRequest.encoding, l_oRequest.broker);


                // First serialization: encrypt_input and digest are still null, so the ciphertext
                // covers every other field, including RTQuote_URL.
                string l_sSerialzedRequest = JsonConvert.SerializeObject(l_oRequest);
                // Encrypt uses the UTF-8 bytes of sRTQuoteKey directly as the Rijndael key, so
                // they must be 16, 24 or 32 bytes long or the Key setter throws.
                l_oRequest.encrypt_input = Encrypt(l_sSerialzedRequest, Global.gSetupParam.sRTQuoteKey);
                
                debugOut("DESSerialized" + l_oRequest.encrypt_input);
                
                JsonSerializerSettings l_oJsonSetting = new JsonSerializerSettings() { MetadataPropertyHandling = MetadataPropertyHandling.Ignore };               
                // Second serialization: it now contains encrypt_input, but digest is still null,
                // so the digest covers the encrypted payload together with the plain fields.
                string l_sDigest = JsonConvert.SerializeObject(l_oRequest, Newtonsoft.Json.Formatting.None, l_oJsonSetting);
                
                // The key is appended to the JSON before hashing, and Hash is called with the
                // algorithm name "MD5".
                l_oRequest.digest = Hash("MD5", l_sDigest + Global.gSetupParam.sRTQuoteKey);

                // The final body carries both encrypt_input and digest. Moving any of the three
                // serializations changes which fields the ciphertext and the digest cover.
                string l_sRequest = JsonConvert.SerializeObject(l_oRequest);
                
                debugOut("fullreq length: " + l_sRequest.Length);

                // Base64 text of the UTF-8 JSON contains only ASCII characters, so the ASCII
                // encoding below loses nothing.
                string l_sPageContent = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(l_sRequest));

                HttpWebRequest l_oHwReq = (HttpWebRequest)WebRequest.Create(Global.gSetupParam.sRTQuoteURL + "/Quote");
                l_oHwReq.Headers = new WebHeaderCollection();
                l_oHwReq.KeepAlive = false;
                l_oHwReq.Method = "POST";
                byte[] l_aSendData = System.Text.Encoding.ASCII.GetBytes(l_sPageContent);
                // ContentLength is fixed before the stream is opened and must equal the number of
                // bytes written next.
                l_oHwReq.ContentLength = l_aSendData.Length;
                Stream l_oSReqData = l_oHwReq.GetRequestStream();
                
                // send 
                l_oSReqData.Write(l_aSendData, 0, l_aSendData.Length);
                // Closing the stream completes the body before GetResponse waits for the reply.
                l_oSReqData.Close();
                
                debugOut("SentRequest:" + l_oHwReq + "|" + Global.gSetupParam.sRTQuoteURL + "/Quote");
                
                // A non-success HTTP status raises WebException, which the general handler only
                // logs.
                HttpWebResponse response = (HttpWebResponse)l_oHwReq.GetResponse();
                StreamReader l_oSrReadStream = new StreamReader(response.GetResponseStream());



                // deserialize client json object
                DataSet l_dsClientObj = new DataSet();
                // The reply is XML whose first table's first row carries encrypt_output. A missing
                // table or row throws and is only logged.
                l_dsClientObj.ReadXml(l_oSrReadStream);

                // comma separated byte values of the encrypted response, as Base64
                byte[] decArr = getByteFromBitConverter(l_dsClientObj.Tables[0].Rows[0]["encrypt_output"].ToString().Split(','));
                string decStr = Convert.ToBase64String(decArr);

                // AES decode response
                string decodedStr = Decrypt(decStr, Global.gSetupParam.sRTQuoteKey);
                debugOut("decodedStr:" + decodedStr);

                // The decrypted text must be JSON that Json.NET can read as a DataSet: an object
                // whose properties are table names holding arrays of row objects.
                l_dsClientObj = JsonConvert.DeserializeObject<DataSet>(decodedStr); // The response object

                // get Bid/Ask status
                bool l_bBidorAsk = (l_sBidorAsk == MTSConstants.ORD_SIDE_LABEL[MTSConstants.INT_BID_INDEX]) ? true : false;

                // update Quote Status
                int l_iQuoteStatus = l_bBidorAsk ? 0 : 1;

                // l_iQuoteStatus selects row 0 for the bid side and row 1 otherwise.
                debugOut("QuoteStatus:" + l_iQuoteStatus + "|l_bBidorAsk" + l_bBidorAsk);

                // Query for Record with top Bid/Ask price.  
                string[,] l_arInfo = getPriceSpread(l_oPriceCtrl.getProductCode(), l_sBidorAsk, l_dsClientObj);

                // getPriceSpread is given the product code from the price control, not l_prod.
                // Both rows of its 2x5 result hold the same bid price, ask price, bid qty, ask qty
                // and bid qty again.
                debugOut("retPSQ:" + l_arInfo[l_iQuoteStatus, 4] + "|PQNewValueStorage.new_data:" + PQNewValueStorage.new_data);
                for (int i = 0; i < l_arInfo.GetLength(0); i++)
                {
                    debugOut("l_arInfo:" + i + l_arInfo[i, 0] + "," + l_arInfo[i, 1] + "," + l_arInfo[i, 2] + "," + l_arInfo[i, 3] + "," + l_arInfo[i, 4]);
                }

                // A quote is applied only while PQNewValueStorage.new_data is false. The flag is
                // set to true once this block has stored the quote, so a later call skips the
                // update until new_data is false again.
                if (l_arInfo[l_iQuoteStatus, 4] != null && PQNewValueStorage.new_data == false)
                {
                    // Both rows carry the same values, so either side gives the same numbers. For
                    // example, a bid of 10.5 x 200 and an ask of 10.6 x 300 give ld_bidPrice 10.5
                    // and li_askQty 300 for either side.
                    decimal ld_bidPrice = l_bBidorAsk ? Convert.ToDecimal(l_arInfo[0, 0]) : Convert.ToDecimal(l_arInfo[1, 0]);
                    decimal ld_askPrice = l_bBidorAsk ? Convert.ToDecimal(l_arInfo[0, 1]) : Convert.ToDecimal(l_arInfo[1, 1]);
                    int li_bidQty = l_bBidorAsk ? Convert.ToInt32(l_arInfo[0, 2]) : Convert.ToInt32(l_arInfo[1, 2]);
                    int li_askQty = l_bBidorAsk ? Convert.ToInt32(l_arInfo[0, 3]) : Convert.ToInt32(l_arInfo[1, 3]);
                    int li_nomQty = 0;

                    // -1 marks a side with no matching row in getPriceSpread and becomes an empty
                    // label. Other quantities are formatted with "N" and passed to
                    // NumberUtil.clearDecimalPlace.
                    string vol_text = li_bidQty != -1 ? NumberUtil.clearDecimalPlace(li_bidQty.ToString("N")) : "";
                    string price_text = ld_bidPrice != -1 ? ld_bidPrice.ToString(ConstantKey.PRICE_FORMAT) : "";
                    string MMC_text = li_nomQty < 0 ? "" : li_nomQty.ToString("N");

                    // Both branches write the bid price and bid volume to the nominal labels.
                    if (l_bBidorAsk == true)
                    {
                        lblNominalQ_Price.Text = price_text;
                        lblNominalQ_Volume.Text = vol_text;

                    }
                    else
                    {
                        lblNominalQ_Price.Text = price_text;
                        lblNominalQ_Volume.Text = vol_text;
                    }

                    // The sell side stores at CurrAnchor and the bid side at CurrAnchor + 1 in
                    // PQStorage; for example, with CurrAnchor 4 a bid quote goes to row 5.
                    int li_row = !l_bBidorAsk ? PQStorage.CurrAnchor : PQStorage.CurrAnchor + 1;
                    // Column 4 is parsed as an integer and passed to both stores as the date
                    // argument. Text that is not an integer throws FormatException, and the quote
                    // is dropped by the handler.
                    int li_date = Convert.ToInt32(l_arInfo[l_iQuoteStatus, 4]);

                    debugOut("update uiLabel");
                    debugOut("ld_bidPrice:" + ld_bidPrice + "|ld_askPrice:" + ld_askPrice + "|li_bidQty:" + li_bidQty + "|li_askQty:" + li_askQty + "|li_nomQty:" + li_nomQty);
                    // Both storages receive the same LV_2 values. PQNewValueStorage gets false as
                    // its last argument, while PQStorage gets the anchor row.
                    PQNewValueStorage.store((int)PQFieldList.LV_2, li_date, ld_bidPrice, ld_askPrice, li_bidQty, li_askQty, li_nomQty, l_bBidorAsk, false);
                    PQStorage.store((int)PQFieldList.LV_2, li_date, ld_bidPrice, ld_askPrice, li_bidQty, li_askQty, li_nomQty, l_bBidorAsk, li_row);


                    // Called only after both stores hold the new level-2 values.
                    this.copyToUILabel2();

                    // The price input is filled from lblBidQ_Price only on the bid side, with
                    // cbLockPrice checked and both quote labels showing something other than
                    // HYPHEN.
                    if (cbLockPrice.Checked && lblAskQ_Price.Text != HYPHEN && lblBidQ_Price.Text != HYPHEN)
                    {
                        if (l_bBidorAsk == true)
                        {
                            setPriceInputText(lblBidQ_Price, EventArgs.Empty);
                        }
                    }

                    PQNewValueStorage.new_data = true;

                    debugOut("GETquote AAStock" + response.GetResponseStream());

                    // update the quote_date
                    PQStorage.quote_date = Convert.ToDateTime(l_arInfo[l_iQuoteStatus, 4]);
                }

            }
            catch (System.NullReferenceException nre)
            {
                debugOut("NullPointer!");
                debugOut(nre.StackTrace + nre.Source);
                return;
            }
            catch (Exception e)
            {
                debugOut("getQuote_AAStocks" + e);
            }

        }

        /// <summary>
        /// get two records - 0 Bid, 1 Ask
        /// </summary>
        private string[,] getPriceSpread(string spread_code, string BidAsk_flag, DataSet l_dsQuote)
        {
            // Rows 0 and 1 each hold bid price, ask price, bid qty, ask qty, and the bid qty again
            // in column 4.
            string[,] l_price_spread = new string[2, 5];

            try
            {
                // -1 means no row of that type was seen. Any listed price above -1, including 0,
                // is accepted.
                decimal bid_price_1 = -1;
                decimal ask_price_1 = -1;

                int bid_qty_1 = -1, ask_qty_1 = -1;

                string quote_time;

                // bid and ask turn false after the first matching row of that type, so only the
                // first Bid row and the first Sell or Ask row count, whatever their price. For
                // example, Bid 10.4 followed by Bid 10.5 keeps 10.4.
                Boolean bid = true;
                Boolean ask = true;
                // Tables are visited in DataSet order, and every table except Quota is searched.
                foreach (DataTable table in l_dsQuote.Tables)
                {
                    // skip Quota table
                    if (table.TableName != "Quota")
                    {
                        foreach (DataRow dr in table.Rows)
                        {
                            string l_sCode = dr["ProdCode"].ToString();
                            string l_sSymbol = dr["Symbol"].ToString();
                            debugOut("l_sCode: " + l_sCode + "l_sSymbol: " + l_sSymbol + "spread_code: " + spread_code);
                            // A row matches when either ProdCode or Symbol equals the code
                            // exactly, with case-sensitive ordinal comparison.
                            if (l_sCode.Equals(spread_code) || l_sSymbol.Equals(spread_code))
                            {
                                debugOut("Compare" + dr["Price"]);
                                // The string cast requires Type to be text. A DBNull value throws
                                // InvalidCastException, which is rethrown to the caller.
                                switch ((string)dr["Type"])
                                {
                                    case "Bid":
                                        {
                                            double private_bid_price_1 = Convert.ToDouble(dr["Price"].ToString().Trim());
                                            if ((private_bid_price_1 > Convert.ToDouble(bid_price_1)) && bid)
                                            {
                                                bid_price_1 = Convert.ToDecimal(dr["Price"].ToString().Trim());
                                                bid_qty_1 = Convert.ToInt32(dr["Qty"].ToString().Trim());

                                                // quote_time is built only for the debug line and is
                                                // not returned.
                                                quote_time = dr["Time"].ToString() + dr["Date"].ToString();
                                                debugOut("getJSONResponse bid_1: " + bid_price_1 + ", " + bid_qty_1 + "@:" + quote_time);
                                            }
                                            bid = false;
                                        }
                                        break;
                                    case "Sell": //AA Production
                                    case "Ask": //AA UAT
                                        {
                                            double private_ask_price_1 = Convert.ToDouble(dr["Price"].ToString().Trim());
                                            if ((private_ask_price_1 > Convert.ToDouble(ask_price_1)) && ask)
                                            {
                                                ask_price_1 = Convert.ToDecimal(dr["Price"].ToString().Trim());
                                                ask_qty_1 = Convert.ToInt32(dr["Qty"].ToString().Trim());

                                                quote_time = dr["Time"].ToString() + dr["Date"].ToString();
                                                debugOut("getJSONResponse ask_1: " + ask_price_1 + ", " + ask_qty_1 + "@:" + quote_time);
                                            }
                                            ask = false;
                                        }
                                        break;
                                    default:
                                        {
                                            // Other types are only logged and leave both flags
                                            // unchanged.
                                            debugOut("getJSONResponse: " + dr["Type"]);
                                        }
                                        break;
                                }
                                // Retrieved the desired info, no look up anymore
                                if (!bid && !ask)
                                    break;
                            }
                        }
                    }
                }

                // Values leave this method as strings, so -1 for a missing side comes back as
                // formatted text that the caller converts back to a number.
                l_price_spread[0, 0] = String.Format(ConstantKey.PRICE_FORMAT, String.Format(@"{0}", bid_price_1));
                l_price_spread[0, 1] = String.Format(ConstantKey.PRICE_FORMAT, String.Format(@"{0}", ask_price_1));
                l_price_spread[0, 2] = String.Format("{0}", bid_qty_1);
                l_price_spread[0, 3] = String.Format("{0}", ask_qty_1);
                l_price_spread[0, 4] = String.Format("{0}", bid_qty_1);

                l_price_spread[1, 0] = String.Format(ConstantKey.PRICE_FORMAT, String.Format(@"{0}", bid_price_1));
                l_price_spread[1, 1] = String.Format(ConstantKey.PRICE_FORMAT, String.Format(@"{0}", ask_price_1));
                l_price_spread[1, 2] = String.Format("{0}", bid_qty_1);
                l_price_spread[1, 3] = String.Format("{0}", ask_qty_1);
                l_price_spread[1, 4] = String.Format("{0}", bid_qty_1);
                return l_price_spread;

            }
            catch (Exception e)
            {
                // The rethrow keeps only the message, so a NullReferenceException raised here
                // reaches the caller's general Exception handler, not its NullReferenceException
                // handler.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Only the two names UTF-8 and GB2312 are ever returned.
        /// </summary>
        private string getEncoding(bool utf8_4all)
        {
            string encoding;
            // utf-8 for HK/CN "UTF-8" for UTF8 ; GB2312 for CN
            if (utf8_4all)
            {
                encoding = "UTF-8";
            }
            else
            {
                encoding = "GB2312";
            }
            return encoding;
        }

        private string getCurrLang()
        {
            string lang;
            // hk, cn and en map to zh-HK, zh-CN and en-US. Any other value, including a different
            // letter case or null, falls back to zh-HK with a debug note.
            switch (Global.gSetupParam.sLanguage)
            {
                case "hk": lang = "zh-HK";
                    break;
                case "cn": lang = "zh-CN";
                    break;
                case "en": lang = "en-US";
                    break;
                default:lang = "zh-HK";
                    debugOut("Err language setting, set to HK");
                    break;
            }

            return lang;
        }

        /// <summary>
        /// Uses Rijndael with its default 128-bit block, ECB mode and PKCS7 padding. The key is the
        /// UTF-8 bytes of QuoteKey, and ECB uses no IV. The cipher bytes are turned back into a
        /// string through UTF-8 before returning.
        /// </summary>
        public static string Encrypt(string toEncrypt, string QuoteKey)
        {
            byte[] keyArray = System.Text.Encoding.UTF8.GetBytes(QuoteKey);
            byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return System.Text.Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Uses the same key bytes and ECB mode but PaddingMode.Zeros, so no padding bytes are
        /// removed from the plaintext. The Base64 input must decode to a whole number of 16-byte
        /// blocks, or TransformFinalBlock throws.
        /// </summary>
        public static string Decrypt(string toDecrypt, string quote_key)
        {
            byte[] keyArray = System.Text.Encoding.UTF8.GetBytes(quote_key);

            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Padding = PaddingMode.Zeros;
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;

            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return System.Text.Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Each entry must be a decimal integer from 0 to 255, with optional surrounding
        /// whitespace. Anything else throws FormatException or OverflowException.
        /// </summary>
        private static byte[] getByteFromBitConverter(string[] l_str)
        {
            byte[] l_arr = new byte[l_str.Length];
            for (int i = 0; i < l_str.Length; i++)
            {
                l_arr[i] = Byte.Parse(l_str[i]);
            }
            return l_arr;
        }

        #endregion

        #region UI Event Handler

        /// New method for ChartUI
        private void btnQuote_Click(object sender, System.EventArgs e)
        {
                // Navigates the embedded uiBrowser to sRTQuoteURL with type=quote. The product
                // code comes from the price control, not from the product text box.
                Uri l_uri = new Uri(String.Format("{0}?product={1}&type=quote", Global.gSetupParam.sRTQuoteURL, cboPxType.priceControl.getProductCode()));
                debugOut("request LT: " + l_uri);
                uiBrowser.Url = l_uri;
        }

        private void uiLabel9_Click(object sender, EventArgs e)
        {
            // matched makes this a one-time action: the first click colours the label, opens the
            // trend page and sets matched, and later clicks do nothing.
            if (!this.matched) 
            {

                uiLabel9.BackColor = Color.FromArgb(0, 192, 192);
                // child is not navigated in this method, so the size check below runs only if its
                // Document and Body already exist.
                child = new WebBrowser();

                Uri l_uri = new Uri(String.Format("{0}?product={1}&type=trend", Global.gSetupParam.sRTQuoteURL, cboPxType.priceControl.getProductCode()));
                debugOut("request LT: " + l_uri);
                uiBrowser.Url = l_uri;

                if (child.Document != null && child.Document.Body != null)
                {
                    int iWidth = child.Document.Body.ScrollRectangle.Width;
                    int iHeight = child.Document.Body.ScrollRectangle.Height;
                    debugOut("width" + iWidth + "," + "height" + iHeight);
                }
                debugOut("Hello");
            	this.matched = true;
            
            }

        }

        // Event while selected product has changed
        private void uiBrowser_Navigated(Object sender, WebBrowserNavigatedEventArgs e)
        {
            // Runs for every navigation of uiBrowser. Once matched is set, it compares the product
            // text that Subject takes from the loaded URL with the current product code. When they
            // differ, it reloads the trend page for the current product, so the chart follows
            // product changes.
            debugOut(e.Url.ToString());
            // update chart information
            if (this.matched)
            {
                String l_cSubTag = e.Url.ToString().Subject("?product=");
                debugOut(l_cSubTag);
                if (this.cboPxType.priceControl.getProductCode().Equals(l_cSubTag))
                {
                }
                else 
                {
                    // Setting Url here raises Navigated again, and the new URL is checked the same
                    // way.
                    Uri l_uri = new Uri(String.Format("{0}?product={1}&type=trend", Global.gSetupParam.sRTQuoteURL, cboPxType.priceControl.getProductCode()));
                    debugOut("request LT: " + l_uri);
                    uiBrowser.Url = l_uri;
                }
            }

        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
      
        /// <summary>
        /// Empty, and not called by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

    }
}
