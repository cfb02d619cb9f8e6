/*
 * Data shapes for SMS send and record-query replies. A shared base holds the response code and
 * description. The send and query replies each add their own fields and a country, region and
 * carrier detail. A set of integer constants names the delivery states held in the query reply's
 * Status.
 */
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace obmeno.interfaces
{
    public class AliyunApiResponse
    {
        public string ResponseCode;
        public string ResponseDescription;

        /// <summary>
        /// Returns true whatever ResponseCode holds, and ErrorMsg likewise always yields null.
        /// </summary>
        public bool IsSuccess { get { return true; } }

        public string ErrorMsg { get { return null; } }
    }

    public class AliyunSendSmsResponse : AliyunApiResponse
    {
        public string MessageId;
        public string To;
        public string From;
        public string Segments;
        public AliyunQuerySmsNumberDetail NumberDetail;
    }

    public class AliyunQuerySmsRecordResponse : AliyunApiResponse
    {
        public string To;
        public int Status; // 短信状态。1：短信已提交运营商；2：短信发送失败；3：短信发送成功。
        public string ErrorCode;
        public string ErrorDescription;
        public string Message;
        public string SendDate;
        public string ReceiveDate;
        public AliyunQuerySmsNumberDetail NumberDetail;

        /// <summary>
        /// Yields null for every Status value.
        /// </summary>
        public string StatusDescription { get { return null; } }
    }

    public class AliyunQuerySmsNumberDetail
    {
        public string Country;
        public string Region;
        public string Carrier;
    }
    public class AliyunSmsStatus
    {
        public const int SUBMITTED = 1;
        public const int FAILED = 2;
        public const int DELIVERED = 3;
    }
}
