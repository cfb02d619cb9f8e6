using System;

using obmeno.order;

namespace obmeno.order
{
    /// <summary>
    /// 科目沖帳子請求資訊
    /// </summary>
    [Serializable]
    public class CaccCashHoldInfo
    {
        /// <summary>
        /// 交易代號
        /// </summary>
        public string tran_id;

        /// <summary>
        /// 科目編號
        /// </summary>
        public string client_acc_id;

        /// <summary>
        /// 幣別
        /// </summary>
        public string ccy;

        /// <summary>
        /// 狀態 1.'成功' 10.'已登入' 100.'等待查核' 101.'等待刷卡' 20.'登入等待' 
        /// 201.'查核中' 202.'刷卡中' 21.'處理中' 30.'無下單權限' 31.'委託成交' 41.'錯誤' 
        /// 40.'等待重送' 51.'活期存款' 50.'科目登入已滿' 61.'交易關閉' 60.'最大張數' 71.'更新過單' 
        /// 70.'委託AP重啟機制連線' 81.'逾時取消' 82.'9' 80.'184等待重送'
        /// </summary>
        public string status;

        /// <summary>
        /// 金額
        /// </summary>
        public decimal amount;

        /// <summary>
        /// 備註
        /// </summary>
        public string remark;

        /// <summary>
        /// 建立者
        /// </summary>
        public string create_user;

        /// <summary>
        /// 建立時間
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime create_time;
        /// <summary>
        /// XmlIgnore hides the DateTime field, and this string stands in for it under the element
        /// name create_time.
        /// </summary>
        [System.Xml.Serialization.XmlElement("create_time")]
        public string create_time_str
        {
            // This getter always writes a value, so an unset time goes out as the year 1 at
            // midnight rather than being left out.
            get { return this.create_time.ToString("yyyy/MM/dd HH:mm:ss"); }
            // DateTime.Parse uses the current culture, so text written in this format may not read
            // back the same on a machine with other date settings. An empty or null value throws.
            set { this.create_time = DateTime.Parse(value); }
        }

        /// <summary>
        /// 解除時間
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime release_time;
        [System.Xml.Serialization.XmlElement("release_time")]
        public string release_time_str
        {
            get { return this.release_time.ToString("yyyy/MM/dd HH:mm:ss"); }
            // Same as create_time: a release that never happened still serializes as year 1, and
            // bad text throws.
            set { this.release_time = DateTime.Parse(value); }
        }

        /// <summary>
        /// 解除者
        /// </summary>
        public string release_user;

        /// <summary>
        /// Api交易序號
        /// </summary>
        public string api_tran_id;

        /// <summary>
        /// 沖帳類型 1.申請出金補扣 2.重整沖帳 3.手動調整
        /// </summary>
        public string cash_hold_type;

        /// <summary>
        /// 參考訊息
        /// </summary>
        public string ref_id;

        /// <summary>
        /// 是否過帳(Y,N)
        /// </summary>
        public string override_hold;

        /// <summary>
        /// This has no summary and is not used in the shown code.
        /// </summary>
        public string id;
    }
}
